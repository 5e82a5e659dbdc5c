/*
 * Runtime figures for one host in a cluster, including the resync traffic limit in megabits per
 * second.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{

    /// <summary>
    /// Types for VSan management cmdlets
    /// </summary>
    public interface VsanRuntimeInfo
    {
        Cluster Cluster
        {
            get;
        }

        VMHost VMHost
        {
            get;
        }

        /// <summary>
        /// Nullable, so the limit can be unset.
        /// </summary>
        System.Nullable<int> ResyncTrafficMbps
        {
            get;
        }

    }
}
