/*
 * Declares creation of a SAML security context in two ways: from an OAuth2 context against an API
 * URL, or from a username, SecureString password and client certificate against an STS URL. It
 * also declares a callback delegate that receives a connected server.
 */
using System;
using System.Security;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface SecurityTokenService
    {
        VISamlSecurityContextInterop CreateSamlSecurityContext(Uri vCenterApiUrl, OAuth2SecurityContext oAuth2SecurityContext, IServerCertificateValidationHandler certificateValidationCallback);

        VISamlSecurityContextInterop CreateSamlSecurityContext(
            Uri vCenterStsUrl,
            string username,
            SecureString password,
            X509Certificate2 clientCertificate,
            IServerCertificateValidationHandler certificateValidationCallback);
    }

    public delegate void ServerConnectedCallback(VIServerInterop server);
}
