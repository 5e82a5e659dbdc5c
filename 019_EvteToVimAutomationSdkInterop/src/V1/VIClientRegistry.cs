using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    /// <summary>
    /// Keeps one client per connection ID, together with the threads associated with it.
    /// </summary>
    public interface VIClientRegistry<ClientType, ConnectionType> : NamedObject
        where ClientType : VIClient
        where ConnectionType : VIConnection
    {
        IEnumerable<ClientType> Clients { get; }

        ClientType GetClient(ConnectionType connection);

        ClientType GetClient(string connectionId);

        bool TryGetClient(string connectionId, out ClientType client);

        /// <summary>
        /// Pushes a new client in the registry or associates the current thread to an existing client.
        /// </summary>
        /// <param name="connectionId">Connection identifier</param>
        /// <param name="clientFactory">Creates a new client - Called only once on client registration</param>
        /// <param name="serverFactory">Creates a new connection - Called only once on client registration</param>
        /// <returns>Client object</returns>
        ClientType PushClient(string connectionId, Func<ClientType> clientFactory, Func<ConnectionType> serverFactory);

        /// <summary>
        /// Pops a client from the registry and/or dissociates the current thread from it
        /// </summary>
        /// <param name="connectionId">Connection identifier</param>
        /// <param name="force">Force client removal from registry</param>
        /// <returns>True if connection is deleted from the registry, false otherwise.</returns>
        bool PopClient(string connectionId, bool force);

        /// <summary>
        /// Builds a connection ID from server type, address, port and user, so the same values give
        /// the same ID and so the same registry entry.
        /// </summary>
        string BuildConnectionId(string serverType, string serverAddress, int portNum, string userName);
    }
}
