using System;

namespace EvteTo.VimAutomation.SsoAuthentication
{
    /// <summary>
    /// Provides access to stored SamlTokenProvider instances.
    /// </summary>
    public interface SamlTokenProviderService
    {
        /// <summary>
        /// Gets a SamlTokenProvider instance from the global store.
        /// </summary>
        SamlTokenProvider GetSamlTokenProvider(Uri ssoEndpoint, string username);
    }
}
