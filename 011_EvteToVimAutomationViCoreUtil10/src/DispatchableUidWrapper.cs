/*
 * Presents a bare uid string as a core interop object. Id comes from the uid's RDN value, and each
 * GetClient call finds the client through the connection part of the uid.
 */
using System.Diagnostics;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.ViCore.Interop;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class DispatchableUidWrapper : VersionedObjectImpl, VIObjectCoreInterop
   {
      public DispatchableUidWrapper(string uid)
      {
         _uid = uid;
      }

      public string Uid { [DebuggerStepThrough] get { return _uid; } }
      public string Id { [DebuggerStepThrough] get { return DistinguishedName.GetRdnValue(_uid); } }

      public VIAutomation GetClient()
      {
         return ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(DistinguishedName.GetConnectionDn(Uid));
      }

      private string _uid;
   }
}
