#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents per-resource health information. This include cluster resources and host resources.
    /// The value for "Resource" must be one of the following listed below:
    ///  "limits", "overallUsage", "diskUsage", "diskSpaceUsage", "inodesUsage"
    ///  "VASA:OutOfResourcesEvent", "sizing:cpuUsage", "sizing:memoryUsage",  "sizing:capacityUsage",
    /// </summary>
    public class VsanResourceHealth : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Resource must be one of the names listed in the summary above; Health and Description
        /// are free strings.
        /// </summary>
        public string Resource { get; set; }
        public string Health { get; set; }
        public string Description { get; set; }
    }
}
