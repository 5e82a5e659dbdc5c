/*
 * Exposes the list of storage clients and a lookup of one client by connection id.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    public interface StorageClientManager
    {
        List<StorageClient> ClientList { get; }

        StorageClient GetClientByConnectionId(string connectionId);
    }
}
