/*
 * Read-only front over the shared provider store: it returns the provider cached by an earlier
 * authentication for an endpoint and user, or null when none was stored.
 */
using System;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl
{
    internal class SamlTokenProviderServiceImpl : SamlTokenProviderService
    {
        private readonly SamlTokenProviderStore _samlTokenProviderStore;

        internal SamlTokenProviderServiceImpl(SamlTokenProviderStore samlTokenProviderStore)
        {
            if (samlTokenProviderStore == null)
            {
                throw new ArgumentNullException(nameof(samlTokenProviderStore));
            }
            _samlTokenProviderStore = samlTokenProviderStore;
        }

        /// <summary>
        /// Gets a SamlTokenProvider instance from the global store.
        /// </summary>
        public SamlTokenProvider GetSamlTokenProvider(Uri ssoEndpoint, string username)
        {
            if (ssoEndpoint == null)
            {
                throw new ArgumentNullException(nameof(ssoEndpoint));
            }

            // Username is not checked; a lookup only matches an entry stored under the username
            // carried in the issued token.
            return _samlTokenProviderStore.GetTokenProvider(ssoEndpoint, username);
        }
    }
}
