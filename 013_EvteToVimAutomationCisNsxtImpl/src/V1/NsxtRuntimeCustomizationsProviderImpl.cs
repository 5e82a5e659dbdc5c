/*
 * Supplies the NSX-T pieces a client needs: a connection service, a metadata source and a binding
 * type manager. Metadata sources are created once per client and kept, each one a
 * CachingMetadataSource around a CustomNsxtMetadataSource bound to this provider's server URL.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.Service;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    internal class NsxtRuntimeCustomizationsProviderImpl : CisClientCustomizationsProviderImpl
    {
        private readonly string _serverUrl;

        /// <summary>
        /// Maps each client to its metadata source; entries are added here and never removed.
        /// </summary>
        private readonly Dictionary<CisClientBase, MetadataSource> _metadataSourceForClient = new Dictionary<CisClientBase, MetadataSource>();

        internal NsxtRuntimeCustomizationsProviderImpl(string serverUrl)
        {
            _serverUrl = serverUrl;
        }

        protected override MetadataSource GetMetadataSource(CisClientBase client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            // The check and the insert happen under the lock, so concurrent first calls for one
            // client create only one source.
            lock (_metadataSourceForClient)
            {
                if (!_metadataSourceForClient.ContainsKey(client))
                {
                    _metadataSourceForClient.Add(client, CreateMetadataSource(client));
                }
            }

            return _metadataSourceForClient[client];
        }

        private MetadataSource CreateMetadataSource(CisClientBase client)
        {
            return new CachingMetadataSource(new CustomNsxtMetadataSource(_serverUrl, client as NsxtClient));
        }

        public override CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client)
        {
            // Each call creates a new connection service, but all of them for one client share the
            // cached metadata source. CustomNsxtMetadataSource expects this exact type when it
            // asks for the metadata HTTP client.
            return new NsxtConnectionServiceImpl(client, GetMetadataSource(client));
        }

        public override BindingTypeManager GetBindingTypeManager(CisClientBase client)
        {
            // The string names the package of binding types passed to BindingTypeManagerImpl.
            return new BindingTypeManagerImpl(client, "evteto.vimautomation.nsx.types.bindings");
        }
    }
}
