namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Specifies what arrays are related to a volume hosted by this vendor provider. 
    /// It must be populated for volumes that are supported by PSPs.
    /// </summary>
    public interface RelatedStorageArray
    {
        /// <summary>
        /// Defines if the array is active for the volume. Default: False
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// Identifier for the storage array. This id should be the same as in the StorageArray
        /// property of the VasaStorageContainer class.
        /// </summary>
        string ArrayId { get; }

        /// <summary>
        /// Defines if volume supports I/O through this array. Default: False
        /// </summary>
        bool Manageable { get; }

        /// <summary>
        /// Integer indicating the priority of volume for the array. The lower number has a higher priority.
        /// </summary>
        int Priority { get; }
    }
}
