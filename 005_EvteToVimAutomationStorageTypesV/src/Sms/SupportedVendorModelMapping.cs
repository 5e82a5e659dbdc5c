namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Mapping ModelId and VendorId
    /// </summary>
    public interface SupportedVendorModelMapping
    {
        /// <summary>
        /// ModelId
        /// </summary>
        string ModelId { get; }

        /// <summary>
        /// Vendor name
        /// </summary>
        string VendorId { get; }
    }
}
