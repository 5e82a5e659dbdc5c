/*
 * Internal boundary between the authentication service and the token service client. Each member
 * returns a SamlToken obtained from username and password with or without a given confirmation
 * certificate, from SSPI, from an existing SAML token with its certificate, or, for Renew, from a
 * token previously returned here. Every call passes through the certificate-error flag and the
 * validation callback.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EvteTo.VimAutomation.SsoAuthentication.Sts
{
    internal interface StsBindingProxy
    {
        SamlToken Login(Uri ssoEndpoint, string username, SecureString password, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler);

        SamlToken LoginSspi(Uri ssoEndpoint, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler);

        SamlToken Login(Uri ssoEndpoint, string username, SecureString password,
            X509Certificate2 confirmationCertificate,
            bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler);

        SamlToken Renew(SamlToken token, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler);

        SamlToken Login(Uri ssoEndpoint, XmlElement stsSamlTokenXml, X509Certificate2 confirmationCertificate,
            bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler);
    }
}
