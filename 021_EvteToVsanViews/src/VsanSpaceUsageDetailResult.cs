#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents the detail space usage for a VSAN domain for the default storage policy.
    /// </summary>
    public class VsanSpaceUsageDetailResult : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// One summary for each object type.
        /// </summary>
        public EvteTo.Vsan.Views.VsanObjectSpaceSummary[] SpaceUsageByObjectType { get; set; }
    }
}
