/*
 * Chooses where NSX-T API metadata is read from, based on the connected product version and
 * appliance type. Each GetEnumerator call builds a fresh list of sources: a bundled JSON file for
 * 2.2 releases or the manager's CLI metadata endpoint otherwise, plus the policy endpoint for
 * local managers past 2.3 and the global-policy endpoint for global managers past 3.1.0. A single
 * source is enumerated directly, and several are merged through AggregatedMetadataSource. Web
 * sources get their HTTP client from the client's connection service whenever they ask for one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using evteto.vapi.metadata.metamodel;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    internal class CustomNsxtMetadataSource : Core.Interop.V1.Service.MetadataSource
    {
        private readonly NsxtClient _client;
        private readonly string _serverUrl;
        public CustomNsxtMetadataSource(string serverUrl, NsxtClient client)
        {
            _serverUrl = serverUrl;
            _client = client;
        }

        public System.Collections.Generic.IEnumerator<ComponentInfo> GetEnumerator()
        {
            // The lambda runs each time a web source asks for a client, so the connection service
            // is read at that moment and not when the list is built. A connection service of any
            // other type throws ApplicationException.
            Func<HttpClient> metadataHttpClientProvider = () =>
            {
                var connectionService = _client.Components.ConnectionBase as NsxtConnectionServiceImpl;
                if (connectionService is null)
                {
                    throw new ApplicationException("The Customizations provider for NSXT was not initialized correctly. The ConnectionService is not of type NsxtConnectionServiceImpl.");
                }

                return connectionService.MetadataHttpClient;
            };

            List<Core.Interop.V1.Service.MetadataSource> availableMetadataSources = new List<Core.Interop.V1.Service.MetadataSource>();

            //Add local metadata for 2.2.
            if (_client.NsxtVersion.ProductVersion.StartsWith("2.2."))
            {
                // The path is Resources/metadata.json under the directory of the executing
                // assembly.
                var localMetadataSource = new LocalJsonMetadataSource(new string[] { Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Resources", "metadata.json") });
                availableMetadataSources.Add(localMetadataSource);
            }
            else
            {
                // UriBuilder keeps the scheme, host and port of _serverUrl and replaces its whole
                // path.
                var metadataSource = new WebMetadataSource(new UriBuilder(_serverUrl) { Path = "/api/v1/spec/cli/cli-metadata" }.ToString(), metadataHttpClientProvider, true);
                availableMetadataSources.Add(metadataSource);
            }

            //Add NSX-T Policy metadata source for Manager in NSX-T versions above 2.3.
            if (!_client.NsxtVersion.ProductVersion.StartsWith("2.2.") && !_client.NsxtVersion.ProductVersion.StartsWith("2.3.") && _client.NsxtApplianceType == NsxtApplianceType.LOCAL_MANAGER)
            {
                var policyMetadataSource = new WebMetadataSource(new UriBuilder(_serverUrl) { Path = "/policy/api/v1/spec/cli/nsx-policy-cli-metadata" }.ToString(), metadataHttpClientProvider, true);
                availableMetadataSources.Add(policyMetadataSource);
            }

            //Add NSX-T Global Policy metadata source for Global Manager in NSX-T versions above 3.1.0.
            if (_client.NsxtApplianceType == NsxtApplianceType.GLOBAL_MANAGER && !_client.NsxtVersion.ProductVersion.StartsWith("3.0.") && !_client.NsxtVersion.ProductVersion.StartsWith("3.1.0."))
            {
                var globalPolicyMetadataSource = new WebMetadataSource(new UriBuilder(_serverUrl) { Path = "/global-manager/api/v1/spec/cli/nsx-global-policy-cli-metadata" }.ToString(), metadataHttpClientProvider, true);
                availableMetadataSources.Add(globalPolicyMetadataSource);
            }

            Core.Interop.V1.Service.MetadataSource metadataSourceToUse;
            // At least one source is always present, because the first if/else adds one in either
            // branch. For example, a local manager on 3.2 gets the CLI and policy endpoints, which
            // are aggregated, while a global manager on 3.1.0 gets only the CLI endpoint, which is
            // used directly.
            if (availableMetadataSources.Count == 1)
            {
                metadataSourceToUse = availableMetadataSources.First();
            }
            else
            {
                metadataSourceToUse = new AggregatedMetadataSource(availableMetadataSources);
            }

            return metadataSourceToUse.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
