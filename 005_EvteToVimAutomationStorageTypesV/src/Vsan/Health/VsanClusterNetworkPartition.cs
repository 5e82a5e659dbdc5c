/*
 * Lists the hosts in one network partition of a cluster.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanClusterNetworkPartition
    {
        VMHost[] VMHost
        {
            get;
        }

    }
}
