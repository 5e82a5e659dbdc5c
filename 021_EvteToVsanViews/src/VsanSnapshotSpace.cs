namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Snapshot space use in bytes, as the B suffix shows. The actual value can be below the fully
    /// inflated value.
    /// </summary>
    public class VsanSnapshotSpace : DynamicData
    {
        /// <summary>
        /// get/set SnapshotCount property.
        /// </summary>
        public  System.Nullable<int> SnapshotCount { get; set; }
        /// <summary>
        /// get/set ActualSnapshotUsedB property.
        /// </summary>
        public  System.Nullable<long> ActualSnapshotUsedB { get; set; }
        /// <summary>
        /// get/set FullyInflatedSnapshotUsedB property.
        /// </summary>
        public  System.Nullable<long> FullyInflatedSnapshotUsedB { get; set; }
    }
}
