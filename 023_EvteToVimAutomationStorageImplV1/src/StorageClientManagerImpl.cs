/*
 * Keeps one storage client per VI connection, keyed by the VIAutomation object. The constructor
 * prefills the map from the VI core client list. GetClientByConnectionId resolves a connection id
 * to its VI client, checks the API version, and returns the cached storage client or creates and
 * stores a new one.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using VimCoreServiceFactory = EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory;

namespace EvteTo.VimAutomation.Storage.Impl.V1
{
    internal class StorageClientManagerImpl : EvteTo.VimAutomation.Storage.Interop.V1.Service.StorageClientManager 
    {
        /// <summary>
        /// Despite its name, the map is keyed by VIAutomation instances, not by connection id
        /// strings.
        /// </summary>
        protected Dictionary<VIAutomation, EvteTo.VimAutomation.Storage.Interop.V1.StorageClient> _connectionIdClientMap;

        public StorageClientManagerImpl()
        {
            _connectionIdClientMap = new Dictionary<VIAutomation, EvteTo.VimAutomation.Storage.Interop.V1.StorageClient>();
            
            foreach (VIAutomation viClient in VimCoreServiceFactory.ViCoreService.ClientManager.ClientList)
            {
                _connectionIdClientMap[viClient] = new StorageClientImpl(viClient);

            }
        }

        public List<EvteTo.VimAutomation.Storage.Interop.V1.StorageClient> ClientList
        {
            get
            {
                // Returns a copy, so callers cannot change the map through it.
                return new List<EvteTo.VimAutomation.Storage.Interop.V1.StorageClient>(_connectionIdClientMap.Values);
            }
        }

        public EvteTo.VimAutomation.Storage.Interop.V1.StorageClient GetClientByConnectionId(String connectionId)
        {
            EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client = null;
            VIAutomation viClientForConnectionId = VimCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connectionId);

            // Servers below API 5.5 get a NotSupported error here, before any storage client is
            // looked up or created.
            if (viClientForConnectionId.ConnectivityService.IsApiVersionSupported(5, 5))
            {
                _connectionIdClientMap.TryGetValue(viClientForConnectionId, out client);
                
                // A cached entry is replaced when it is missing or wraps a different VIAutomation
                // instance than the one just resolved. The returned client therefore always wraps
                // the resolved VI client.
                if (client == null || (client.VIClient != viClientForConnectionId))
                {
                    // create the corresponding client for the vi client and save it.
                    client = new StorageClientImpl(viClientForConnectionId);
                    _connectionIdClientMap[viClientForConnectionId] = client;
                }
            }
            else
            {
               throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_StorageManagementCmdletsNotSupportedBefore55",
                  ErrorCategory.ClientError,
                  null, null,
                  typeof(NotSupported),
                  ResourceHelper.ResourceService,
                  viClientForConnectionId.ConnectionId);
            }
            return client;
        }

    }
}
