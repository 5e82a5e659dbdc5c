/*
 * Port-group contract that combines the base port-group type with the network-adapter
 * related-object lookup and adds attaching an adapter.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.RelatedObject;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking
{
    public interface VirtualPortGroupBaseInterop : VIObjectCoreInterop, VirtualPortGroupBase, NetworkAdapterRelatedObject
    {
        #region Public methods

        /// <summary>
        /// Takes the interop adapter type rather than the plain one and returns a TaskInterop.
        /// </summary>
        TaskInterop AttachNetworkAdapter(NetworkAdapterInterop adapter);

        #endregion
    }
}
