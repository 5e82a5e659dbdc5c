/*
 * Provides the storage core service under the fixed name "StorageCoreService" and owns one
 * StorageClientManagerImpl, created in the constructor and exposed read-only through
 * ClientManager.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal class StorageCoreServiceImpl : StorageCoreService, ComponentServiceInterop
   {
      private readonly StorageClientManager _clientManager;
      public StorageClientManager ClientManager
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _clientManager; }
      }

      public string Name
      {
         get { return "StorageCoreService"; }
      }

      public StorageCoreServiceImpl()
      {
         // Created once per instance; the readonly field means it is never replaced afterwards.
         _clientManager = new StorageClientManagerImpl();
      }
   }
}
