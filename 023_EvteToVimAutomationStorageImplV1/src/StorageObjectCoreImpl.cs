/*
 * Serves as the base for storage objects that carry an id and a connection id. They look up their
 * VI and storage clients through the service factories on every request rather than holding a
 * client reference. Derived types pass in their own distinguished-name key, which becomes part of
 * the Uid.
 */
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1
{
   public class StorageObjectCoreImpl : StorageObjectCoreInterop, StorageObjectCore, VIObjectCore, VIObjectCoreInterop, EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop, VersionedObjectInterop
   {
      private readonly string _uid;
      private readonly string _connectionId;

      public virtual string Id { get; }

      public virtual string Uid
      {
         get
         {
            return _uid;
         }
      }

      protected StorageObjectCoreImpl(string id, string distinguishedNameKey, string connectionId)
      {
         Id = id;
         _connectionId = connectionId;
         // The Uid is built by appending an RDN made from the key and the id to the connection id.
         _uid = DistinguishedName.AppendRdn(_connectionId, distinguishedNameKey, id);
      }


      #region ViObjectCoreInterop Members

      VIAutomation VIObjectCoreInterop.GetClient()
      {
         // Resolved by connection id at call time, so the result reflects the client manager's
         // current state.
         return ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(_connectionId);
      }

      #endregion

      #region VersionedObjectInterop members

      T VersionedObjectInterop.ConvertToVersion<T>()
      {
         // Only casts this object, so asking for a type it does not implement throws
         // InvalidCastException. IsConvertableTo below tests exactly that condition.
         return (T)(object)this;
      }

      bool VersionedObjectInterop.IsConvertableTo(System.Type toType)
      {
         return toType.IsInstanceOfType(this);
      }

      #endregion

      #region StorageObjectCoreInterop members

      EvteTo.VimAutomation.Storage.Interop.V1.StorageClient StorageObjectCoreInterop.GetClient()
      {
         return Client;
      }

      #endregion

      internal StorageClientImpl Client
      {
         get
         {
            // Goes through the storage client manager on every access, which checks for API 5.5
            // and may create the client. The cast expects the manager to return a
            // StorageClientImpl.
            EvteTo.VimAutomation.Storage.Interop.V1.StorageClient storageClientForConnectionId = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(_connectionId);
            return (StorageClientImpl)storageClientForConnectionId;
         }
      }

      protected void CopyData(StorageObjectImpl other)
      {
      }
   }
}
