using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Result of aborting a disk wipe on one host. Reason matters only when Success is false.
    /// </summary>
    public interface VsanAbortWipeDiskStatus
    {
        /// <summary>
        /// Disk's canonical name.
        /// </summary>
        string CanonicalName { get; }

        /// <summary>
        /// Host on which the disk is being wiped-off.
        /// </summary>
        VMHost VMHost { get; }

        /// <summary>
        /// Failure reason, if any.
        /// </summary>
        string Reason { get; }

        /// <summary>
        /// Did aborting the wipe operation succeed?
        /// </summary>
        bool Success { get; }
    }
}
