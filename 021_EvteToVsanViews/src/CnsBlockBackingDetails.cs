/*
 * Data object for a block-backed volume, adding disk identifiers plus used and snapshot capacity
 * in megabytes to the capacity it inherits from CnsBackingObjectDetails.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Describes an block backing object in a Kubernetes entity.
    /// </summary>
    public class CnsBlockBackingDetails : EvteTo.Vsan.Views.CnsBackingObjectDetails
    {
        public string BackingDiskId { get; set; }
        public string BackingDiskUrlPath { get; set; }
        public string BackingDiskPath { get; set; }
        public string BackingDiskObjectId { get; set; }
        /// <summary>
        /// Nullable, so an unreported value stays null rather than reading as zero.
        /// </summary>
        public Nullable<long> UsedCapacityInMb { get; set; }
        public Nullable<long> AggregatedSnapshotCapacityInMb { get; set; }
    }
}
