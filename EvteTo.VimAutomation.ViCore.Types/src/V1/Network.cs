/*
 * Network and OpaqueNetwork extend VIObject and V1.ExtensionData separately, so code holding a
 * Network needs a type test to reach OpaqueNetwork members.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Network
{
   public interface Network : VIObject, V1.ExtensionData
   {
   }

   public enum NetworkType
   {
   }

   public interface OpaqueNetwork : VIObject, V1.ExtensionData
   {
      IDictionary<string, string> CustomFields { get; }

      string IpPoolName { get; }

      string IpPoolId { get; }

      OpaqueNetworkCapability Capability { get; }

      string OpaqueNetworkType { get; }

      string OpaqueNetworkId { get; }
   }

   public enum OpaqueNetworkCapability
   {
   }
}
