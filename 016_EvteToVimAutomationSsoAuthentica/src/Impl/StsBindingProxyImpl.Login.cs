using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using EvteTo.Binding.Sts;
using EvteTo.Util.Sspi;
using EvteTo.VimAutomation.Sdk.Util10.Cryptography;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl
{
    internal partial class StsBindingProxyImpl
    {
        private const string SamlAssertionNamespace = "urn:oasis:names:tc:SAML:2.0:assertion";

        /// <summary>
        /// Logins to the specified SSO with the Windows credentials of the current user (SSPI) and a
        /// custom self-signed certificate.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        public SamlToken LoginSspi(Uri ssoEndpoint, bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            X509Certificate2 cert = CertificateUtil.CreateSelfsignedCertificateInMemoryStore(Environment.UserName);

            EvtetoSecruityTokenService sts = new EvtetoSecruityTokenService(ssoEndpoint, ignoreCertificateErrors, certificateValidationHandler, true);
            SamlSecurityToken securityToken = sts.IssueHolderOfKeyTokenBySspi(cert, new NegotiateSspiInitiator("host/" + ssoEndpoint.Host));

            return ToSamlToken(securityToken, ssoEndpoint, GetUsername(securityToken.RawToken));
        }

        /// <summary>
        /// Logins by a holder-of-key SAML token and its confirmation certificate: the STS renews the
        /// token, which proves that it is valid and that the caller holds its key.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        public SamlToken Login(Uri ssoEndpoint, XmlElement stsSamlTokenXml, X509Certificate2 confirmationCertificate, bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler)
        {
            EvtetoSecruityTokenService sts = new EvtetoSecruityTokenService(ssoEndpoint, ignoreCertificateErrors, certificateValidationHandler, true);
            SamlSecurityToken securityToken = sts.RenewHolderOfKeyToken(stsSamlTokenXml, confirmationCertificate);

            return ToSamlToken(securityToken, ssoEndpoint, GetUsername(securityToken.RawToken));
        }

        /// <summary>
        /// Reads the subject name of a SAML assertion.
        /// </summary>
        private static string GetUsername(XmlElement xmlToken)
        {
            return xmlToken.GetElementsByTagName("NameID", SamlAssertionNamespace).Item(0)?.InnerText;
        }

        /// <summary>
        /// SSPI initiator on the platform's Negotiate (Kerberos/NTLM) package, with the current user's credentials.
        /// </summary>
        private class NegotiateSspiInitiator : SspiInitiator
        {
            private readonly NegotiateAuthentication _negotiate;

            public NegotiateSspiInitiator(string targetName)
            {
                _negotiate = new NegotiateAuthentication(new NegotiateAuthenticationClientOptions
                {
                    Credential = CredentialCache.DefaultNetworkCredentials,
                    TargetName = targetName,
                });
            }

            public void InitializeSecurityContext(byte[] serverToken, out byte[] clientToken, out bool isDone)
            {
                clientToken = _negotiate.GetOutgoingBlob(serverToken, out NegotiateAuthenticationStatusCode status);
                if (status != NegotiateAuthenticationStatusCode.Completed && status != NegotiateAuthenticationStatusCode.ContinueNeeded)
                {
                    throw new AuthenticationException(status.ToString());
                }
                isDone = status == NegotiateAuthenticationStatusCode.Completed;
            }
        }
    }
}
