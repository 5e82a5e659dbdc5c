/*
 * Performs SSO authentication and caches the outcome. Each public method checks its arguments,
 * asks the STS binding proxy for a SAML token using one kind of credential, then wraps the token
 * in a provider and writes it to the store it shares with the provider lookup service. The store
 * key is built from the endpoint and the token's username, so a later lookup by that pair returns
 * the provider from the most recent successful login. If the proxy throws, nothing is stored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using EvteTo.VimAutomation.SsoAuthentication.Impl.SamlTokenProviders;
using EvteTo.VimAutomation.SsoAuthentication.Sts;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl
{
    internal class SsoAuthenticationServiceImpl : SsoAuthenticationService
    {
        /// <summary>
        /// Same store instance that the lookup service reads, which is how providers created here
        /// become visible to it.
        /// </summary>
        private readonly SamlTokenProviderStore _samlTokenProviderStore;
        private readonly StsBindingProxy _stsBindingProxy;

        internal SsoAuthenticationServiceImpl(SamlTokenProviderStore samlTokenProviderStore, StsBindingProxy stsBindingProxy)
        {
            if (samlTokenProviderStore == null)
            {
                throw new ArgumentNullException(nameof(samlTokenProviderStore));
            }

            if (stsBindingProxy == null)
            {
                throw new ArgumentNullException(nameof(stsBindingProxy));
            }

            _samlTokenProviderStore = samlTokenProviderStore;
            _stsBindingProxy = stsBindingProxy;
        }

        /// <summary>
        /// Keys the provider by the username carried in the returned token rather than a
        /// caller-supplied name, which is the only name available for SSPI and raw-token logins.
        /// AddOrUpdate replaces any earlier provider for the same user and endpoint, so a second
        /// password login for the same account overwrites the first.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        private SamlTokenProvider CreateAndStoreSamlTokenProvider(Uri ssoEndpoint, SamlToken stsSamlToken)
        {
            SamlTokenProvider tokenProvider =
                new RenewableSamlTokenProvider(stsSamlToken, ssoEndpoint, stsSamlToken.Username);

            return _samlTokenProviderStore.AddOrUpdate(ssoEndpoint, stsSamlToken.Username, tokenProvider);
        }

        /// <summary>
        /// Authenticates using SSPI via JPC to vCenter SSO and request SAML token.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        public SamlTokenProvider AuthenticateBySspi(Uri ssoEndpoint, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            // No username is supplied, so the key used for storing comes solely from the token's
            // Username.
            SamlToken stsSamlToken = _stsBindingProxy.LoginSspi(ssoEndpoint, ignoreCertificateErrors,
                certificateValidationHandler);

            return CreateAndStoreSamlTokenProvider(ssoEndpoint, stsSamlToken);
        }

        /// <summary>
        /// Authenticates by username.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="urqoi")]
        public SamlTokenProvider Authenticate(Uri ssoEndpoint, string username, SecureString password,
            bool ignoreCertificateErrors, Action<X509Certificate2> certificateValidationHandler)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            // Username and password are not checked here; StsBindingProxyImpl generates a
            // confirmation certificate and then rejects a null username or password.
            SamlToken stsSamlToken = _stsBindingProxy.Login(ssoEndpoint, username, password, ignoreCertificateErrors,
                certificateValidationHandler);

            return CreateAndStoreSamlTokenProvider(ssoEndpoint, stsSamlToken);
        }

        /// <summary>
        /// Authenticates by username and client certificate.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        public SamlTokenProvider Authenticate(Uri ssoEndpoint, string username, SecureString password,
            X509Certificate2 clientCertificate, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            // The client certificate is passed as the confirmation certificate, so the token is
            // tied to the caller's key instead of a generated one.
            SamlToken stsSamlToken = _stsBindingProxy.Login(ssoEndpoint, username, password, clientCertificate,
                ignoreCertificateErrors, certificateValidationHandler);

            return CreateAndStoreSamlTokenProvider(ssoEndpoint, stsSamlToken);
        }

        /// <summary>
        /// Authenticates by SAML token.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmm")]
        public SamlTokenProvider Authenticate(Uri ssoEndpoint, XmlElement rawToken,
            X509Certificate2 confirmationCertificate, bool ignoreCertificateErrors,
            Action<X509Certificate2> certificateValidationHandler)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            // A null token XML or certificate is rejected before the proxy is contacted at all.
            if (rawToken == null)
            {
                throw new ArgumentNullException(nameof(rawToken));
            }

            if (confirmationCertificate == null)
            {
                throw new ArgumentNullException(nameof(confirmationCertificate));
            }

            SamlToken stsSamlToken = _stsBindingProxy.Login(ssoEndpoint, rawToken, confirmationCertificate,
                ignoreCertificateErrors, certificateValidationHandler);

            return CreateAndStoreSamlTokenProvider(ssoEndpoint, stsSamlToken);
        }
    }
}
