/*
 * Storage core service contract: a component service that exposes the storage client manager.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    public interface StorageCoreService : ComponentServiceInterop
    {
        StorageClientManager ClientManager { get; }
    }
}
