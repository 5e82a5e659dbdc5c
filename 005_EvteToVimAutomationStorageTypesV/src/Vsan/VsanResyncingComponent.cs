/*
 * One component being resynchronised: cluster, entity, disk, policy, data left, ETA and UUID.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanResyncingComponent
    {
        Cluster Cluster
        {
            get;
        }

        VIObject Entity
        {
            get;
        }

        VsanDisk Disk
        {
            get;
        }

        Spbm.SpbmStoragePolicy StoragePolicy
        {
            get;
        }

        /// <summary>
        /// Data left in gigabytes and ETA in minutes are both nullable.
        /// </summary>
        System.Nullable<decimal> LeftToResyncGB
        {
            get;
        }

        System.Nullable<long> EtaToSyncMinutes
        {
            get;
        }

        string VsanUuid
        {
            get;
        }

    }
}
