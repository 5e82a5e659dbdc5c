/*
 * Wraps a string as an OpaqueNetwork, passing it to StringWrapperImpl in the constructor. Its
 * members fall into two groups. Get-only auto-properties are never assigned here, so they always
 * return their type's default. Every other member throws NotImplementedException.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperOpaqueNetwork : StringWrapperImpl, OpaqueNetwork
   {
      public StringWrapperOpaqueNetwork(string str) : base(str)
      {
      }

      /// <summary>
      /// This property has no initializer and is not set in the constructor, so it always returns
      /// null; the same holds for Id, ExtensionData, IpPoolName, IpPoolId, OpaqueNetworkType and
      /// OpaqueNetworkId.
      /// </summary>
      public string Uid
      {
         get;
      }
      public string Id
      {
         get;
      }
      /// <summary>
      /// Name is implemented explicitly for VIObject and NamedObject, so it is reached only through
      /// a cast to one of them, and both throw.
      /// </summary>
      string VIObject.Name
      {
         get { throw new NotImplementedException(); }
      }
      string NamedObject.Name
      {
         get { throw new NotImplementedException(); }
      }
      public object ExtensionData
      {
         get;
      }
      public void LockUpdates()
      {
         throw new NotImplementedException();
      }
      public void UnlockUpdates()
      {
         throw new NotImplementedException();
      }
      public IDictionary<string, string> CustomFields
      {
         get { throw new NotImplementedException(); }
      }
      public string IpPoolName
      {
         get;
      }
      public string IpPoolId
      {
         get;
      }
      /// <summary>
      /// Capability is likewise never assigned, so it returns the default of
      /// OpaqueNetworkCapability.
      /// </summary>
      public OpaqueNetworkCapability Capability
      {
         get;
      }
      public string OpaqueNetworkType
      {
         get;
      }
      public string OpaqueNetworkId
      {
         get;
      }
   }
}
