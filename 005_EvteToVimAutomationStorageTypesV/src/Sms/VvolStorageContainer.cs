using EvteTo.VimAutomation.ViCore.Types.V1.Storage;

namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// A Virtual Volumes container. The size is decimal so that fractional gigabytes are kept.
    /// </summary>
    public interface VvolStorageContainer: StorageContainer
    {
        /// <summary>
        /// Maximum size of a virtual volume that can be created on the storage container.
        /// </summary>
        decimal MaxVvolSizeGB { get; }
    }
}
