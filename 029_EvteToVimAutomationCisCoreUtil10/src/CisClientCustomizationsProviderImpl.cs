/*
 * Supplies the default components that a CIS client requests while it is being built. Subclasses
 * must provide the connection and the metadata source and may override the rest. Each factory
 * method creates a new instance bound to the client passed in, so calling one twice yields two
 * separate components.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Util10
{
   public abstract class CisClientCustomizationsProviderImpl : CisClientCustomizationsProvider
   {
      #region CisClientCustomizationsProvider impl

      protected abstract MetadataSource GetMetadataSource(CisClientBase client);

      public abstract CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client);

      public virtual BindingTypeManager GetBindingTypeManager(CisClientBase client)
      {
         return new BindingTypeManagerImpl(
            client,
            "evteto.vimautomation.cis.core.types.bindings");
      }

      public virtual InvocationHandler GetInvocationHandler(CisClientBase client)
      {
         return new InvocationHandlerImpl(client);
      }

      public virtual ApiMetadataManager GetApiMetadataManager(CisClientBase client)
      {
         // GetMetadataSource and GetHiddenServiceIds are called here, so overriding either changes
         // what the metadata manager receives. The default hidden list is null, not an empty
         // array.
         return new ApiMetadataManagerImpl(
            client,
            GetMetadataSource(client),
            GetHiddenServiceIds());
      }

      public virtual ServerApi GetServerApi(CisClientBase client)
      {
         return new ServerApiImpl(client);
      }

      public virtual string[] GetHiddenServiceIds()
      {
         return null;
      }

      #endregion
   }
}
