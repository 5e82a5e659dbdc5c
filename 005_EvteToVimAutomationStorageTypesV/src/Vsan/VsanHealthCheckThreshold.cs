/*
 * One health-check threshold: a nullable enabled flag, red and yellow values, and its target.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHealthCheckThreshold
    {
        System.Nullable<bool> Enabled
        {
            get;
        }

        long RedValue
        {
            get;
        }

        long YellowValue
        {
            get;
        }

        /// <summary>
        /// Typed by VsanHealthCheckThresholdTarget, whose DISKSPACE_* aliases carry the same
        /// values.
        /// </summary>
        VsanHealthCheckThresholdTarget Target
        {
            get;
        }

    }
}
