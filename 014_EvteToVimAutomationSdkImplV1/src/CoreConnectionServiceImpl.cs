/*
 * Keeps the registry of open server connections and passes connect, disconnect and duplicate
 * requests to one provider, which must first be set through SetConnectionProvider. Registering and
 * unregistering change a list guarded by _syncRoot, and ConnectionOpened and ConnectionClosed
 * subscribers are called while that lock is still held. Diagnostic messages are written only after
 * the lock is released. ConnectionList hands out a copy, so callers can go through it while other
 * threads change the registry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Sdk.Impl.V1
{
    class CoreConnectionServiceImpl : CoreConnectionServiceInterop
    {
        /// <summary>
        /// Ids in this list are unique because RegisterConnection rejects duplicates.
        /// </summary>
        readonly List<VIConnection> _connectionList = new List<VIConnection>();
        readonly Object _syncRoot = new Object();

        ConnectionLifecycleEventHandler _connectionOpenedDelegate;
        ConnectionLifecycleEventHandler _connectionClosedDelegate;

        private Interop.V1.Diagnostics.DiagnosticService Diagnostics
        {
            get
            {
                // Has no null check, so this requires the core service to exist already.
                return CoreServiceFactory.CoreService.Diagnostics;
            }
        }

        public ReadOnlyCollection<VIConnection> ConnectionList
        {
            get
            {
                List<VIConnection> retVal;
                lock (_syncRoot)
                {
                    // Copying under the lock gives a consistent snapshot that later registrations
                    // do not affect.
                    retVal = new List<VIConnection>(_connectionList);
                }
                return retVal.AsReadOnly();
            }
        }

        /// <summary>
        /// Searches by exact Id. An unknown id returns null only if
        /// DistinguishedName.IsOnConnection recognises it as belonging to the "Local" connection;
        /// otherwise it throws.
        /// </summary>
        public VIConnection GetConnection(string connectionId)
        {
            VIConnection connection = null;

            lock (_syncRoot)
            {
                foreach (VIConnection conn in _connectionList)
                {
                    if (conn.Id == connectionId)
                    {
                        connection = conn;
                        break;
                    }
                }
            }
            if (connection == null && !DistinguishedName.IsOnConnection(connectionId, "Local", null))
            {
                // The message shows only the RDN value taken from the id, while the full id is
                // passed separately.
                throw new ViServerConnectionException("Sdk_InvalidConnectionId",
                                                      ErrorCategory.InvalidArgument,
                                                      string.Format(Resources.Strings.Sdk_InvalidConnectionId, DistinguishedName.GetRdnValue(connectionId)),
                                                      connectionId,
                                                      null,
                                                      null,
                                                      null);
            }
            return connection;
        }

        /// <summary>
        /// A duplicate Id throws ArgumentException and leaves the list unchanged. The opened
        /// handlers run inside the lock after the add, so if a handler throws, the connection stays
        /// registered and no diagnostic is written.
        /// </summary>
        public void RegisterConnection(VIConnection connection)
        {
            lock (_syncRoot)
            {
                //Check the connection is not already in the list
                foreach (VIConnection conn in _connectionList)
                {
                    if (conn.Id == connection.Id)
                    {
                        throw new ArgumentException();
                    }
                }
                _connectionList.Add(connection);

                if (_connectionOpenedDelegate != null)
                {
                    _connectionOpenedDelegate(connection);
                }
            }

            Diagnostics.WriteInfo("A new connection was registered.", connection);
        }

        /// <summary>
        /// Removes the first entry with a matching Id. An unknown id throws
        /// IndexOutOfRangeException. The closed handlers get the removed connection while the lock
        /// is held.
        /// </summary>
        public void UnregisterConnection(string connectionId)
        {
            lock (_syncRoot)
            {
                VIConnection foundConnection = null;
                for (int i = 0; i < _connectionList.Count; i++)
                {
                    if (_connectionList[i].Id == connectionId)
                    {
                        foundConnection = _connectionList[i];
                        _connectionList.RemoveAt(i);
                        break;
                    }
                }
                if (foundConnection == null)
                {
                    throw new IndexOutOfRangeException();
                }


                if (_connectionClosedDelegate != null)
                {
                    _connectionClosedDelegate(foundConnection);
                }
            }
            Diagnostics.WriteInfo("Connection with Id '" + connectionId + "' was unregistered");
        }

        public VIConnection ConnectViServer(string address, int port, string protocol, string userName, string password, CredentialPromptCallback credentialPromptCallback)
        {
            // This and the next two forwarders need a provider to be set through
            // SetConnectionProvider.
            return _connectionProvider.ConnectViServer(address, port, protocol, userName, password, credentialPromptCallback);
        }

        public void DisconnectViServer(string connectionId)
        {
            _connectionProvider.DisconnectViServer(connectionId);
        }

        public VIConnection DuplicateViServerConnection(string address, int port, string protocol, string sessionSecret)
        {
            return _connectionProvider.DuplicateViServerConnection(address, port, protocol, sessionSecret);
        }

        private ConnectionCoreServiceProviderInterop _connectionProvider;

        /// <summary>
        /// A non-null value registers a provider and null unregisters it. Replacing one provider
        /// directly with another, or clearing when none is set, throws. For example: set A works,
        /// set B throws, set null works, and then set B works.
        /// </summary>
        public void SetConnectionProvider(ConnectionCoreServiceProviderInterop provider)
        {
            if ((provider != null) && (_connectionProvider != null))
            {
                throw new ArgumentException("Unexpected error: A connection core service provider is already registered. Cannot register new one.");
            }
            else if ((provider == null) && (_connectionProvider == null))
            {
                throw new ArgumentException("Unexpected error: Cannot unregister connection core service provider as there is none currently registered. ");
            }

            _connectionProvider = provider;
        }

        /// <summary>
        /// RegisterConnection invokes these subscribers after it adds the connection.
        /// </summary>
        public event ConnectionLifecycleEventHandler ConnectionOpened
        {
            add
            {
                _connectionOpenedDelegate += value;
            }
            remove
            {
                lock (_syncRoot)
                {
                    _connectionOpenedDelegate -= value;
                }
            }
        }

        /// <summary>
        /// UnregisterConnection invokes these subscribers after it removes the connection.
        /// </summary>
        public event ConnectionLifecycleEventHandler ConnectionClosed
        {
            add
            {
                _connectionClosedDelegate += value;
            }
            remove
            {
                lock (_syncRoot)
                {
                    _connectionClosedDelegate -= value;
                }
            }
        }
    }
}
