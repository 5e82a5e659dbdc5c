/*
 * Builds the connection service, metadata source and binding type manager an SDDC network client
 * needs from an existing VMC client. The metadata source is created on first request and then
 * shared by all later calls, whatever client is passed.
 */
using System;
using System.Net.Http;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.SddcNetwork;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
    public class VmcSddcNetworkClientCustomizationsProvider : CisClientCustomizationsProviderImpl
    {
        private readonly VmcCisClientImpl vmcCisClient;
        private readonly string _apiBaseUrl;
        private readonly string _apiMetadataUrl;
        private MetadataSource _metadataSource;

        public VmcSddcNetworkClientCustomizationsProvider(VmcCisClientImpl vmcCisClient, string apiBaseUrl, string apiMetadataUrl)
        {
            this.vmcCisClient = vmcCisClient;
            _apiBaseUrl = apiBaseUrl;
            _apiMetadataUrl = apiMetadataUrl;
        }

        public override CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client)
        {
            // The VMC client's connection service must be a VmcConnectionServiceImpl, or the cast
            // throws InvalidCastException.
            return new VmcSddcNetworkConnectionService(client, (VmcConnectionServiceImpl)(object)vmcCisClient.ConnectionService, GetMetadataSource(client), _apiBaseUrl);
        }

        protected override MetadataSource GetMetadataSource(CisClientBase client)
        {
            // client is only checked here; the source is built from fields, not from client.
            if (client == null)
                throw new ArgumentNullException("client");

            if (_metadataSource == null)
            {
                // The HttpClient is read through a delegate, so it comes from the connection base
                // when the web source invokes it, not when this line runs.
                _metadataSource = new CachingMetadataSource(new WebMetadataSource(_apiMetadataUrl, () => ((VmcConnectionServiceImpl)vmcCisClient.Components.ConnectionBase).HttpClient, true));
            }

            return _metadataSource;
        }

        public override BindingTypeManager GetBindingTypeManager(CisClientBase client)
        {
            return new BindingTypeManagerImpl(client, "evteto.vimautomation.vmc.types.bindings");
        }
    }
}
