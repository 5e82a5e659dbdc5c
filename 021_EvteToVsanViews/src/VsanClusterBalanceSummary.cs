#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type encapsulates disks information about the cluster balance.
    /// </summary>
    public class VsanClusterBalanceSummary : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// VarianceThreshold is compared against the per-disk entries listed in Disks.
        /// </summary>
        public long VarianceThreshold { get; set; }
        public EvteTo.Vsan.Views.VsanClusterBalancePerDiskInfo[] Disks { get; set; }
    }
}
