using System;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Appliance.Backup
{
    /// <summary>
    /// Lifecycle states reported for an appliance backup job. RUNNING and INPROGRESS are both
    /// separate members, so code that tests for an active job has to check both.
    /// </summary>
    public enum ApplianceBackupJobState
    {
        /// <summary>
        /// State could not be determined.
        /// </summary>
        UNKNOWN,
        /// <summary>
        /// Queued and not yet started.
        /// </summary>
        PENDING,
        /// <summary>
        /// Finished with an error; Messages may carry details.
        /// </summary>
        FAILED,
        RUNNING,
        INPROGRESS,
        SUCCEEDED,
        BLOCKED,
        NONE
    }

    /// <summary>
    /// Specifies the way a backup job was initiated
    /// </summary>
    public enum BackupJobStartType
    {
        UNKNOWN,
        SCHEDULED,
        MANUAL
    }

    /// <summary>
    /// Read-only view of one appliance backup job.
    /// </summary>
    public interface ApplianceBackupJob
    {
        string Id { get; }

        string[] Messages { get; }

        /// <summary>
        /// Nullable, so this stays null until the job has started.
        /// </summary>
        DateTime? StartTime { get; }

        /// <summary>
        /// Nullable, so this stays null while the job has not finished.
        /// </summary>
        DateTime? EndTime { get; }

        ApplianceBackupJobState State { get; }

        /// <summary>
        /// Progress given as a percentage, e.g. 50 means halfway done.
        /// </summary>
        long Progress { get; } //Progress is in percentage

        BackupJobStartType StartType { get; }    //Specifies who started the backup of the appliance

        string Location { get; }                // The location folder at which the backup will be saved

        string LocationUser { get; }             // Username for the CIFS service
    }
}
