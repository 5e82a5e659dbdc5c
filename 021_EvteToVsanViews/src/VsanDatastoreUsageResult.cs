/*
 * Reports an integer usage threshold, a float current usage, and whether the threshold was
 * exceeded.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanDatastoreUsageResult : DynamicData
    {
        public int ConfiguredUsageThreshold { get; set; }
        public float CurrentUsage { get; set; }
        public bool ThresholdExceeded { get; set; }
    }

}
