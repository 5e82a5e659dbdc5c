namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Represents a storage port.
    /// </summary>
    public interface StoragePort
    {
        /// <summary>
        /// Alternative port name.
        /// </summary>
        string[] AlternateName { get; }

        /// <summary>
        /// Port type.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// The port Uuid.
        /// </summary>
        string Uuid { get; }
    }
}
