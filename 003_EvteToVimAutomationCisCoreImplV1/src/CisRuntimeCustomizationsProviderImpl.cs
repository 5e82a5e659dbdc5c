using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   /// <summary>
   /// Implementation of the CIS client customization provider, for runtime purposes (not testing).
   /// This customization provider provides customizations for main functionality: log in, metadata,
   /// invocation and the rest of runtime client components.
   /// </summary>
   internal class CisRuntimeCustomizationsProviderImpl : CisClientCustomizationsProviderImpl
   {
      protected override MetadataSource GetMetadataSource(CisClientBase client)
      {
         // Metadata is read from the connected server itself rather than from a local source.
         return new CisServerMetadataSource(client);
      }

      public override CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client)
      {
         // Each client gets its own connection service instance, so session state is never shared
         // between clients.
         return new CisConnectionServiceImpl(client);
      }
   }
}
