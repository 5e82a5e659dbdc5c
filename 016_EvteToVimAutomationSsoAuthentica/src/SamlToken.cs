using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EvteTo.VimAutomation.SsoAuthentication
{
    /// <summary>
    /// Stores the main elements of the LoginResponse - SamlToken, Username, ExpirationTime.
    /// </summary>
    public interface SamlToken
    {
        /// <summary>
        /// The username that store keys and lookups are built from.
        /// </summary>
        string Username { get; }

        Uri StsEndpoint { get; }

        XmlElement XmlToken { get; }

        DateTime? ExpirationTime { get; }

        /// <summary>
        /// Holds the key that proves possession of a holder-of-key token and is needed to renew it.
        /// </summary>
        X509Certificate2 ConfirmationCertificate { get; }
    }
}
