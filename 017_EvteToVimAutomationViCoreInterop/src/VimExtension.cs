namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public interface VimExtension
    {
        /// <summary>
        /// Version string of the extension as registered.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// One entry for each server that exposes the extension.
        /// </summary>
        VimExtensionServerInfo[] ServersInfo { get; }
    }

    /// <summary>
    /// A replacement for the EventExtensionServerInfo datatype.
    /// </summary>
    public interface VimExtensionServerInfo
    {
        /// <summary>
        /// List of email addresses for contacting support for this extension.
        /// </summary>
        string[] AdminEmail { get; }
        /// <summary>
        /// Name of the company that developed the extension.
        /// </summary>
        string Company { get; }
        /// <summary>
        /// Longer description of the extension and its use.
        /// </summary>
        DescriptionInterop Description { get; }
        /// <summary>
        /// Some values of this may be: vim, SMS, SMS-TDI, GDA.
        /// </summary>
        string Type { get; }
        /// <summary>
        /// URL to which clients of the extension should connect.
        /// </summary>
        string Url { get; }
        /// <summary>
        /// The SHA1 thumbprint of the SSL certificate used by the extension's HTTPS server.
        /// </summary>
        string ServerThumbprint { get; }
    }
}
