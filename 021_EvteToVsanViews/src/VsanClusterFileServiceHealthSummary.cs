#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents result of VSAN filesrvice cluster summary health query.
    /// </summary>
    public class VsanClusterFileServiceHealthSummary : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Cluster roll-up built from one file service summary per host.
        /// </summary>
        public string OverallHealth { get; set; }
        public EvteTo.Vsan.Views.VsanFileServiceHealthSummary[] HostResults { get; set; }
    }
}
