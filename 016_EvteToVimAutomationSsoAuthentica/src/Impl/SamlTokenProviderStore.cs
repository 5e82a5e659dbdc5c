using System;
using System.Collections.Concurrent;

namespace EvteTo.VimAutomation.SsoAuthentication.Impl
{
    internal class SamlTokenProviderStore
    {
        /// <summary>
        /// Internal store for cached SamlTokenProvider instances.
        /// </summary>
        private readonly ConcurrentDictionary<string, SamlTokenProvider> _samlTokenProviders =
            new ConcurrentDictionary<string, SamlTokenProvider>();

        private static string GetKey(Uri ssoEndpoint, string username)
        {
            return $"{username}-{ssoEndpoint}";
        }

        public SamlTokenProvider AddOrUpdate(Uri ssoEndpoint, string username, SamlTokenProvider samlTokenProvider)
        {
            // The indexer replaces any provider already stored under this key, so the latest
            // sign-in for a user and endpoint wins.
            _samlTokenProviders[GetKey(ssoEndpoint, username)] = samlTokenProvider;
            return samlTokenProvider;
        }

        /// <summary>
        /// Gets the cached SamlTokenProvider instance matching the specified criteria.
        /// </summary>
        /// <param name="ssoEndpoint">The SSO endpoint of the cached SamlTokenProvider.</param>
        /// <param name="username">The SSO user of the cached SamlTokenProvider.</param>
        /// <returns>The cached SamlTokenProvider instance matching the specified criteria or null if not found.</returns>
        public SamlTokenProvider GetTokenProvider(Uri ssoEndpoint, string username)
        {
            SamlTokenProvider tokenProvider;
            // A missing key leaves tokenProvider at its default, null.
            _samlTokenProviders.TryGetValue(GetKey(ssoEndpoint, username), out tokenProvider);
            return tokenProvider;
        }
    }
}
