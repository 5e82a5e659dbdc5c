using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// The operational status of a storage entity.
    /// </summary>
    public class VsanStorageOperationalStatus : EvteTo.Vim.DynamicData
    {
        public Nullable<bool> Healthy { get; set; }
        /// <summary>
        /// The ETA and progress fields are null when no operation is running.
        /// </summary>
        public DateTime? OperationETA { get; set; }
        public Nullable<long> OperationProgress { get; set; }
        public Nullable<bool> Transitional { get; set; }
    }
}
