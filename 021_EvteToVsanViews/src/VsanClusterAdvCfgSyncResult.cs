#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type contains information about the consistency state of an advanced configuration in a cluster identified by name.
    /// </summary>
    public class VsanClusterAdvCfgSyncResult : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// InSync is true only when every host value matches for the named setting.
        /// </summary>
        public bool InSync { get; set; }
        public string Name { get; set; }
        public EvteTo.Vsan.Views.VsanClusterAdvCfgSyncHostResult[] HostValues { get; set; }
    }
}
