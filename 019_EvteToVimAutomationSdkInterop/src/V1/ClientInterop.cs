/*
 * Describes a client by its server URI, connection id and a settable reference count.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public interface ClientInterop
    {
        string ServerUri { get; }

        string ConnectionId { get; }
        
        int RefCount { get; set; }
    }
}
