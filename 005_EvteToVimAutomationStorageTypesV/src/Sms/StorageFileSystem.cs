namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// File system object.
    /// </summary>
    public interface StorageFileSystem
    {
        /// <summary>
        /// File system NFS information.
        /// </summary>
        StorageFileSystemInfo[] Info { get; }

        /// <summary>
        /// Indicates whether or not there is native snapshot support.
        /// </summary>
        bool NativeSnapshotSupported { get; }

        /// <summary>
        /// The thin provisioning support information.
        /// </summary>
        string ThinProvisioningStatus { get; }

        /// <summary>
        /// The file share type.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// The file system uuid.
        /// </summary>
        string Uuid { get; }

        /// <summary>
        /// The file share version.
        /// </summary>
        string Version { get; }
    }

    /// <summary>
    /// The file system NFS information.
    /// </summary>
    public interface StorageFileSystemInfo
    {
        /// <summary>
        /// The file server name.
        /// </summary>
        string FileServername { get; }

        /// <summary>
        /// The file system NFS mount path
        /// Example: /mnt/export/perfnfs/StorageContainerName.
        /// </summary>
        string FileSystemPath { get; }

        /// <summary>
        /// The IP address of the file system NFS server.
        /// </summary>
        string IpAddress { get; }
    }
}
