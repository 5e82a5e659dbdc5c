/*
 * Read-only effective capacity of one cluster: usable, free, used, written and provisioned space,
 * efficiency ratios, per-kind usage and snapshot figures. Every value but Cluster is nullable, so
 * any one can be missing while the rest are set.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanEffectiveCapacity
    {
        Cluster Cluster
        {
            get;
        }

        /// <summary>
        /// Names ending in GB hold gigabytes; names ending in Ratio hold plain decimals.
        /// </summary>
        System.Nullable<decimal> TotalUsableGB
        {
            get;
        }

        System.Nullable<decimal> FreeUsableGB
        {
            get;
        }

        System.Nullable<decimal> UsedGB
        {
            get;
        }

        System.Nullable<decimal> WrittenGB
        {
            get;
        }

        System.Nullable<decimal> OverReservedGB
        {
            get;
        }

        System.Nullable<decimal> TotalProvisionGB
        {
            get;
        }

        /// <summary>
        /// Over-provision, data-reduction, dedup, compression, thin-provision and snapshot-saving
        /// ratios follow.
        /// </summary>
        System.Nullable<decimal> OverProvisionRatio
        {
            get;
        }

        System.Nullable<decimal> DataReductionRatio
        {
            get;
        }

        System.Nullable<decimal> GlobalDedupEnabledRatio
        {
            get;
        }

        System.Nullable<decimal> CompressionRatio
        {
            get;
        }

        System.Nullable<decimal> ThinProvisionRatio
        {
            get;
        }

        System.Nullable<decimal> SnapshotSavingRatio
        {
            get;
        }

        /// <summary>
        /// Per-kind usage: virtual disks, VM homes, iSCSI, stats database, trace objects and system
        /// objects.
        /// </summary>
        System.Nullable<decimal> VirtualDiskGB
        {
            get;
        }

        System.Nullable<decimal> VMHomeGB
        {
            get;
        }

        System.Nullable<decimal> IscsiGB
        {
            get;
        }

        System.Nullable<decimal> StatsDbGB
        {
            get;
        }

        System.Nullable<decimal> TraceObjectGB
        {
            get;
        }

        System.Nullable<decimal> AggregatedSystemObjectsGB
        {
            get;
        }

        /// <summary>
        /// The only int in the interface; every other figure is a decimal.
        /// </summary>
        System.Nullable<int> SnapshotCount
        {
            get;
        }

        /// <summary>
        /// Actual and fully inflated snapshot usage are kept apart.
        /// </summary>
        System.Nullable<decimal> ActualSnapshotUsedGB
        {
            get;
        }

        System.Nullable<decimal> FullyInflatedSnapshotUsedGB
        {
            get;
        }

    }
}
