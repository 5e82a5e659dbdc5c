using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{

    /// <summary>
    /// Types for VSan management cmdlets
    /// </summary>
    public interface VsanWipeDiskStatus
    {
        /// <summary>
        /// Unique SCSI identifier assigned to disk.
        /// </summary>
        string CanonicalName
        {
            get;
        }

        /// <summary>
        /// VMHost on which the disk resides.
        /// </summary>
        VMHost VMHost
        {
            get;
        }

        /// <summary>
        /// Whether the disk wipe is eligible.
        /// </summary>
        string Eligible
        {
            // A string rather than a bool. IneligibleReason explains a rejection.
            get;
        }

        /// <summary>
        /// The time that will take wipe disk.
        /// </summary>
        System.Nullable<long> EstimatedTimeInSeconds
        {
            get;
        }

        /// <summary>
        /// The reason that reject the wipe disk.
        /// </summary>
        string IneligibleReason
        {
            get;
        }

        /// <summary>
        /// Progress percentage of wipe action.
        /// </summary>
        System.Nullable<int> PercentageComplete
        {
            // Null when no wipe is running.
            get;
        }

        /// <summary>
        /// Time that wipe disk completed.
        /// </summary>
        System.Nullable<System.DateTime> WipeCompleteTime
        {
            get;
        }

        /// <summary>
        /// Time that wipe disk start.
        /// </summary>
        System.Nullable<System.DateTime> WipeStartTime
        {
            get;
        }

        /// <summary>
        /// The current state of wipe action. Empty if there is no previous wipe action on the disk.
        /// </summary>
        string WipeState
        {
            get;
        }

    }
}
