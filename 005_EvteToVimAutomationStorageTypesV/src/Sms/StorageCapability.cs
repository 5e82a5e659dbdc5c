namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Represents a storage capability.
    /// </summary>
    public interface StorageCapability
    {
        /// <summary>
        /// Capability name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Capability Uuid
        /// </summary>
        string Uuid { get; }

        /// <summary>
        /// Capability description
        /// </summary>
        string Description { get; }
    }
}
