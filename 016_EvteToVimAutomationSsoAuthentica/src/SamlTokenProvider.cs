using System;

namespace EvteTo.VimAutomation.SsoAuthentication
{
    /// <summary>
    /// Provides access to a SamlToken together with its user and SSO endpoint.
    /// </summary>
    public interface SamlTokenProvider
    {
        /// <summary>
        /// Gets the current SamlToken.
        /// </summary>
        SamlToken GetSamlToken();


        /// <summary>
        /// Together with SsoEndpoint, this identifies the provider in the store.
        /// </summary>
        string Username { get; }
        Uri SsoEndpoint { get; }
    }
}
