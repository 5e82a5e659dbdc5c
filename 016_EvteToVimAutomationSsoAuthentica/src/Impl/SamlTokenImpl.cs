/*
 * Holds one issued SAML token together with the user and STS endpoint it belongs to. It can be
 * built from a binding-layer security token, whose raw XML, expiry and key pair are copied across,
 * or directly from parts already at hand. All properties have private setters, so the values are
 * fixed once a constructor finishes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using EvteTo.Binding.Sts;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl
{
    internal class SamlTokenImpl : SamlToken
    {
        public SamlTokenImpl(Uri stsEndpoint, string username, SamlSecurityToken samlSecurityToken)
        {
            StsEndpoint = stsEndpoint;
            Username = username;
            XmlToken = samlSecurityToken.RawToken;
            ExpirationTime = samlSecurityToken.Expires;
            // The binding token's key pair becomes the confirmation certificate, which renewal
            // later presents together with XmlToken.
            ConfirmationCertificate = samlSecurityToken.SigningKeyPair;
        }

        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hhe")]
        internal SamlTokenImpl(XmlElement xmlToken, DateTime? expirationTime, System.Security.Cryptography.X509Certificates.X509Certificate2 confirmationCertificate,
            string username, Uri stsEndpoint)
        {
            XmlToken = xmlToken;
            ExpirationTime = expirationTime;
            ConfirmationCertificate = confirmationCertificate;
            Username = username;
            StsEndpoint = stsEndpoint;
        }

        public string Username { get; private set; }
        public Uri StsEndpoint { get; private set; }
        public XmlElement XmlToken { get; private set; }
        public DateTime? ExpirationTime { get; private set; }
        public System.Security.Cryptography.X509Certificates.X509Certificate2 ConfirmationCertificate { get; private set; }
    }
}
