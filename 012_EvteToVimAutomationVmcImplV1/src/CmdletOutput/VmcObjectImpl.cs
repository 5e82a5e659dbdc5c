/*
 * Base for these output objects: it keeps the id and a Uid formed by appending a key-and-id
 * relative name to the connection's distinguished name. GetClient later parses the connection name
 * back out of that Uid to find the live client, so an object reaches its server without holding a
 * client reference. Version conversion is a plain cast of the object itself.
 */
using System;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcObjectImpl : VmcObjectInterop
   {
      public VmcObjectImpl(string id, string distinguishedNameKey, string connectionId)
      {
         Id = id;
         Uid = CreateUid(id, distinguishedNameKey, connectionId);
      }

      T VersionedObjectInterop.ConvertToVersion<T>()
      {
         // Casting through object throws InvalidCastException when this instance does not
         // implement T.
         return (T) (object) this;
      }

      bool VersionedObjectInterop.IsConvertableTo(Type toType)
      {
         return toType.IsInstanceOfType(this);
      }

      public string Id { get; }

      public VmcCmdletClient GetClient()
      {
         var connId = DistinguishedName.GetConnectionDn(Uid);
         var client = VmcServiceFactory.VmcCoreService.ClientManager.GetVmcClientByConnectionId(connId);
         // Null when no client is registered for that connection; otherwise a new wrapper, with
         // its own services, is built on every call.
         return client != null ? new VmcCmdletClientImpl(client) : null;
      }

      internal static string CreateUid(string id, string dnKey, string connectionId)
      {
         return DistinguishedName.AppendRdn(connectionId, dnKey, id);
      }

      public string Uid { get; }

      public override string ToString()
      {
         return Id;
      }
   }
}
