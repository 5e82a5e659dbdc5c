/*
 * Manages connections to the cloud service and the per-SDDC network clients derived from them.
 * VmcClientManagerImpl is a lazily created singleton; ConnectVmcServer builds an https service
 * URI, creates a VmcCisClient, logs it in with an OAuth2 security context and registers it through
 * UpdateClient, which in turn calls CreateCisServer to wrap it. VmcCisClientImpl keeps a two-level
 * cache of network clients keyed by lower-cased org id and SDDC id. A new network client gets its
 * API URL from a caller template or from the SDDC's resource configuration, and a metadata URL
 * derived from it, and its metadata update is started before it is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security;
using System.Text;
using EvteTo.VimAutomation.Cis.Core.Impl.V1;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Impl.V1.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
    /// <summary>
    /// Adds no members; it differs from the base only in the customizations provider it is built
    /// with.
    /// </summary>
    internal class VmcSddcNetworkClientImpl : CisClientBaseImpl, VmcSddcNetworkClient
    {
        public VmcSddcNetworkClientImpl(VmcSddcNetworkClientCustomizationsProvider clientCustomizationsProvider) 
            : base(clientCustomizationsProvider)
        {
        }
    }

    public class VmcCisClientImpl : CisClientBaseImpl, VmcCisClient
    {
        /// <summary>
        /// Outer key is the lower-cased org id, inner key the lower-cased SDDC id; entries are only
        /// added, never removed.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, VmcSddcNetworkClient>> _sddcNetworkClients = new Dictionary<string, Dictionary<string, VmcSddcNetworkClient>>();

        public VmcCisClientImpl(CisClientCustomizationsProvider clientCustomizationsProvider) : base(clientCustomizationsProvider)
        {
        }

        public VmcConnectionService ConnectionService => (VmcConnectionService)Components.ConnectionBase;

        public VmcSddcNetworkClient GetSddcNetworkClient(string orgId, string sddcId, string apiBaseUrl = null, string apiMetadataUrl = null)
        {
            // Ids are lower-cased before use, so "Org1" and "org1" share one cached client; null
            // ids throw.
            orgId = orgId?.ToLowerInvariant() ?? throw new ArgumentNullException(nameof(orgId));
            sddcId = sddcId?.ToLowerInvariant() ?? throw new ArgumentNullException(nameof(sddcId));

            if (!_sddcNetworkClients.ContainsKey(orgId))
            {
                _sddcNetworkClients.Add(orgId, new Dictionary<string, VmcSddcNetworkClient>());
            }

            // The URL arguments only matter on the first call for a given org and SDDC; later
            // calls return the cached client even if different URLs are passed.
            if (!_sddcNetworkClients[orgId].ContainsKey(sddcId))
            {
                var apiUrl = BuildSddcNetworkApiUrl(orgId, sddcId, apiBaseUrl);
                var metadataUrl = BuildSddcNetworkMetadataUrl(apiMetadataUrl, apiUrl);
                
                var sddcNetworkClient = new VmcSddcNetworkClientImpl(
                    new VmcSddcNetworkClientCustomizationsProvider(this, apiUrl, metadataUrl));
                // initialize the metadata upfront since we need to create the json-rpc payload later.
                sddcNetworkClient.Components.MetadataManager.StartMetadataUpdate();
                _sddcNetworkClients[orgId].Add(sddcId, sddcNetworkClient);
            }

            return _sddcNetworkClients[orgId][sddcId];

        }

        /// <summary>
        /// With a template, the template is lower-cased so the placeholders match in any case, then
        /// the service URI, org id and SDDC id are substituted. Without one, the URL comes from the
        /// SDDC record's resource_config.
        /// </summary>
        private string BuildSddcNetworkApiUrl(string orgId, string sddcId, string apiBaseUrl)
        {
            if (apiBaseUrl != null)
            {
                var apiBasePlaceHolder = "{VmcSddcNetworkApiBaseUrl}";
                var orgIdPlaceHolder = "{OrgId}";
                var sddcIdPlaceHolder = "{SddcId}";

                // Lower-casing happens before substitution, so ConnectionService.ServiceUri keeps
                // its own case while any literal text in the template becomes lower case.
                apiBaseUrl = apiBaseUrl.ToLowerInvariant();
                apiBasePlaceHolder = apiBasePlaceHolder.ToLowerInvariant();
                orgIdPlaceHolder = orgIdPlaceHolder.ToLowerInvariant();
                sddcIdPlaceHolder = sddcIdPlaceHolder.ToLowerInvariant();

                var sb = new StringBuilder(apiBaseUrl);
                sb.Replace(apiBasePlaceHolder, ConnectionService.ServiceUri);
                sb.Replace(orgIdPlaceHolder, orgId);
                sb.Replace(sddcIdPlaceHolder, sddcId);

                apiBaseUrl = sb.ToString();
            }
            else
            {
                // Fetches the SDDC through the generic CIS service "get" method with (orgId,
                // sddcId); any missing step along the chain leaves apiBaseUrl null, which is
                // reported below.
                var cisService = CoreService.GetCisService("com.evteto.vmc.orgs.sddcs").FirstOrDefault();
                var psObject = cisService?.Methods["get"].Invoke(new object[] {orgId, sddcId}) as PSObject;
                var resourceConfig = psObject?.Properties["resource_config"].Value as PSObject;

                apiBaseUrl = resourceConfig?.Properties["nsx_api_public_endpoint_url"].Value as string;
                if (String.IsNullOrEmpty(apiBaseUrl))
                {
                    throw new ApplicationException(Resources.Strings.VmcClientManagerImpl_BuildSddcNetworkApiUrl_NoNSXTAPIAddress);
                }

                apiBaseUrl = apiBaseUrl.TrimEnd('/');
            }

            return apiBaseUrl;
        }

        private static string BuildSddcNetworkMetadataUrl(string apiMetadataUrl, string sddcNetworkApiUrl)
        {
            var metadataUrlTemplate = "{VmcSddcNetworkApiUrl}";
            // By default the metadata URL is the API URL followed by
            // "/rest/com/evteto/vapi/metadata.json". The template is lower-cased before the API
            // URL is substituted in, so the API URL keeps its own case.
            var url = (apiMetadataUrl ?? metadataUrlTemplate + "/rest/com/evteto/vapi/metadata.json")
                    .ToLowerInvariant();
            metadataUrlTemplate = metadataUrlTemplate.ToLowerInvariant();
            return url.Replace(metadataUrlTemplate, sddcNetworkApiUrl);
        }
    }

    internal class VmcClientManagerImpl : CisClientManagerBaseImpl, VmcClientManager
    {
        /// <summary>
        /// Created on first access to Instance and kept for the process lifetime.
        /// </summary>
        private static VmcClientManagerImpl _instance;
        private static readonly object _lockObject = new object();
        public const string DEFAULT_VMC_SERVERS = "DefaultVmcServers";

        internal static VmcClientManagerImpl Instance
        {
            get
            {
                // The lock ensures concurrent first accesses create only one instance.
                lock (_lockObject)
                {
                    if (_instance == null)
                    {
                        _instance = new VmcClientManagerImpl();
                    }
                }

                return _instance;
            }
        }

        // Constructor made private to prevent creating instances directly
        private VmcClientManagerImpl()
        {
        }

        public string GetDefaultVmcServers()
        {
            return DEFAULT_VMC_SERVERS;
        }

        /// <summary>
        /// Exchanges the refresh token for a CSP security context, then logs in and registers the
        /// client; a CSP failure is rethrown as a critical CisException that carries the original
        /// as inner exception.
        /// </summary>
        public VmcServerInterop ConnectVmcServer(string server, int port, SecureString refreshToken,
            string authenticationUrl, string apiMetadataUrl, IServerCertificateValidationHandler remoteCertificateValidationHandler)
        {
            var serviceUri = BuildServiceUri(server, port);
            var client = new VmcCisClientImpl(new VmcRuntimeCustomizationsProviderImpl(apiMetadataUrl));
            OAuth2SecurityContext cspSecurityContext = null;

            try
            {
                cspSecurityContext = VmcConnectionServiceImpl.CreateCspApiTokenSecurityContextByLegacyUri(authenticationUrl, refreshToken, remoteCertificateValidationHandler);
            }
            catch (CspException cspEx)
            {
                throw new CisException(
                    "ConnectSingleServer_CspException",
                    cspEx.ErrorCategory,
                    cspEx.Message,
                    VimExceptionSeverity.Critical,
                    null,
                    cspEx,
                    null,
                    null);
            }

            // Login happens before UpdateClient, so only a client that logged in without throwing
            // is registered.
            client.ConnectionService.Login(serviceUri, port, cspSecurityContext, remoteCertificateValidationHandler);

            return (VmcServerInterop)UpdateClient(server, client);
        }

        /// <summary>
        /// Same flow as the refresh-token overload, but with a security context the caller has
        /// already built, so no CSP exception wrapping is done here.
        /// </summary>
        public VmcServerInterop ConnectVmcServer(string server, int port, string apiMetadataUrl, OAuth2SecurityContext cspSecurityContext,
            IServerCertificateValidationHandler certificateValidationCallback)
        {
            var serviceUri = BuildServiceUri(server, port);
            var client = new VmcCisClientImpl(new VmcRuntimeCustomizationsProviderImpl(apiMetadataUrl));

            client.ConnectionService.Login(serviceUri, port, cspSecurityContext, certificateValidationCallback);

            return (VmcServerInterop)UpdateClient(server, client);
        }

        public VmcCisClient GetVmcClientByConnectionId(string connectionId)
        {
            // Returns null when the connection id is unknown or belongs to a client that is not a
            // VmcCisClient.
            return GetBaseClientByConnectionId(connectionId) as VmcCisClient;
        }

        protected override CisServerInterop CreateCisServer(string server, CisClientBase client)
        {
            // The cast assumes every client registered through this manager is a VmcCisClient, as
            // both ConnectVmcServer overloads create.
            var vmcCisClient = (VmcCisClient)client;

            return new VmcServerImpl(server, vmcCisClient);
        }

        private string BuildServiceUri(string server, int port)
        {
            // Every port, including custom TLS ports, builds an https URI.
            var uriBuilder = new UriBuilder("https", server, port);
            return uriBuilder.Uri.ToString();
        }

        [Obsolete("This metod is moved to VmcCisClientImpl")]
        public VmcSddcNetworkClient GetSddcNetworkClient(VmcCisClient vmcCisClient, string orgId, string sddcId, string apiBaseUrl = null, string apiMetadataUrl = null)
        {
            // Delegates to the client's own cache, so both entry points share the same network
            // clients.
            return vmcCisClient.GetSddcNetworkClient(orgId, sddcId, apiBaseUrl, apiMetadataUrl);
        }
    }
}
