/*
 * Holds one health check threshold: an optional enabled flag, a red value, a yellow value and a
 * target. The get-only auto-properties can be assigned only in the constructor, so each instance
 * is fixed once built. No relation between the red and yellow values is checked.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanHealthCheckThresholdImpl : VsanHealthCheckThresholdInterop, StorageType.VsanHealthCheckThreshold
    {
        public System.Nullable<bool> Enabled
        {
            get;
        }

        public long RedValue
        {
            get;
        }

        public long YellowValue
        {
            get;
        }

        public EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanHealthCheckThresholdTarget Target
        {
            get;
        }

        /// <summary>
        /// redValue and yellowValue are both long and sit side by side, so swapping them compiles
        /// but inverts the two levels.
        /// </summary>
        public VsanHealthCheckThresholdImpl(System.Nullable<bool> enabled, long redValue, long yellowValue, StorageType.VsanHealthCheckThresholdTarget target)
        {
            Enabled = enabled;
            RedValue = redValue;
            YellowValue = yellowValue;
            Target = target;
        }
    }
}
