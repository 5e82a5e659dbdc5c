/*
 * Capacity and component counts for one host before and after an operation, so the impact can be
 * compared.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHostResourceCheckResult
    {
        /// <summary>
        /// Pre and post values come in pairs: total and used capacity in gigabytes, component
        /// counts as longs.
        /// </summary>
        System.Nullable<decimal> PreOperationTotalCapacityGB
        {
            get;
        }

        System.Nullable<decimal> PreOperationUsedCapacityGB
        {
            get;
        }

        System.Nullable<decimal> PostOperationTotalCapacityGB
        {
            get;
        }

        /// <summary>
        /// NumPostComponent precedes NumPreComponent here, unlike the capacity pairs.
        /// </summary>
        System.Nullable<long> NumPostComponent
        {
            get;
        }

        System.Nullable<long> NumPreComponent
        {
            get;
        }

        System.Nullable<decimal> PostOperationUsedCapacityGB
        {
            get;
        }

        /// <summary>
        /// The host these figures belong to.
        /// </summary>
        VMHost VMHost
        {
            get;
        }

    }
}
