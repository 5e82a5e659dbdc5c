/*
 * Declares a named lookup of clients, either by a VIConnection object or by a connection id
 * string.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    /// <summary>
    /// C is covariant, so a manager of a more derived client type can stand in for a manager of
    /// ClientInterop.
    /// </summary>
    public interface ClientManagerInterop<out C>
        where C : ClientInterop
    {
        string Name { get; }

        C GetClient(VIConnection connection);

        C GetClientByConnectionId(string connectionId);

        C TryGetClientByConnectionId(string connectionId);
    }
}
