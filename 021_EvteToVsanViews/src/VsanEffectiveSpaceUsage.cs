using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents effective space usage of vsan entities, i.e vsan datastore, file share etc.
    /// </summary>
    public class VsanEffectiveSpaceUsage : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// The two required totals are in bytes, as the B suffix shows; the nullable values are in
        /// bytes too and may be missing.
        /// </summary>
        public long TotalUsableB { get; set; }
        public long FreeUsableB { get; set; }
        public Nullable<long> ActualWrittenB { get; set; }
        public Nullable<long> OverReservedB { get; set; }
        public Nullable<long> TotalProvisionB { get; set; }
        public EvteTo.Vsan.Views.VsanSnapshotSpace SnapshotSpace { get; set; }
    }
}
