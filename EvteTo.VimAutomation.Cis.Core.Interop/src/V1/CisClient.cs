/*
 * Contracts for connecting to CIS (vAPI) servers, plus the factory that loads their
 * implementation. A client manager opens connections through the ConnectCisServer overloads, keeps
 * the resulting clients in its lists, looks them up by connection id and disconnects them. Each
 * client exposes its core service, its connection id and a reference count. It reaches its
 * binding, invocation, metadata, server-API and connection components through a registry that a
 * customizations provider fills. CisServiceFactory loads the core component service implementation
 * by assembly and type name on first use.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.Xml;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Cis.Core.Interop.V1
{
   /// <summary>
   /// A CIS object known to the core service by its uid and name.
   /// </summary>
   public interface CisObjectInterop : VIObjectCoreInterop, NamedObjectInterop
   {
   }

   /// <summary>
   /// Joins the public CisServer view with the uid and name that every CIS object carries.
   /// </summary>
   public interface CisServerInterop : CisServer, CisObjectInterop
   {
   }

   /// <summary>
   /// The components that make up one client of a vAPI server.
   /// </summary>
   public interface CisClientComponentsRegistry
   {
      BindingTypeManager BindingTypeManager { get; }

      InvocationHandler InvocationHandler { get; }

      ApiMetadataManager MetadataManager { get; }

      ServerApi ServerApi { get; }

      CisConnectionServiceBase ConnectionBase { get; }
   }

   /// <summary>
   /// Supplies the components of a client; runtime and test stacks differ only in what it supplies.
   /// </summary>
   public interface CisClientCustomizationsProvider
   {
      /// <summary>
      /// Each Get method receives the client being assembled, so a component can be built around
      /// that client.
      /// </summary>
      ServerApi GetServerApi(CisClientBase client);

      ApiMetadataManager GetApiMetadataManager(CisClientBase client);

      InvocationHandler GetInvocationHandler(CisClientBase client);

      BindingTypeManager GetBindingTypeManager(CisClientBase client);

      CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client);
   }

   /// <summary>
   /// Shared by CIS and NSX-T clients. NsxtClient extends this interface with its own connection
   /// service, while CisClient adds CisConnectionService.
   /// </summary>
   public interface CisClientBase
   {
      CisCoreService CoreService { get; }

      CisClientComponentsRegistry Components { get; }

      /// <summary>
      /// The connection id.
      /// </summary>
      string Uid { get; }

      /// <summary>
      /// Settable here, while CisServer exposes its RefCount read-only.
      /// </summary>
      int RefCount { get; set; }
   }

   public interface CisClient : CisClientBase
   {
      CisConnectionService ConnectionService { get; }
   }

   public interface CisClientManagerBase
   {
      /// <summary>
      /// Typed as CisClientBase, so it can hold clients such as NsxtClient that ClientList, typed
      /// as CisClient, cannot.
      /// </summary>
      List<CisClientBase> BaseClientList { get; }

      List<CisClient> ClientList { get; }

      CisClientBase GetBaseClientByConnectionId(string connectionId);

      CisClient GetClientByConnectionId(string connectionId);

      void DisconnectCisServer(CisServerInterop server, bool force);
   }

   public interface CisClientManager : CisClientManagerBase
   {
      /// <summary>
      /// The overloads differ only in credentials: a user and password, an existing session id, a
      /// raw SSO token with its private key, or a SAML security context with either a server and
      /// port or a full vAPI service URL.
      /// </summary>
      CisServerInterop ConnectCisServer(string server, int port, string username, SecureString password, IServerCertificateValidationHandler certificateValidationCallback);

      CisServerInterop ConnectCisServer(string server, int port, string sessionId, IServerCertificateValidationHandler certificateValidationCallback);

      CisServerInterop ConnectCisServer(Uri vapiServiceUrl, XmlElement rawSsoToken, AsymmetricAlgorithm privateKey, IServerCertificateValidationHandler certificateValidationCallback);

      CisServerInterop ConnectCisServer(string server, int port, SamlSecurityContext securityContext, IServerCertificateValidationHandler certificateValidationCallback);

      CisServerInterop ConnectCisServer(Uri vapiServiceUrl, SamlSecurityContext securityContext, IServerCertificateValidationHandler certificateValidationCallback);
   }

   public interface CisCoreComponentServiceInterop : ComponentServiceInterop
   {
      CisClientManager ClientManager { get; }
   }

   /// <summary>
   /// Creates the CIS core service from the implementation assembly, as CoreServiceFactory does for
   /// the core service.
   /// </summary>
   public static class CisServiceFactory
   {
      private const string ImplAssemblyName = "EvteTo.VimAutomation.Cis.Core.Impl";
      /// <summary>
      /// Full name of the implementation type. It must implement CisCoreComponentServiceInterop, or
      /// the cast below throws InvalidCastException.
      /// </summary>
      private const string CisCoreServiceImplType = "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.CisCoreComponentServiceImpl";

      /// <summary>
      /// Runs once, on first access to the type. GetType with throwOnError true throws when the
      /// type is missing, and CreateInstance with nonPublic true also accepts a non-public
      /// constructor. Any failure here surfaces as a TypeInitializationException on this and every
      /// later access.
      /// </summary>
      public static CisCoreComponentServiceInterop CisCoreService { get; } = (CisCoreComponentServiceInterop)Activator.CreateInstance(
         AssemblyHelper.GetAssembly(ImplAssemblyName).GetType(CisCoreServiceImplType, true), true);
   }
}
