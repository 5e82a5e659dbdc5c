/*
 * Turns login and renewal requests into calls on the binding-layer security token service and
 * converts the resulting binding tokens into SamlToken values. Every call creates a fresh service
 * client for the target endpoint, so no connection state is kept between requests. The password
 * overload without a certificate generates a self-signed one and routes through the certificate
 * overload, which performs the argument checks; renewal reuses the endpoint, XML, certificate and
 * username stored on the token being renewed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.Binding.Sts;
using EvteTo.VimAutomation.SsoAuthentication.Sts;
using EvteTo.VimAutomation.Sdk.Util10.Cryptography;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl
{
    internal partial class StsBindingProxyImpl : StsBindingProxy
    {
        /// <summary>
        /// Logins to the specified SSO using a custom self-signed certificate.
        /// </summary>
        /// <param name="ssoEndpoint">The SSO endpoint.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <returns>A SAML security token.</returns>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hhoh")]
        public SamlToken Login(Uri ssoEndpoint, string username, SecureString password, bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler)
        {
            // The certificate is created from the username and passed on as the holder-of-key
            // confirmation certificate, so the caller needs no key material of its own.
            X509Certificate2 cert = CertificateUtil
                                    .CreateSelfsignedCertificateInMemoryStore(username);

            return Login(ssoEndpoint, username, password, cert, ignoreCertificateErrors, certificateValidationHandler);
        }

        /// <summary>
        /// Logins by username/password and a confirmation certificate.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="confirmationCertificate">The confirmation certificate.</param>
        /// <returns>A holder-of-key SAML security token.</returns>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="urqoi")]
        public SamlToken Login(Uri ssoEndpoint, string username, SecureString password, X509Certificate2 confirmationCertificate, bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            if (username == null)
            {
                throw new ArgumentNullException(nameof(username));
            }

            if (password == null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            if (confirmationCertificate == null)
            {
                throw new ArgumentNullException(nameof(confirmationCertificate));
            }

            // A new client per call carries the caller's certificate validation settings for this
            // endpoint only.
            EvtetoSecruityTokenService sts = new EvtetoSecruityTokenService(ssoEndpoint, ignoreCertificateErrors, certificateValidationHandler, true);
            // Issues a holder-of-key token for these credentials bound to confirmationCertificate;
            // the result's ConfirmationCertificate is then taken from the returned token's key
            // pair.
            SamlSecurityToken securityToken = sts.IssueHolderOfKeyTokenByUserCredential(username, password, confirmationCertificate);

            return ToSamlToken(securityToken, ssoEndpoint, username);
        }

        public SamlToken Renew(SamlToken token, bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler)
        {
            if (token == null)
            {
                throw new ArgumentNullException(nameof(token));
            }

            // Only the token itself is checked; its endpoint, XML and certificate are used as
            // stored, and the renewed token keeps the original username.
            EvtetoSecruityTokenService sts = new EvtetoSecruityTokenService(token.StsEndpoint, ignoreCertificateErrors, certificateValidationHandler, true);
            SamlSecurityToken securityToken = sts.RenewHolderOfKeyToken(token.XmlToken, token.ConfirmationCertificate);

            return ToSamlToken(securityToken, token.StsEndpoint, token.Username);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="jsc")]
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        private SamlToken ToSamlToken(SamlSecurityToken bindingToken, Uri stsEndpoint, string username)
        {
            // The username is the one passed in, not one read from the binding token.
            return new SamlTokenImpl(stsEndpoint, username, bindingToken);
        }
    }
}
