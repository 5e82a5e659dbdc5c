/*
 * Supplies the VMC-specific customizations for a CIS client: its metadata source, its connection
 * service and its binding type manager. GetConnectionServiceBase builds the metadata source first
 * and then hands it to a new VmcConnectionServiceImpl. Metadata is drawn from the URL given at
 * construction, followed by two JSON files shipped in a Resources folder next to the assembly.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;

using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.Service;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
   internal class VmcRuntimeCustomizationsProviderImpl : CisClientCustomizationsProviderImpl
   {
      private readonly string _apiMetadataUrl;

      public VmcRuntimeCustomizationsProviderImpl(string apiMetadataUrl)
      {
         _apiMetadataUrl = apiMetadataUrl;
      }

      protected override MetadataSource GetMetadataSource(CisClientBase client)
      {
         if (client == null)
         {
            throw new ArgumentNullException("client");
         }

         // When this is reached from GetConnectionServiceBase, the VmcConnectionServiceImpl has
         // not been built yet. The HttpClient is therefore looked up through this delegate at the
         // moment it is needed, and the type check runs only at that point.
         Func<HttpClient> getHttpClient = () =>
         {
            VmcConnectionServiceImpl cnxSvc = client.Components.ConnectionBase as VmcConnectionServiceImpl;
            if (cnxSvc == null)
            {
               throw new ApplicationException("The Customizations provider for VMC was not initialized correctly. The ConnectionService is not of type VmcConnectionServiceImpl.");
            }

            return cnxSvc.HttpClient; // The customizations provider must use the same HttpClient instance as the ConnectionService.
         };

         bool metadataSourceFallbackToServiceInfo = true;
         WebMetadataSource webMetadataSource = 
            new WebMetadataSource(_apiMetadataUrl, getHttpClient, metadataSourceFallbackToServiceInfo);

         // Resources is resolved next to the executing assembly's file, not the working directory,
         // so both JSON files must be deployed beside the DLL.
         string localMetadataPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources");

         MetadataSource autoscalerLocalMetadataSource = 
            new LocalJsonMetadataSource(Path.Combine(localMetadataPath, "autoscalerMetadata.json"));

         MetadataSource draasLocalMetadataSource =
           new LocalJsonMetadataSource(Path.Combine(localMetadataPath, "draasMetadata.json"));

         // The web source is listed first, then the autoscaler file, then the DRaaS file, all
         // combined into a single aggregated source.
         return new AggregatedMetadataSource(new MetadataSource[] { webMetadataSource, autoscalerLocalMetadataSource, draasLocalMetadataSource });
      }

      public override CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client)
      {
         return new VmcConnectionServiceImpl(client, GetMetadataSource(client));
      }

      public override BindingTypeManager GetBindingTypeManager(CisClientBase client)
      {
         // Binding types are resolved under this fixed namespace string.
         return new BindingTypeManagerImpl(client, "evteto.vimautomation.vmc.types.bindings");
      }
   }
}
