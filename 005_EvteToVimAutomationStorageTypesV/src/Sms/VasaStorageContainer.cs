namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Represents the VasaStorageContainer
    /// </summary>
    public interface VasaStorageContainer : StorageObject
    {
        /// <summary>
        /// Gets the provider that manages a given container of storage volumes bases on storage policy assigned
        /// </summary>
        VasaProvider[] Provider { get; }

        /// <summary>
        /// Gets volume-to-array relationship information for all storage volumes contained within the set.
        /// </summary>
        VasaStorageArray[] StorageArray { get; }

        /// <summary>
        /// Gets maximum volume size
        /// </summary>
        long MaxVvolSizeInMB { get; }
    }
}
