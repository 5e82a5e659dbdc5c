/*
 * Wraps an array of VMHost objects as one network partition result that serves both the interop
 * and the public partition interface. The constructor stores the array as given, and the VMHost
 * property hands back that same reference without copying it.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using InteropClusterNetworkPartition = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanClusterNetworkPartitionInterop;
using PublicClusterNetworkPartition = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanClusterNetworkPartition;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanClusterNetworkPartitionImpl :
        InteropClusterNetworkPartition,
        PublicClusterNetworkPartition
    {
        private readonly VMHost[] _host;

        public VsanClusterNetworkPartitionImpl(VMHost[] hosts)
        {
            _host = hosts;
        }

        #region VsanClusterNetworkPartition Members

        public VMHost[] VMHost
        {
            get
            {
                return _host;
            }
        }

        #endregion
    }
}
