using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.VsanDataProtection
{
    /// <summary>
    /// Represents the location of a vSAN protection point.
    /// </summary>
    public enum VsanProtectionLocationType
    {
        /// <summary>
        /// Represents a job to the local site.
        /// </summary>
        Local,
        /// <summary>
        /// Represents a job to a remote site.
        /// </summary>
        Remote,
        /// <summary>
        /// Represents a job to an archive.
        /// </summary>
        Archival
    }

    /// <summary>
    /// Represents the quiescing type of a vSAN protection point.
    /// </summary>
    public enum VsanQuiescingType
    {
        /// <summary>
        /// Represents no quiescing.
        /// </summary>
        None,
        
        /// <summary>
        /// Represents application quiescing.
        /// </summary>
        ApplicationQuiesced,
        
        /// <summary>
        /// Represents file system quiescing.
        /// </summary>
        FileSystemQuiesced
    }

    /// <summary>
    /// Represents the restore type of a Restore
    /// </summary>
    public enum RestoreType
    {
        /// <summary>
        /// Create a new Linked virtual machine.
        /// </summary>
        LinkedClone,
        /// <summary>
        /// Create a new standalone virtual machine.
        /// </summary>
        Independent,

        // Other names the callers use for the same values.
        FullClone = Independent
    }

    /// <summary>
    /// Represents a VSAN Restore Point.
    /// </summary>
    public interface VsanRestorePoint : StorageObjectCore
    {
        /// <summary>
        /// Represents the cluster object to which this restore point belongs.
        /// </summary>
        Cluster Cluster { get; }

        /// <summary>
        /// Represents the time when the restore point is created.
        /// </summary>
        DateTime TimeStamp { get; }

        /// <summary>
        /// Represents a unique restore point Id. It is GUID.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Represents the location type of the restore point.
        /// </summary>
        VsanProtectionLocationType LocationType { get; }
        
        /// <summary>
        /// The restore point size in KB
        /// </summary>
        decimal SnapshotSizeKB { get; }
        
        /// <summary>
        /// Represents the quiescing type of the restore point.
        /// </summary>
        VsanQuiescingType QuiescingType { get; }
    }
}
