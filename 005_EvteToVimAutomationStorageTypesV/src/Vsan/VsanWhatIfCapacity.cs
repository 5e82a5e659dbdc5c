/*
 * What-if free and total capacity in gigabytes for one storage policy, as listed in
 * VsanSpaceUsage.VsanWhatIfCapacity.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanWhatIfCapacity
    {
        SpbmStoragePolicy StoragePolicy
        {
            get;
        }

        /// <summary>
        /// Both nullable.
        /// </summary>
        System.Nullable<decimal> FreeWhatIfCapacityGB
        {
            get;
        }

        System.Nullable<decimal> TotalWhatIfCapacityGB
        {
            get;
        }

    }
}
