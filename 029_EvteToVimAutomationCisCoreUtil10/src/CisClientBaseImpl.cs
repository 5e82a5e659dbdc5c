/*
 * Builds the base of a CIS client. The constructor asks a customizations provider for five service
 * components, passing the client itself to each provider method, and stores the results in a
 * registry that rejects nulls. The client's Uid is not stored anywhere; it is read live from the
 * connection component in that registry, so it always matches the connection id that component
 * reports. RefCount is a plain counter that the client manager raises when a connection is added
 * or renewed and lowers on disconnect, logging out when it reaches zero.
 */
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using System;

namespace EvteTo.VimAutomation.Cis.Core.Util10
{
   public abstract class CisClientBaseImpl :
      CisClientBase
   {
      /// <summary>
      /// Implements CisCoreService
      /// </summary>
      protected CisCoreServiceImpl CisCoreService { get; set; }

      /// <summary>
      /// CisCoreService is assigned before the provider calls, so a provider method that reads
      /// CoreService from the client passed to it finds it set. Components is still null during
      /// those calls. The provider methods run in argument order: server API, metadata manager,
      /// invocation handler, binding types, connection.
      /// </summary>
      public CisClientBaseImpl(CisClientCustomizationsProvider clientCustomizationsProvider)
      {

         if (clientCustomizationsProvider == null)
         {
            throw new ArgumentNullException("clientCustomizationsProvider");
         }
         this.CisCoreService = new CisCoreServiceImpl(this);
         this.Components = new CisClientComponentsRegistryImpl(
            clientCustomizationsProvider.GetServerApi(this),
            clientCustomizationsProvider.GetApiMetadataManager(this),
            clientCustomizationsProvider.GetInvocationHandler(this),
            clientCustomizationsProvider.GetBindingTypeManager(this),
            clientCustomizationsProvider.GetConnectionServiceBase(this));
      }

      public Interop.V1.Service.CisCoreService CoreService
      {
         get { return CisCoreService; }
      }

      public CisClientComponentsRegistry Components { get; protected set; }

      /// <summary>
      /// Read on every access rather than cached, so it follows the connection component. It fails
      /// if read while the constructor's provider calls are still running, because Components is
      /// unset then.
      /// </summary>
      public string Uid
      {
         get
         {
            return Components.ConnectionBase.ConnectionId;
         }
      }

      public int RefCount { get; set; }

   }

   public class CisClientComponentsRegistryImpl : CisClientComponentsRegistry
   {
      #region Properties 

      public Interop.V1.Service.BindingTypeManager BindingTypeManager { get; internal set; }

      public Interop.V1.Service.InvocationHandler InvocationHandler { get; internal set; }

      public Interop.V1.Service.ApiMetadataManager MetadataManager { get; internal set; }

      public Interop.V1.Service.ServerApi ServerApi { get; internal set; }

      public Interop.V1.Service.CisConnectionServiceBase ConnectionBase { get; internal set; }

      #endregion

      #region Constructors 

      /// <summary>
      /// Every argument is checked before any is stored, so a failed check leaves no partly filled
      /// registry. When several arguments are null, the check order decides which parameter name
      /// the exception reports.
      /// </summary>
      public CisClientComponentsRegistryImpl(Interop.V1.Service.ServerApi serverApi,
            Interop.V1.Service.ApiMetadataManager apiMetadataManager,
            Interop.V1.Service.InvocationHandler invocationHandler,
            Interop.V1.Service.BindingTypeManager bindingTypeManager,
            Interop.V1.Service.CisConnectionServiceBase connection)
      {
         if (serverApi == null) throw new ArgumentNullException("serverApi");
         if (apiMetadataManager == null) throw new ArgumentNullException("apiMetadataManager");
         if (invocationHandler == null) throw new ArgumentNullException("invocationHandler");
         if (bindingTypeManager == null) throw new ArgumentNullException("bindingTypeManager");
         if (connection == null) throw new ArgumentNullException("connection");

         this.ServerApi = serverApi;
         this.MetadataManager = apiMetadataManager;
         this.InvocationHandler = invocationHandler;
         this.BindingTypeManager = bindingTypeManager;
         this.ConnectionBase = connection;
      }

      #endregion
   }
}
