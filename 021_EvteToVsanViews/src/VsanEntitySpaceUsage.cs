/*
 * Space usage for one entity identified by string: per-object-type summaries, optional total and
 * free capacity in bytes, and a data efficiency capacity state.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents fileservice and iscsi home object space usages.
    /// </summary>
    public class VsanEntitySpaceUsage : EvteTo.Vim.DynamicData
    {
        public string EntityId { get; set; }
        public EvteTo.Vsan.Views.VsanObjectSpaceSummary[] SpaceUsageByObjectType { get; set; }
        /// <summary>
        /// Null leaves the capacity unreported instead of zero.
        /// </summary>
        public Nullable<long> TotalCapacityB { get; set; }
        public Nullable<long> FreeCapacityB { get; set; }
        public VimVsanDataEfficiencyCapacityState EfficientCapacity { get; set; }
    }
}
