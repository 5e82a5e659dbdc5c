namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// The resync overview of a cluster. DataAvailable is false while the server has no resync
    /// data for it; the totals are then left unset.
    /// </summary>
    public class VsanClusterResyncOverview : DynamicData
    {
        /// <summary>
        /// get/set DataAvailable property.
        /// </summary>
        public  bool DataAvailable { get; set; }
        /// <summary>
        /// get/set TotalObjectsToSync property.
        /// </summary>
        public  System.Nullable<long> TotalObjectsToSync { get; set; }
        /// <summary>
        /// get/set TotalBytesToSync property.
        /// </summary>
        public  System.Nullable<long> TotalBytesToSync { get; set; }
        /// <summary>
        /// get/set TotalRecoveryETA property.
        /// </summary>
        public  System.Nullable<long> TotalRecoveryETA { get; set; }
        /// <summary>
        /// get/set SyncingObjectRecoveryDetails property.
        /// </summary>
        public  VsanSyncingObjectRecoveryDetails SyncingObjectRecoveryDetails { get; set; }
    }
}
