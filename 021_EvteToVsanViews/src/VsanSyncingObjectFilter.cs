namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Filter for syncing objects. NumberOfObjects and Offset page the results, and null means no
    /// paging value is sent.
    /// </summary>
    public class VsanSyncingObjectFilter : DynamicData
    {
        /// <summary>
        /// get/set ResyncType property.
        /// </summary>
        public  string ResyncType { get; set; }
        /// <summary>
        /// get/set ResyncStatus property.
        /// </summary>
        public  string ResyncStatus { get; set; }
        /// <summary>
        /// get/set NumberOfObjects property.
        /// </summary>
        public  System.Nullable<long> NumberOfObjects { get; set; }
        /// <summary>
        /// get/set Offset property.
        /// </summary>
        public  System.Nullable<long> Offset { get; set; }
        /// <summary>
        /// get/set IncludeDedupObject property.
        /// </summary>
        public  System.Nullable<bool> IncludeDedupObject { get; set; }
    }
}
