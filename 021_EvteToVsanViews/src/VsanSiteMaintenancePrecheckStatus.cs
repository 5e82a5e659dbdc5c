using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN maintenance mode prechheck status, including precheck run time, current status, and errors if any.
    /// </summary>
    public class VsanSiteMaintenancePrecheckStatus : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Timestamp is a required value type, so it defaults to DateTime.MinValue when never set.
        /// </summary>
        public DateTime Timestamp { get; set; }
        public string Status { get; set; }
        public VsanSiteMaintenanceCheckTaskDetails TaskDetails { get; set; }
        public VsanSiteMaintenanceResourceCheckResult ResourceCheckResult { get; set; }
    }
}
