using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Main VSAN HCL information for a specific cluster
    /// </summary>
    public class VsanClusterHclInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Null when the HCL database date is unknown; the absent flag below is reported
        /// separately.
        /// </summary>
        public DateTime? HclDbLastUpdate { get; set; }
        public string HclDbAgeHealth { get; set; }
        public VsanHostHclInfo[] HostResults { get; set; }
        public VsanUpdateItem[] UpdateItems { get; set; }
        public Nullable<bool> HclDbAbsent { get; set; }
    }
}
