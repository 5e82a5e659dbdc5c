/*
 * Defines a named component service and a core variant that also exposes the manager of its
 * clients.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement
{
    public interface ComponentServiceInterop
    {
        string Name { get; }
    }

    public interface CoreComponentServiceInterop<Client> : ComponentServiceInterop
        where Client : ClientInterop
    {
        ClientManagerInterop<Client> ClientManager { get; }
    }
}
