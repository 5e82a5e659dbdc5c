/*
 * Wraps a single SAML token with the endpoint and username it was stored under; GetSamlToken
 * returns that same token on each call, since nothing here replaces it.
 */
using System;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl.SamlTokenProviders
{
    internal class RenewableSamlTokenProvider : SamlTokenProvider
    {
        private readonly SamlToken _samlToken;

        internal RenewableSamlTokenProvider(SamlToken samlToken, Uri ssoEndpoint, string username)
        {
            _samlToken = samlToken;
            SsoEndpoint = ssoEndpoint;
            Username = username;
        }

        public SamlToken GetSamlToken()
        {
            return _samlToken;
        }

        public string Username { get; private set; }
        public Uri SsoEndpoint { get; private set; }
    }
}
