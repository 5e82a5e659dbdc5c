/*
 * Cluster-wide resync overview. ETA minutes, data in gigabytes and object counts each come as
 * total, active, queued and suspended figures, all nullable.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanResyncingOverview
    {
        Cluster Cluster
        {
            get;
        }

        /// <summary>
        /// ETA figures are in minutes.
        /// </summary>
        System.Nullable<long> TotalResyncingObjectRecoveryETAMinutes
        {
            get;
        }

        System.Nullable<long> ActivelySyncingObjectRecoveryETAMinutes
        {
            get;
        }

        System.Nullable<long> QueuedForSyncObjectRecoveryETAMinutes
        {
            get;
        }

        System.Nullable<long> SuspendedObjectRecoveryETAMinutes
        {
            get;
        }

        /// <summary>
        /// Data to sync is in gigabytes, in the same four groups.
        /// </summary>
        System.Nullable<decimal> TotalDataToSyncGB
        {
            get;
        }

        System.Nullable<decimal> ActiveDataToSyncGB
        {
            get;
        }

        System.Nullable<decimal> QueuedDataToSyncGB
        {
            get;
        }

        System.Nullable<decimal> SuspendedDataToSyncGB
        {
            get;
        }

        /// <summary>
        /// Object counts follow, again total, active, queued and suspended.
        /// </summary>
        System.Nullable<long> TotalObjectsToSync
        {
            get;
        }

        System.Nullable<long> ActiveObjectsToSync
        {
            get;
        }

        System.Nullable<long> QueuedObjectsToSync
        {
            get;
        }

        System.Nullable<long> SuspendedObjectsToSync
        {
            get;
        }

    }
}
