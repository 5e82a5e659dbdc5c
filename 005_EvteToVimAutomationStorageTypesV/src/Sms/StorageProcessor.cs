namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Represents a storage processor.
    /// </summary>
    public interface StorageProcessor
    {
        /// <summary>
        /// Alternative identifier for storage processor.
        /// </summary>
        string[] AlternateIdentifier { get; }

        /// <summary>
        /// The processor Uuid.
        /// </summary>
        string Uuid { get; }
    }
}
