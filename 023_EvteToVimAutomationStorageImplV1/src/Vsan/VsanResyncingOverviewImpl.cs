/*
 * Immutable snapshot of a vSAN cluster's resync state, built in one constructor call. For the
 * total and for the actively syncing, queued and suspended groups, it carries a recovery ETA in
 * minutes, the data left to sync in GB and the number of objects left to sync. The private setters
 * mean nothing changes these values after construction.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanResyncingOverviewImpl : Interop.V1.Vsan.VsanResyncingOverviewInterop,
        Types.V1.Vsan.VsanResyncingOverview
    {
        /// <summary>
        /// Every metric is nullable and copied as given, so a null argument shows up as a null
        /// property. Totals are not checked against the sum of the active, queued and suspended
        /// parts.
        /// </summary>
        public VsanResyncingOverviewImpl(Cluster cluster,
            long? totalResyncingObjectRecoveryETAMinutes,
            long? activelySyncingObjectRecoveryETAMinutes,
            long? queuedForSyncObjectRecoveryETAMinutes,
            long? suspendedObjectRecoveryETAMinutes,
            decimal? totalDataToSyncGB, decimal? activeDataToSyncGB, decimal? queuedDataToSyncGB,
            decimal? suspendedDataToSyncGB, long? totalObjectsToSync, long? ativeObjectsToSync,
            long? queuedObjectsToSync, long? suspendedObjectsToSync)
        {
            Cluster = cluster;
            TotalResyncingObjectRecoveryETAMinutes = totalResyncingObjectRecoveryETAMinutes;
            ActivelySyncingObjectRecoveryETAMinutes = activelySyncingObjectRecoveryETAMinutes;
            QueuedForSyncObjectRecoveryETAMinutes = queuedForSyncObjectRecoveryETAMinutes;
            SuspendedObjectRecoveryETAMinutes = suspendedObjectRecoveryETAMinutes;
            TotalDataToSyncGB = totalDataToSyncGB;
            ActiveDataToSyncGB = activeDataToSyncGB;
            QueuedDataToSyncGB = queuedDataToSyncGB;
            SuspendedDataToSyncGB = suspendedDataToSyncGB;
            TotalObjectsToSync = totalObjectsToSync;
            // The parameter ativeObjectsToSync feeds ActiveObjectsToSync. Keep each argument
            // paired with its property when editing, because many adjacent parameters share the
            // type long? and a swap would still compile.
            ActiveObjectsToSync = ativeObjectsToSync;
            QueuedObjectsToSync = queuedObjectsToSync;
            SuspendedObjectsToSync = suspendedObjectsToSync;
        }

        public long? TotalResyncingObjectRecoveryETAMinutes { get; private set; }

        public long? ActivelySyncingObjectRecoveryETAMinutes { get; private set; }

        public long? QueuedForSyncObjectRecoveryETAMinutes { get; private set; }

        public long? SuspendedObjectRecoveryETAMinutes { get; private set; }

        public decimal? TotalDataToSyncGB { get; private set; }

        public decimal? ActiveDataToSyncGB { get; private set; }

        public decimal? QueuedDataToSyncGB { get; private set; }

        public decimal? SuspendedDataToSyncGB { get; private set; }

        public long? TotalObjectsToSync { get; private set; }

        public long? ActiveObjectsToSync { get; private set; }

        public long? QueuedObjectsToSync { get; private set; }

        public long? SuspendedObjectsToSync { get; private set; }

        public Cluster Cluster { get; private set; }
    }
}
