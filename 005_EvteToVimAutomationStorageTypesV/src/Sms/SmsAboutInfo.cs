namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Represents the summary of the SMS provider.
    /// </summary>
    public interface SmsAboutInfo
    {
        /// <summary>
        /// The name of the SMS service
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The fullName of the SMS service
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// Id of the SMS service
        /// </summary>
        string InstanceUuid { get; }

        /// <summary>
        /// The vendor provider API version
        /// </summary>
        string ApiVersion { get; }

        /// <summary>
        /// The SMS API version
        /// </summary>
        string VasaApiVersion { get; }

        /// <summary>
        /// The vendor name
        /// </summary>
        string Vendor { get; }
    }
}
