/*
 * Space use of one cluster: capacity, free space, usage by kind, overheads, reservations,
 * thresholds and what-if capacity per policy.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanSpaceUsage
    {
        Cluster Cluster
        {
            get;
        }

        /// <summary>
        /// The only non-nullable figure here, so capacity is always present.
        /// </summary>
        decimal CapacityGB
        {
            get;
        }

        System.Nullable<decimal> FreeSpaceGB
        {
            get;
        }

        /// <summary>
        /// Usage by kind: iSCSI target and LUN, virtual disk and VM home space.
        /// </summary>
        System.Nullable<decimal> IscsiTargetUsageGB
        {
            get;
        }

        System.Nullable<decimal> IscsiLunUsedGB
        {
            get;
        }

        System.Nullable<decimal> VirtualDiskUsageGB
        {
            get;
        }

        System.Nullable<decimal> VMHomeUsageGB
        {
            get;
        }

        /// <summary>
        /// Overheads follow: file system, checksum, vSAN and ESA object overhead.
        /// </summary>
        System.Nullable<decimal> FileSystemOverheadGB
        {
            get;
        }

        System.Nullable<decimal> ChecksumOverheadGB
        {
            get;
        }

        System.Nullable<decimal> PrimaryVMDataGB
        {
            get;
        }

        System.Nullable<decimal> VsanOverheadGB
        {
            get;
        }

        /// <summary>
        /// Reservations for operations, transient space and host rebuild.
        /// </summary>
        System.Nullable<decimal> VsanOperationResrvationGB
        {
            get;
        }

        System.Nullable<decimal> TransientSpaceGB
        {
            get;
        }

        System.Nullable<decimal> PhysicalTransientSpaceGB
        {
            get;
        }

        System.Nullable<decimal> HostRebuildReservationGB
        {
            get;
        }

        System.Nullable<decimal> EsaObjectOverheadGB
        {
            get;
        }

        /// <summary>
        /// Warning and error thresholds, in gigabytes.
        /// </summary>
        System.Nullable<decimal> WarningCapacityThresholdGB
        {
            get;
        }

        System.Nullable<decimal> ErrorCapacityThresholdGB
        {
            get;
        }

        // $NoAutoViSqlExporter$
        VsanWhatIfCapacity[] VsanWhatIfCapacity
        {
            // One entry per storage policy.
            get;
        }

        /// <summary>
        /// A ratio, not a gigabyte figure.
        /// </summary>
        System.Nullable<decimal> SpaceEfficiencyRatio
        {
            get;
        }

    }
}
