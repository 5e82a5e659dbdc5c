/*
 * Wires the SSO authentication services to a single provider store and exposes them through a
 * process-wide instance. Both services get the same store, so providers cached by a login are
 * found by later lookups through the same instance.
 */
using System.Diagnostics.CodeAnalysis;
using EvteTo.VimAutomation.SsoAuthentication.Impl;
using EvteTo.VimAutomation.SsoAuthentication.Sts;

namespace EvteTo.VimAutomation.SsoAuthentication
{
    public class SsoAuthentication
    {
        private readonly SamlTokenProviderStore _samlTokenProviderStore;
        /// <summary>
        /// Built eagerly with the real STS proxy; internal code can swap it through the internal
        /// setter, and a replacement brings its own empty store, so providers cached by the old
        /// instance are not reachable through it.
        /// </summary>
        private static SsoAuthentication _instance = new SsoAuthentication(new StsBindingProxyImpl());

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="hmm")]
        internal SsoAuthentication(StsBindingProxy stsBindingProxy)
        {
            _samlTokenProviderStore = new SamlTokenProviderStore();

            // With a null proxy only the store is created, and both service properties stay null.
            if (stsBindingProxy != null)
            {
                SsoAuthenticationService = new SsoAuthenticationServiceImpl(_samlTokenProviderStore,
                    stsBindingProxy);
                SamlTokenProviderService = new SamlTokenProviderServiceImpl(_samlTokenProviderStore);
            }
        }

        internal SamlTokenProviderStore SamlTokenProviderStore => _samlTokenProviderStore;

        /// <summary>
        /// Singleton instance of the security token service.
        /// </summary>
        public static SsoAuthentication Instance
        {
            get => _instance;
            internal set => _instance = value;
        }

        [SuppressMessage("Microsoft.Security", "CA1056:UriPropertiesShouldNotBeStrings", Justification="hmmm")]
        public SsoAuthenticationService SsoAuthenticationService { get; private set; }

        public SamlTokenProviderService SamlTokenProviderService { get; private set; }
    }
}
