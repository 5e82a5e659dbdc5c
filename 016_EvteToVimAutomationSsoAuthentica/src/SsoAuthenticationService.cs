using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EvteTo.VimAutomation.SsoAuthentication
{
    /// <summary>
    /// Provides methods for authentication against vCenter SSO.
    /// </summary>
    public interface SsoAuthenticationService
    {
        /// <summary>
        /// Authenticates using SSPI via JPC to vCenter SSO and request SAML token.
        /// </summary>
        SamlTokenProvider AuthenticateBySspi(Uri ssoEndpoint, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler);

        /// <summary>
        /// Authenticates by username and password.
        /// </summary>
        SamlTokenProvider Authenticate(Uri ssoEndpoint, string username, SecureString password,
            bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler);

        /// <summary>
        /// Authenticates by username, password and client certificate.
        /// </summary>
        SamlTokenProvider Authenticate(Uri ssoEndpoint, string username, SecureString password,
            X509Certificate2 clientCertificate, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler);

        /// <summary>
        /// Authenticates by SAML token.
        /// </summary>
        SamlTokenProvider Authenticate(Uri ssoEndpoint, XmlElement rawToken, X509Certificate2 confirmationCertificate,
            bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler);
    }
}
