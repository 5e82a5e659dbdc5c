/*
 * Contracts for connection handling: a core service keeps a read-only list of VIConnection
 * objects, looks them up by id, registers and unregisters them, and raises opened and closed
 * events. A separate provider interface has the same connect, disconnect and duplicate signatures
 * and is installed through SetConnectionProvider.
 */
using System.Collections.ObjectModel;
using System.Security;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public delegate void ConnectionLifecycleEventHandler(VIConnection connection);
    /// <summary>
    /// The user name is passed by ref, so the callee may replace it, and the password is an out
    /// SecureString that the callee must assign before returning.
    /// </summary>
    public delegate void CredentialPromptCallback(string server, ref string user, out SecureString password);

    public interface ConnectionCoreServiceProviderInterop
    {
        VIConnection ConnectViServer(string address, int port, string protocol, string userName,
            string password, CredentialPromptCallback credentialPromptCallback);

        void DisconnectViServer(string connectionId);

        /// <summary>
        /// Takes a session secret in place of a user name and password.
        /// </summary>
        VIConnection DuplicateViServerConnection(string address, int port, string protocol, string sessionSecret);
    }

    public interface CoreConnectionServiceInterop
    {
        ReadOnlyCollection<VIConnection> ConnectionList { get; }

        VIConnection GetConnection(string connectionId);
        void RegisterConnection(VIConnection connection);
        void UnregisterConnection(string connectionId);

        VIConnection ConnectViServer(string address, int port, string protocol, string userName,
            string password, CredentialPromptCallback credentialPromptCallback);

        void DisconnectViServer(string connectionId);

        VIConnection DuplicateViServerConnection(string address, int port, string protocol, string sessionSecret);

        void SetConnectionProvider(ConnectionCoreServiceProviderInterop provider);
        
        event ConnectionLifecycleEventHandler ConnectionOpened;
        event ConnectionLifecycleEventHandler ConnectionClosed;
    }
}
