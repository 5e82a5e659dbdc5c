// Members of the interop interfaces that nothing in the program calls: each throws NotSupportedException.
using EvteTo.Binding.OpenApi.Client;
using EvteTo.Bindings.vSphere.Api;
using EvteTo.Http.Handlers;
using evteto.vapi.bindings;
using EvteTo.Vcf.Sso.Types;
using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Network;
using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Interop.V1.PermissionManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Interop.V1.VM;
using EvteTo.VimAutomation.ViCore.Interop.V1.Vpc;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Vpc;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net.Http;
using System.Reflection;
using System.Security;
using System.Xml;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Implements ViCoreServiceInterop with public virtual members only. Each member fills its
   /// interface slot implicitly, so a derived class changes what interface callers get by
   /// overriding it; hiding a member with new would leave interface calls on the body here. Every
   /// body throws before reading its arguments, so null or out-of-range input raises
   /// NotSupportedException rather than an argument exception.
   /// </summary>
   public abstract class ViCoreServiceBase : ViCoreServiceInterop
   {
      /// <summary>
      /// The getter throws, so any read fails, including reads by code that walks every property of
      /// an object, such as formatters or serializers.
      /// </summary>
      public virtual ClientManager ClientManager { get => throw new NotSupportedException(); }
      /// <summary>
      /// Reading fails in the same way; a derived service has to override the getter before callers
      /// can get the token service.
      /// </summary>
      public virtual SecurityTokenService SecurityTokenService { get => throw new NotSupportedException(); }
      /// <summary>
      /// Both accessors throw, so assigning a provider fails just as reading does. An override has
      /// to supply both accessors to make the property usable.
      /// </summary>
      public virtual ViCoreTaskCoreServiceProvider TaskProvider { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
      /// <summary>
      /// Read-only; it throws on every read.
      /// </summary>
      public virtual ViCoreObjectInteropCoreServiceProvider ViCoreObjectInteropCoreServiceProvider { get => throw new NotSupportedException(); }
      /// <summary>
      /// Default and scoped configuration reads are separate slots, so overriding one does not make
      /// the other work.
      /// </summary>
      public virtual PowerCLIConfigurationInterop[] GetDefaultViToolkitConfiguration() => throw new NotSupportedException();
      /// <summary>
      /// Throws for every scope value, including an out-of-range one produced by a cast.
      /// </summary>
      public virtual PowerCLIConfigurationInterop[] GetViToolkitConfiguration(ConfigurationScope scope) => throw new NotSupportedException();
      /// <summary>
      /// The three SetVIToolkitConfiguration overloads are distinct virtual slots, chosen by the
      /// caller's argument list, and overriding one leaves the others throwing. This one takes
      /// pythonPath and its bool companion.
      /// </summary>
      public virtual PowerCLIConfigurationInterop[] SetVIToolkitConfiguration(ProxyPolicy? proxyPolicy, DefaultVIServerMode? defaultViServerMode, bool? participateInCEIP, ProxyPolicy? ceipProxyPolicy, bool? displayDeprecationWarnings, BadCertificateAction? invalidCertificateAction, int? webOperationTimeoutSeconds, ConfigurationScope? scope, string pythonPath, bool pythonPathSpecified) => throw new NotSupportedException();
      /// <summary>
      /// The overload without the Python or browser arguments; it throws whichever of the nullable
      /// options are set.
      /// </summary>
      public virtual PowerCLIConfigurationInterop[] SetVIToolkitConfiguration(ProxyPolicy? proxyPolicy, DefaultVIServerMode? defaultViServerMode, bool? participateInCEIP, ProxyPolicy? ceipProxyPolicy, bool? displayDeprecationWarnings, BadCertificateAction? invalidCertificateAction, int? webOperationTimeoutSeconds, ConfigurationScope? scope) => throw new NotSupportedException();
      /// <summary>
      /// The overload with vmConsoleWindowBrowser and its bool companion. Like the other two, it
      /// throws before reading any option.
      /// </summary>
      public virtual PowerCLIConfigurationInterop[] SetVIToolkitConfiguration(ProxyPolicy? proxyPolicy, DefaultVIServerMode? defaultViServerMode, bool? participateInCEIP, ProxyPolicy? ceipProxyPolicy, bool? displayDeprecationWarnings, BadCertificateAction? invalidCertificateAction, int? webOperationTimeoutSeconds, string vmConsoleWindowBrowser, bool vmConsoleWindowBrowserSpecified, ConfigurationScope? scope) => throw new NotSupportedException();
      /// <summary>
      /// Throws for any assembly, including null.
      /// </summary>
      public virtual PowerCLIVersionInterop GetViToolkitVersion(Assembly snapinAssembly) => throw new NotSupportedException();
      /// <summary>
      /// The generic GetClientService and the Type-based one are separate slots; overriding one
      /// does not route the other through it.
      /// </summary>
      public virtual T GetClientService<T>(VIAutomation client) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every client and type pair, so there is no registry lookup to fall back on.
      /// </summary>
      public virtual object GetClientService(VIAutomation client, Type serviceInteropType) => throw new NotSupportedException();
      /// <summary>
      /// Registration throws, so this base stores no services.
      /// </summary>
      public virtual void RegisterClientService(VIAutomation client, Type serviceInteropType, object service) => throw new NotSupportedException();
      /// <summary>
      /// Unregistering one service throws whether or not it was registered.
      /// </summary>
      public virtual void UnregisterClientService(VIAutomation client, Type serviceInteropType, object service) => throw new NotSupportedException();
      /// <summary>
      /// Removing every service of a client also throws, even for a client that has none.
      /// </summary>
      public virtual void UnregisterAllClientServices(VIAutomation client) => throw new NotSupportedException();
      /// <summary>
      /// The spec lookup throws even when every filter is null.
      /// </summary>
      public virtual List<OSCustomizationSpecInterop> GetOSCustomizationSpec(string[] idList, string[] nameList, OSCustomizationSpecType? osCustomizationSpecType, VIAutomation client) => throw new NotSupportedException();
      /// <summary>
      /// The loose-argument and parameter-object SetCustomizationSpec overloads are separate slots,
      /// and each must be overridden on its own. The password arguments arrive as plain strings and
      /// are not read here.
      /// </summary>
      public virtual OSCustomizationSpecInterop SetCustomizationSpec(string id, string name, OSCustomizationSpecType? type, string adminPassword, int? autoLogonCount, bool? changeSID, bool? deleteAccounts, string description, string[] dnsServer, string[] dnsSuffix, string domain, string domainAdminUsername, string domainAdminPassword, string fullName, string[] guiRunOnce, string namingPrefix, NamingScheme? namingScheme, string orgName, OSType? osType, string productKey, string timeZone, string workgroup, string uid, LicenseMode? licenseMode, int? licenseMaxConnections, VIAutomation client) => throw new NotSupportedException();
      /// <summary>
      /// Throws before looking at the parameters object, so a null object is not reported as null.
      /// </summary>
      public virtual OSCustomizationSpecInterop SetCustomizationSpec(SetCustomizationSpecParameters parameters) => throw new NotSupportedException();
      /// <summary>
      /// global:: spells out the return type so it cannot bind to a same-named type from another
      /// imported Task namespace; the same spelling recurs below. It throws, so no removal task is
      /// created.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop RemoveCustomizationSpec(OSCustomizationSpecInterop spec) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the source spec is read, so nothing is copied.
      /// </summary>
      public virtual OSCustomizationSpecInterop CloneCustomizationSpec(OSCustomizationSpecInterop spec, string name, OSCustomizationSpecType specType, VIAutomation client) => throw new NotSupportedException();
      /// <summary>
      /// Throws even for a spec that has no NIC mappings.
      /// </summary>
      public virtual OSCustomizationNicMapping[] GetOSCustomizationNicMapping(OSCustomizationSpecInterop spec) => throw new NotSupportedException();
      /// <summary>
      /// The loose and parameter-object NewOSCustomizationNicMapping overloads are independent
      /// slots. A null position is never interpreted here.
      /// </summary>
      public virtual OSCustomizationNicMapping NewOSCustomizationNicMapping(OSCustomizationSpecInterop spec, string mac, int? position, OSCustomizationIPMode ipConfiguration, string vcApplicationArgument, string ipAddress, string subnetMask, string defaultGateway, string alternateGateway, string[] dnsServer, string[] wins) => throw new NotSupportedException();
      /// <summary>
      /// The parameter-object form; it throws without inspecting the object.
      /// </summary>
      public virtual OSCustomizationNicMapping NewOSCustomizationNicMapping(NewOSCustomizationNicMappingParameters parameters) => throw new NotSupportedException();
      /// <summary>
      /// The Set overloads follow the same split: the loose form and the parameter-object form
      /// below each throw independently.
      /// </summary>
      public virtual OSCustomizationNicMapping SetOSCustomizationNicMapping(OSCustomizationNicMapping mapping, string networkAdapterMac, int? position, OSCustomizationIPMode? ipConfiguration, string vcApplicationArgument, string ipAddress, string subnetMask, string defaultGateway, string alternateGateway, string[] dnsServer, string[] wins) => throw new NotSupportedException();
      /// <summary>
      /// The parameter-object form of the mapping update.
      /// </summary>
      public virtual OSCustomizationNicMapping SetOSCustomizationNicMapping(SetOSCustomizationNicMappingParameters parameters) => throw new NotSupportedException();
      /// <summary>
      /// Removal throws, so the mapping passed in is left untouched.
      /// </summary>
      public virtual void RemoveOSCustomizationNicMapping(OSCustomizationNicMapping mapping) => throw new NotSupportedException();
      /// <summary>
      /// Unlike SetCustomizationSpec, this takes changeSID and deleteAccounts as non-nullable
      /// bools. Their values make no difference here, since the body throws.
      /// </summary>
      public virtual OSCustomizationSpecInterop NewCustomizationSpec(string adminPassword, int? autoLogonCount, bool changeSID, bool deleteAccounts, string description, string[] dnsServer, string[] dnsSuffix, string domain, string domainAdminUsername, string domainAdminPassword, string fullName, string[] guiRunOnce, string name, string namingPrefix, NamingScheme? namingScheme, string orgName, OSType? osType, string productKey, string timeZone, string workgroup, LicenseMode? licenseMode, int? licenseMaxConnections, OSCustomizationSpecType? type, VIAutomation client) => throw new NotSupportedException();
      /// <summary>
      /// The parameter-object form of NewCustomizationSpec, a slot separate from the loose form
      /// above.
      /// </summary>
      public virtual OSCustomizationSpecInterop NewCustomizationSpec(NewCustomizationSpecParameters parameters) => throw new NotSupportedException();
      /// <summary>
      /// Throws for any combination of the four strings, all null included.
      /// </summary>
      public virtual VIProperty CreateVIProperty(string name, string retrievingType, string declaringType, string value) => throw new NotSupportedException();
      /// <summary>
      /// The two console methods are separate slots; overriding the URL-only one does not make this
      /// one open anything.
      /// </summary>
      public virtual void OpenRemoteConsole(RemoteConsoleVMInterop remoteConsoleVm, bool fullScreen) => throw new NotSupportedException();
      /// <summary>
      /// Throws instead of returning a URL, so callers never get null or an empty string from this
      /// base.
      /// </summary>
      public virtual string OpenRemoteConsoleUrlOnly(RemoteConsoleVMInterop remoteConsoleVm, bool fullScreen) => throw new NotSupportedException();
      /// <summary>
      /// Even reading the service name throws, so logging or display code that prints Name fails on
      /// a derived class that does not override it.
      /// </summary>
      public virtual string Name { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// Implements ClientManager in the same way: public virtual members that each throw, so an
   /// override changes what callers through the interface receive.
   /// </summary>
   public abstract class ClientManagerBase : ClientManager
   {
      /// <summary>
      /// Throws rather than returning an empty list, so a caller cannot read "no clients" from a
      /// count.
      /// </summary>
      public virtual List<VIAutomation> ClientList { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on every read.
      /// </summary>
      public virtual string DefaultVIServerVariableName { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws instead of returning null when no server has connected.
      /// </summary>
      public virtual VIServerInterop LastConnectedServer { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws rather than returning an empty list.
      /// </summary>
      public virtual List<VIServerInterop> ConnectedServerList { get => throw new NotSupportedException(); }
      /// <summary>
      /// Both accessors throw; setting a default server fails before the value is examined.
      /// </summary>
      public virtual VIServer DefaultVIServerValue { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
      /// <summary>
      /// A property separate from DefaultVIServerValue, whose getter and setter both throw.
      /// </summary>
      public virtual VIServer FirstDefaultVIServerValue { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
      /// <summary>
      /// The ConnectViServer overloads differ by how the caller authenticates: user and password,
      /// SAML context, OAuth context, API token, or session id. Each is its own slot and throws
      /// before any connection is attempted.
      /// </summary>
      public virtual List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string user, string password, string sessionId, CredentialPromptCallback credentialPromptCallback, ServerConnectedCallback serverConnectedCallback) => throw new NotSupportedException();
      /// <summary>
      /// The single-server form that takes an existing client; the client is neither used nor
      /// changed.
      /// </summary>
      public virtual VIServerInterop ConnectViServer(string protocol, string server, int port, string sessionId, VIAutomation clientToUse) => throw new NotSupportedException();
      /// <summary>
      /// Adds a certificate validation handler to the password form; the handler is never invoked.
      /// </summary>
      public virtual List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string user, string password, string sessionId, IServerCertificateValidationHandler certificateValidationCallback, CredentialPromptCallback credentialPromptCallback, ServerConnectedCallback serverConnectedCallback) => throw new NotSupportedException();
      /// <summary>
      /// The SAML form; the security context is never read.
      /// </summary>
      public virtual List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string user, string password, string sessionId, SamlSecurityContext samlSecurityContext, IServerCertificateValidationHandler certificateValidationCallback, CredentialPromptCallback credentialPromptCallback, ServerConnectedCallback serverConnectedCallback) => throw new NotSupportedException();
      /// <summary>
      /// The OAuth form, which has no user, password or session arguments.
      /// </summary>
      public virtual List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, VcfOAuthSecurityContext vcfOAuthSecurityContext, IServerCertificateValidationHandler certificateValidationCallback, ServerConnectedCallback serverConnectedCallback) => throw new NotSupportedException();
      /// <summary>
      /// The API-token form; the token is never read.
      /// </summary>
      public virtual List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string apiToken, IServerCertificateValidationHandler certificateValidationCallback, ServerConnectedCallback serverConnectedCallback) => throw new NotSupportedException();
      /// <summary>
      /// The single-server form with a validation handler, a slot separate from the one without.
      /// </summary>
      public virtual VIServerInterop ConnectViServer(string protocol, string server, int port, string sessionId, VIAutomation clientToUse, IServerCertificateValidationHandler certificateValidationCallback) => throw new NotSupportedException();
      /// <summary>
      /// Throws, so no server is disconnected through this base.
      /// </summary>
      public virtual void DisconnectViServer(VIServerInterop server) => throw new NotSupportedException();
      /// <summary>
      /// Lookup by connection id throws for every id.
      /// </summary>
      public virtual VIAutomation GetClientByConnectionId(string connectionId) => throw new NotSupportedException();
      /// <summary>
      /// The Try form throws as well, so it does not return null for an unknown id either.
      /// </summary>
      public virtual VIAutomation TryGetClientByConnectionId(string connectionId) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every address, port and user combination.
      /// </summary>
      public virtual string GetClientConnectionId(string serverAddress, int portNum, string userName) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every version value, NaN included.
      /// </summary>
      public virtual Type GetClientType(float apiVersion) => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning a fallback type.
      /// </summary>
      public virtual Type GetLeastClientType() => throw new NotSupportedException();
      /// <summary>
      /// Throws for every connection id.
      /// </summary>
      public virtual VIServerInterop GetServerByConnectionId(string connectionId) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements ConnectivityService with throwing virtual members. Of these, ViNetClient is the
   /// one the inventory and Mo services read on every query.
   /// </summary>
   public abstract class ConnectivityServiceBase : ConnectivityService
   {
      /// <summary>
      /// Throws on read, so nothing can show the server address unless a derived class overrides
      /// it.
      /// </summary>
      public virtual string ServerAddress { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read; version checks that start from this value cannot run.
      /// </summary>
      public virtual string ApiVersion { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read.
      /// </summary>
      public virtual string BuildVersion { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read.
      /// </summary>
      public virtual string ProductLine { get => throw new NotSupportedException(); }
      /// <summary>
      /// InventoryServiceImpl.Entities and MoServiceImpl.Vim both read this through the client's
      /// Connectivity. With this body every search and every id lookup throws
      /// NotSupportedException, so the connectivity type in use must override it.
      /// </summary>
      public virtual VimClient ViNetClient { get => throw new NotSupportedException(); }
      /// <summary>
      /// global:: keeps UserSession bound to the ViCore interop type. Reading it throws.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.UserSession CurrentUserSession { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws rather than returning false, so a connection check fails outright on a derived
      /// class that keeps this body.
      /// </summary>
      public virtual bool IsConnected { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read.
      /// </summary>
      public virtual string LoggedInUser { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read.
      /// </summary>
      public virtual string SslThumbPrint { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read.
      /// </summary>
      public virtual string InstanceUuid { get => throw new NotSupportedException(); }
      /// <summary>
      /// Throws on read, so no handler is shared.
      /// </summary>
      public virtual HttpMessageInvoker ReusableHttpMessageHandler { get => throw new NotSupportedException(); }
      /// <summary>
      /// The three Login overloads (password, password with validation handler, SAML) are separate
      /// slots; each throws before any network call.
      /// </summary>
      public virtual void Login(string protocol, string server, int port, string username, string password) => throw new NotSupportedException();
      /// <summary>
      /// The handler passed here is never invoked.
      /// </summary>
      public virtual void Login(string protocol, string server, int port, string username, string password, IServerCertificateValidationHandler certificateValidationCallback) => throw new NotSupportedException();
      /// <summary>
      /// The SAML form; the security context is not read.
      /// </summary>
      public virtual void Login(string protocol, string server, int port, SamlSecurityContext securityContext, IServerCertificateValidationHandler certificateValidationCallback) => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning a partial ApiInfo.
      /// </summary>
      public virtual ApiInfo GetApiInfo() => throw new NotSupportedException();
      /// <summary>
      /// The three IsApiVersionSupported overloads are separate slots; overriding the one-argument
      /// form does not make the others delegate to it.
      /// </summary>
      public virtual bool IsApiVersionSupported(int majorVersion) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every major and minor pair.
      /// </summary>
      public virtual bool IsApiVersionSupported(int majorVersion, int minorVersion) => throw new NotSupportedException();
      /// <summary>
      /// Throws even when the optional parts are null.
      /// </summary>
      public virtual bool IsApiVersionSupported(int majorVersion, int? minorVersion, int? revision) => throw new NotSupportedException();
      /// <summary>
      /// The IsApiVersion overloads are split the same way as IsApiVersionSupported, each needing
      /// its own override.
      /// </summary>
      public virtual bool IsApiVersion(int majorVersion) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every major and minor pair.
      /// </summary>
      public virtual bool IsApiVersion(int majorVersion, int minorVersion) => throw new NotSupportedException();
      /// <summary>
      /// Throws even when the optional parts are null.
      /// </summary>
      public virtual bool IsApiVersion(int majorVersion, int? minorVersion, int? revision) => throw new NotSupportedException();
      /// <summary>
      /// Throws NotSupportedException rather than a version error, so callers cannot tell an
      /// unsupported API from an unsupported member by exception type.
      /// </summary>
      public virtual void TryValidateApiVersionSupported(int majorVersion, int minorVersion) => throw new NotSupportedException();
      /// <summary>
      /// The four-argument form; parameterName is never used in a message.
      /// </summary>
      public virtual void TryValidateApiVersionSupported(int majorVersion, int minorVersion, int revision, string parameterName) => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning an ApiInfo.
      /// </summary>
      public virtual ApiInfo GetImplementedApi() => throw new NotSupportedException();
      /// <summary>
      /// Throws before any SSPI exchange.
      /// </summary>
      public virtual void LoginBySspi(string protocol, string serverAddress, int portNum, IServerCertificateValidationHandler certificateValidationCallback) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the session id is read.
      /// </summary>
      public virtual void LoadSession(string protocol, string server, int port, string sessionId, IServerCertificateValidationHandler certificateValidationCallback) => throw new NotSupportedException();
      /// <summary>
      /// The filter predicate is never invoked.
      /// </summary>
      public virtual IEnumerable<VimExtension> FindExtensionsByKeyFilter(Predicate<string> filter) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every key, including null.
      /// </summary>
      public virtual VimExtension GetExtension(string extensionKey) => throw new NotSupportedException();
      /// <summary>
      /// Throws NotSupportedException whether or not a connection exists.
      /// </summary>
      public virtual void TryVerifyIsConnected() => throw new NotSupportedException();
      /// <summary>
      /// Throws, so nothing is disconnected.
      /// </summary>
      public virtual void Disconnect() => throw new NotSupportedException();
      /// <summary>
      /// Throws, so the client is not closed.
      /// </summary>
      public virtual void CloseClient() => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning an empty jagged array.
      /// </summary>
      public virtual string[][] GetLinkedServers() => throw new NotSupportedException();
      /// <summary>
      /// Throws NotSupportedException rather than a connection-type error.
      /// </summary>
      public virtual void TryValidateEsxConnection() => throw new NotSupportedException();
      /// <summary>
      /// Same as the ESX check, for the other connection type.
      /// </summary>
      public virtual void TryValidateVCConnection() => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning null.
      /// </summary>
      public virtual IServerCertificateValidationHandler GetValidationHandlerForCurrentServer() => throw new NotSupportedException();
      /// <summary>
      /// Throws; no token is produced.
      /// </summary>
      public virtual XmlElement GetSamlBearerToken() => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning null.
      /// </summary>
      public virtual object GetInternalVimService50Client() => throw new NotSupportedException();
      /// <summary>
      /// The IService constraint carries over to any override. This body throws for every T.
      /// </summary>
      public virtual T GetCisService<T>() where T : IService => throw new NotSupportedException();
      /// <summary>
      /// Constrained to IApiAccessor; throws before the client is read.
      /// </summary>
      public virtual T CreateApiProxy<T>(VIAutomation2 client) where T : IApiAccessor => throw new NotSupportedException();
      /// <summary>
      /// Throws; no client is created.
      /// </summary>
      public virtual Client GetVApiRestClient() => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements InventoryService with throwing virtual members. InventoryServiceImpl derives from
   /// it and overrides only part of it, so a member it leaves alone throws even when an overridden
   /// sibling answers a close query.
   /// </summary>
   public abstract class InventoryServiceBase : InventoryService
   {
      /// <summary>
      /// Overridden by InventoryServiceImpl to return its own tagging service.
      /// </summary>
      public virtual TaggingService TaggingService { get => throw new NotSupportedException(); }
      /// <summary>
      /// Overridden; the override forwards to the five-argument form with a null type filter.
      /// </summary>
      public virtual List<FolderInterop> GetFolder(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override copies GetFolderStream into a List.
      /// </summary>
      public virtual List<FolderInterop> GetFolder(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, FolderType[] folderTypeFilter) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with a folder-type predicate that TypeOf evaluates for each folder.
      /// </summary>
      public virtual IEnumerable<FolderInterop> GetFolderStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, FolderType[] folderTypeFilter) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to pass the stream above through tag filtering.
      /// </summary>
      public virtual IEnumerable<FolderInterop> GetFolderStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, FolderType[] folderTypeFilter, List<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// The folder-changing members (move, create, remove, rename) are not overridden, so folders
      /// can be found but not changed through InventoryServiceImpl.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop MoveFolder(FolderInterop folder, VIContainerInterop destination, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the parent container is read.
      /// </summary>
      public virtual FolderInterop NewFolder(VIContainerInterop parentContainer, string name) => throw new NotSupportedException();
      /// <summary>
      /// Throws regardless of deleteFromDisk.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop RemoveFolder(FolderInterop folder, bool deleteFromDisk, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the folder keeps its name.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetFolder(FolderInterop folder, string newName, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Not overridden, so the list form throws, while GetResourcePoolStream with the same
      /// arguments is overridden and returns the pools.
      /// </summary>
      public virtual List<ResourcePoolInterop> GetResourcePool(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, VirtualMachineInterop[] vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to exclude vApps and to filter by each pool's own VM list.
      /// </summary>
      public virtual IEnumerable<ResourcePoolInterop> GetResourcePoolStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, VirtualMachineInterop[] vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override applies only the id, name and container filters.
      /// </summary>
      public virtual IEnumerable<NetworkInterop> GetVirtualNetworkStream(string[] id, string[] name, NetworkType[] networkType, List<VIContainerInterop> containers, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Overridden as tag filtering over the five-argument stream.
      /// </summary>
      public virtual IEnumerable<ResourcePoolInterop> GetResourcePoolStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, VirtualMachineInterop[] vmList, List<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// The vApp lookups are not overridden. In InventoryServiceImpl, vApps are also left out of
      /// pool results, and Wrap maps them to null.
      /// </summary>
      public virtual List<VAppInterop> GetVApp(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter combination.
      /// </summary>
      public virtual IEnumerable<VAppInterop> GetVAppStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// The tag form throws before any tag is read.
      /// </summary>
      public virtual IEnumerable<VAppInterop> GetVAppStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, List<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override drops the name and looks up by id.
      /// </summary>
      public virtual VirtualMachineInterop CreateLazyVM(string id, string name) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to call GetMoById with the cache allowed.
      /// </summary>
      public virtual VirtualMachineInterop CreateLazyVM(string id) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with persistent-id and datastore filters.
      /// </summary>
      public virtual List<VirtualMachineInterop> GetVM(string[] id, string[] persistentId, string[] name, List<VIContainerInterop> containers, bool recurse, DatastoreInterop[] datastoreList, List<DistributedSwitchInterop> distributedSwitchList) => throw new NotSupportedException();
      /// <summary>
      /// The six-argument GetVM is a separate slot that the seven-argument override does not cover,
      /// so it throws.
      /// </summary>
      public virtual List<VirtualMachineInterop> GetVM(string[] id, string[] persistentId, string[] name, List<VIContainerInterop> containers, bool recurse, DatastoreInterop[] datastoreList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with id, persistent-id, name and container filters.
      /// </summary>
      public virtual IEnumerable<VirtualMachineInterop> GetVMStream(string[] id, string[] persistentId, string[] name, List<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> containers, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; ids and persistent ids are passed as null.
      /// </summary>
      public virtual IEnumerable<VirtualMachineInterop> GetVMStream(string[] name, List<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> containers, bool recurse, IList<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// The project and VPC form is not overridden and throws.
      /// </summary>
      public virtual IEnumerable<VirtualMachineInterop> GetVMStream(string[] name, IEnumerable<ProjectInterop> projects, IEnumerable<VpcInterop> vpcs) => throw new NotSupportedException();
      /// <summary>
      /// Not overridden, although name filtering is available through the tag-taking GetVMStream.
      /// </summary>
      public virtual IEnumerable<VirtualMachineInterop> GetVMStreamByName(string[] name) => throw new NotSupportedException();
      /// <summary>
      /// The no-argument form is not overridden.
      /// </summary>
      public virtual IEnumerable<VirtualMachineInterop> GetVMStream() => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the name is dropped.
      /// </summary>
      public virtual VMHostInterop CreateLazyVMHost(string id, string name) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to call GetMoById with the cache allowed.
      /// </summary>
      public virtual VMHostInterop CreateLazyVMHost(string id) => throw new NotSupportedException();
      /// <summary>
      /// The eight-argument GetVMHost is not overridden; only the nine-argument one below is.
      /// </summary>
      public virtual List<VMHostInterop> GetVMHost(IList<string> id, IList<string> name, IList<VIContainerInterop> containers, bool recurse, IList<DatastoreInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList, IList<VirtualMachineInterop> vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override casts the lists and calls the stream that takes
      /// StorageResourceInterop.
      /// </summary>
      public virtual List<VMHostInterop> GetVMHost(IList<string> id, IList<string> name, IList<VIContainerInterop> containers, bool recurse, IList<DatastoreInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList, IList<VirtualMachineInterop> vmList, List<DistributedSwitchInterop> distributedSwitchList) => throw new NotSupportedException();
      /// <summary>
      /// The stream taking IList&lt;DatastoreInterop&gt; is not overridden, while the one taking
      /// StorageResourceInterop is. Which overload a call binds to therefore decides whether it
      /// works.
      /// </summary>
      public virtual IEnumerable<VMHostInterop> GetVMHostStream(IList<string> id, IList<string> name, IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> containers, bool recurse, IList<DatastoreInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList, IList<VirtualMachineInterop> vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with datastore, state, pool and VM filters.
      /// </summary>
      public virtual IEnumerable<VMHostInterop> GetVMHostStream(IList<string> id, IList<string> name, IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> containers, bool recurse, IList<StorageResourceInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList, IList<VirtualMachineInterop> vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override passes a null id list.
      /// </summary>
      public virtual IEnumerable<VMHostInterop> GetVMHostStream(IList<string> name, IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> containers, bool recurse, IList<StorageResourceInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList, IList<VirtualMachineInterop> vmList, IList<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// The list form of datacenter lookup is not overridden, while both stream forms are.
      /// </summary>
      public virtual List<DatacenterInterop> GetDatacenter(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, ClusterInterop[] clusterList, VirtualMachineInterop[] vmList, VMHostInterop[] hostList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; every given cluster, VM and host must lie inside the datacenter.
      /// </summary>
      public virtual IEnumerable<DatacenterInterop> GetDatacenterStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, ClusterInterop[] clusterList, VirtualMachineInterop[] vmList, VMHostInterop[] hostList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden as tag filtering over the seven-argument stream.
      /// </summary>
      public virtual IEnumerable<DatacenterInterop> GetDatacenterStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, ClusterInterop[] clusterList, VirtualMachineInterop[] vmList, VMHostInterop[] hostList, IList<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// The datacenter-changing members (move, create, remove, rename) are not overridden.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop MoveDatacenter(DatacenterInterop datacenter, VIContainerInterop destination, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the parent container is read.
      /// </summary>
      public virtual DatacenterInterop NewDatacenter(VIContainerInterop parentContainer, string name) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no task is created.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop RemoveDatacenter(DatacenterInterop datacenter, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the datacenter keeps its name.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetDatacenter(DatacenterInterop datacenter, string newName, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the name is dropped.
      /// </summary>
      public virtual ClusterInterop CreateLazyCluster(string id, string name) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to call GetMoById with the cache allowed.
      /// </summary>
      public virtual ClusterInterop CreateLazyCluster(string id) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override copies the stream below into a List.
      /// </summary>
      public virtual List<ClusterInterop> GetCluster(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, VMHostInterop[] host, VirtualMachineInterop[] vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with host and VM-host filters.
      /// </summary>
      public virtual IEnumerable<ClusterInterop> GetClusterStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, VMHostInterop[] host, VirtualMachineInterop[] vmList) => throw new NotSupportedException();
      /// <summary>
      /// Overridden as tag filtering over the six-argument stream.
      /// </summary>
      public virtual IEnumerable<ClusterInterop> GetClusterStream(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse, VMHostInterop[] host, VirtualMachineInterop[] vmList, IList<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// Template lookups are not overridden.
      /// </summary>
      public virtual List<TemplateInterop> GetTemplate(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every datastore list.
      /// </summary>
      public virtual IEnumerable<TemplateInterop> GetTemplateStream(string[] id, string[] name, List<VIContainerInterop> containers, List<StorageResourceInterop> datastores, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Event reading throws, so the data callback is never invoked.
      /// </summary>
      public virtual List<object> GetEvent(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop entityList, DateTime? startTime, DateTime? finishTime, string username, int? maxSamples, IEnumerable<EventCategory> categoryList, EventDataAvailableCallback dataCallback) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no event is logged.
      /// </summary>
      public virtual void LogUserEvent(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop entity, string message) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the override removes null wrappers.
      /// </summary>
      public virtual List<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> GetInventory(string[] idList, string[] nameList, List<VIContainerInterop> containerList, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// The stream form of GetInventory is not overridden, although the list form is.
      /// </summary>
      public virtual IEnumerable<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> GetInventoryStream(string[] idList, string[] nameList, List<VIContainerInterop> containerList, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// The generic form is not overridden; its class constraint would let an override use as T.
      /// </summary>
      public virtual IEnumerable<T> GetInventory<T>(string[] idList, string[] nameList, List<VIContainerInterop> containerList, bool recurse) where T : class, global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop => throw new NotSupportedException();
      /// <summary>
      /// The single-type form is not overridden.
      /// </summary>
      public virtual IEnumerable<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> GetInventory(Type type, List<VIContainerInterop> containerList, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// The form taking a list of types is not overridden.
      /// </summary>
      public virtual IEnumerable<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> GetInventory(IEnumerable<Type> typeList, List<VIContainerInterop> containerList, bool recurse) => throw new NotSupportedException();
      /// <summary>
      /// Moves are not overridden; both MoveInventory overloads throw.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop MoveInventory(InventoryItemInterop item, VIContainerInterop destination, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// The overload with a destination thumbprint, separate from the one above.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop MoveInventory(InventoryItemInterop item, VIContainerInterop destination, bool isRequestedAsync, string destinationSslThumbprint, bool destinationSslThumbprintSpecified) => throw new NotSupportedException();
      /// <summary>
      /// Throws; nothing is removed.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop RemoveInventory(InventoryItemInterop item, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than building a path from the Parent chain.
      /// </summary>
      public virtual string GetInventoryPath(InventoryItemInterop item) => throw new NotSupportedException();
      /// <summary>
      /// The custom-attribute definition members are not overridden.
      /// </summary>
      public virtual CustomAttributeInterop[] NewAnnotation(string name, CustomAttributeTargetType[] customAttributeTargetType) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the attribute is kept.
      /// </summary>
      public virtual void RemoveAnnotation(CustomAttributeInterop customAttribute) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter.
      /// </summary>
      public virtual IEnumerable<CustomAttributeInterop> GetAnnotation(string[] name, string[] idFilter, CustomAttributeTargetType[] targetType, bool global) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the attribute keeps its name.
      /// </summary>
      public virtual CustomAttributeInterop SetAnnotation(CustomAttributeInterop customAttribute, string name) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to return an empty sequence.
      /// </summary>
      public virtual IEnumerable<AnnotationInterop> GetAnnotationValue(string[] name, Annotatable entity, bool reportErrorIfNotFound) => throw new NotSupportedException();
      /// <summary>
      /// Setting values throws; only reading is overridden.
      /// </summary>
      public virtual IEnumerable<AnnotationInterop> SetAnnotationValue(Annotatable entity, string name, string value) => throw new NotSupportedException();
      /// <summary>
      /// Partial-object retrieval is not overridden.
      /// </summary>
      public virtual IEnumerable<PartialObject> RetrievePartialObjectsOfType(IEnumerable<Type> typeList) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every collection, empty included.
      /// </summary>
      public virtual IEnumerable<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> RetrieveFullDataForPartialObjects(ICollection<PartialObject> partialObjectList) => throw new NotSupportedException();
      /// <summary>
      /// The role, privilege and permission members are not overridden.
      /// </summary>
      public virtual RoleInterop[] GetRole(string[] name, string[] idFilter) => throw new NotSupportedException();
      /// <summary>
      /// The three GetPrivilege overloads (by flags, by group, by role) each throw independently.
      /// </summary>
      public virtual PrivilegeInterop[] GetPrivilege(bool collectGroups, bool collectItems, string[] name, string[] id) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every group.
      /// </summary>
      public virtual PrivilegeInterop[] GetPrivilege(PrivilegeGroupInterop group, string[] name, string[] id) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every role.
      /// </summary>
      public virtual PrivilegeInterop[] GetPrivilege(RoleInterop role, string[] name, string[] id) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no role is created.
      /// </summary>
      public virtual RoleInterop NewRole(string name, IList<PrivilegeInterop> privilegeList) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the role's privileges are unchanged.
      /// </summary>
      public virtual RoleInterop SetRole(RoleInterop role, string name, IList<PrivilegeInterop> addPrivilege, IList<PrivilegeInterop> removePrivilege) => throw new NotSupportedException();
      /// <summary>
      /// Throws regardless of force.
      /// </summary>
      public virtual void RemoveRole(RoleInterop role, bool force) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every entity and principal list.
      /// </summary>
      public virtual List<PermissionInterop> GetPermission(IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop> entity, IEnumerable<VIAccountInterop> principal) => throw new NotSupportedException();
      /// <summary>
      /// The two NewPermission overloads, by account object and by principal name, are separate
      /// slots.
      /// </summary>
      public virtual PermissionInterop NewPermission(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop entity, VIAccountInterop principal, RoleInterop role, bool propagate) => throw new NotSupportedException();
      /// <summary>
      /// Throws regardless of isGroup.
      /// </summary>
      public virtual PermissionInterop NewPermission(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop entity, string principalName, bool isGroup, RoleInterop role, bool propagate) => throw new NotSupportedException();
      /// <summary>
      /// Throws; propagation is unchanged.
      /// </summary>
      public virtual PermissionInterop SetPermission(PermissionInterop permission, RoleInterop role, bool? propagate) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the permission is kept.
      /// </summary>
      public virtual void RemovePermission(PermissionInterop permission) => throw new NotSupportedException();
      /// <summary>
      /// The HA primary-host lookups are not overridden.
      /// </summary>
      public virtual IEnumerable<VMHost> GetHAPrimaryVMHostStream(ClusterInterop[] clusters) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every cluster.
      /// </summary>
      public virtual VMHost[] GetHAPrimaryVMHost(Cluster cluster) => throw new NotSupportedException();
      /// <summary>
      /// Overridden. The inherited class and InventoryItemInterop constraint is what lets the
      /// override use as T and return null.
      /// </summary>
      public virtual T GetNearestParentOfType<T>(InventoryItemInterop sourceItem, string typeName, params string[] additionalTypeNameList) where T : class, InventoryItemInterop => throw new NotSupportedException();
      /// <summary>
      /// The privilege-check and recorder members are not overridden.
      /// </summary>
      public virtual string GetLatestPrivilegeChecks() => throw new NotSupportedException();
      /// <summary>
      /// Throws before the markers or page size are read.
      /// </summary>
      public virtual List<PrivilegeCheckInterop> GetPrivilegeChecks(string startMarker, string endMarker, long PageSize) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no recording starts.
      /// </summary>
      public virtual void StartPrivRecorder() => throw new NotSupportedException();
      /// <summary>
      /// Throws whether or not a recording is running.
      /// </summary>
      public virtual void StopPrivRecorder() => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements StorageService with throwing virtual members. Every datastore, datastore cluster,
   /// LUN, HBA, iSCSI and file-download member throws until a derived class overrides it.
   /// </summary>
   public abstract class StorageServiceBase : StorageService
   {
      /// <summary>
      /// Throws regardless of refresh, so no cached or fresh datastore list is returned.
      /// </summary>
      public virtual DatastoreInterop[] GetDatastore(IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> objectList, IList<string> nameList, string[] idList, bool refresh) => throw new NotSupportedException();
      /// <summary>
      /// The two GetDatastoreStream overloads, with ids or with tags, are separate slots.
      /// </summary>
      public virtual IEnumerable<DatastoreInterop> GetDatastoreStream(IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> objectList, IList<string> nameList, string[] idList, bool refresh) => throw new NotSupportedException();
      /// <summary>
      /// The tag form throws before any tag is read.
      /// </summary>
      public virtual IEnumerable<DatastoreInterop> GetDatastoreStream(IList<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> objectList, IList<string> nameList, bool refresh, IList<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the datastore's name and I/O settings are unchanged.
      /// </summary>
      public virtual DatastoreInterop SetDatastore(DatastoreInterop datastore, string name, bool? storageIOControlEnabled, int? congestionThresholdMillisecond) => throw new NotSupportedException();
      /// <summary>
      /// Throws whether or not async is requested.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetDatastoreMaintenanceMode(DatastoreInterop datastore, bool? maintenanceMode, bool? evacuateAutomatically, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the datastore stays.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop RemoveDatastore(DatastoreInterop datastore, VMHostInterop host) => throw new NotSupportedException();
      /// <summary>
      /// The NFS overloads are split by single host versus host array plus Kerberos and version,
      /// and each throws on its own.
      /// </summary>
      public virtual DatastoreInterop NewNfsDatastore(VMHostInterop host, string name, string nfsHost, string path, bool @readOnly) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every NFS version value, null included.
      /// </summary>
      public virtual DatastoreInterop NewNfsDatastore(VMHostInterop host, string name, string[] nfsHost, string path, bool @readOnly, bool isKerberosAuth, Version nfsVersion) => throw new NotSupportedException();
      /// <summary>
      /// The two VMFS overloads are separate slots; the one without a version does not call the one
      /// with it.
      /// </summary>
      public virtual DatastoreInterop NewVmfsDatastore(VMHostInterop host, string name, string path, int blockSizeMb) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every VMFS version value.
      /// </summary>
      public virtual DatastoreInterop NewVmfsDatastore(VMHostInterop host, string name, string path, int blockSizeMb, Version vmfsVersion) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the container id is read.
      /// </summary>
      public virtual DatastoreInterop NewVvolDatastore(VMHostInterop host, string name, string containerId) => throw new NotSupportedException();
      /// <summary>
      /// Throws; nothing moves.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop MoveDatastore(DatastoreInterop datastore, global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop destination) => throw new NotSupportedException();
      /// <summary>
      /// The GetDatastoreClusterStream overloads take either typed filters, related objects,
      /// related objects plus tags, or ids, and each throws independently.
      /// </summary>
      public virtual IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(string[] idFilter, string[] nameFilter, VIContainer[] containerFilter, global::EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine[] vmFilter, Template[] templateFilter) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every related-object array.
      /// </summary>
      public virtual IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop[] relatedObjectList, string[] nameFilter) => throw new NotSupportedException();
      /// <summary>
      /// The tag form throws before reading tags.
      /// </summary>
      public virtual IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop[] relatedObjectList, string[] nameFilter, IList<TagInterop> tagList) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every id list.
      /// </summary>
      public virtual IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(string[] idList, string[] nameFilter) => throw new NotSupportedException();
      /// <summary>
      /// The array form of the typed-filter lookup, a slot separate from the stream.
      /// </summary>
      public virtual DatastoreClusterInterop[] GetDatastoreCluster(string[] idFilter, string[] nameFilter, VIContainer[] containerFilter, global::EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine[] vmFilter, Template[] templateFilter) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no cluster is created.
      /// </summary>
      public virtual DatastoreClusterInterop NewDatastoreCluster(string name, VIContainer location) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the cluster stays.
      /// </summary>
      public virtual void RemoveDatastoreCluster(DatastoreClusterInterop datastoreCluster) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no threshold or automation setting changes.
      /// </summary>
      public virtual DatastoreClusterInterop SetDatastoreCluster(DatastoreClusterInterop datastoreCluster, string name, int? ioLatencyThresholdMillisecond, bool? ioLoadBalanceEnabled, DrsAutomationLevel? sdrsAutomationLevel, int? spaceUtilizationThresholdPercent) => throw new NotSupportedException();
      /// <summary>
      /// Throws regardless of the refresh and rescan flags, so no rescan happens.
      /// </summary>
      public virtual VMHostStorageInfoInterop GetHostStorage(VMHostInterop host, bool refresh, bool rescanAllHBA, bool rescanVMFS) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every storage system id.
      /// </summary>
      public virtual string GetHostIdByStorageSystemId(string storageSystemId) => throw new NotSupportedException();
      /// <summary>
      /// Throws; software iSCSI is not toggled.
      /// </summary>
      public virtual VMHostStorageInfoInterop SetVMHostStorage(VMHostStorageInfoInterop hostStorageInfo, bool softwareIScsiEnabled) => throw new NotSupportedException();
      /// <summary>
      /// Throws; nothing is formatted.
      /// </summary>
      public virtual VMHostDiskPartition FormatVMHostDiskPartition(string volumeName, VMHostDiskPartitionInterop partition) => throw new NotSupportedException();
      /// <summary>
      /// The three GetScsiLun overloads (by host, by HBA, by datastore) are separate slots.
      /// </summary>
      public virtual ScsiLunInterop[] GetScsiLun(VMHostInterop host, string[] key, string[] canonicalName, string[] lunType) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every HBA.
      /// </summary>
      public virtual ScsiLunInterop[] GetScsiLun(HbaInterop hba, string[] key, string[] canonicalName, string[] lunType) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every datastore.
      /// </summary>
      public virtual ScsiLunInterop[] GetScsiLun(DatastoreInterop datastore, string[] key, string[] canonicalName, string[] lunType) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no LUN setting changes.
      /// </summary>
      public virtual ScsiLunInterop SetScsiLun(ScsiLunInterop scsiLun, ScsiLunMultipathPolicy? multipathPolicy, string preferredPath, int? commandsToSwitchPath, int? blocksToSwitchParh, bool? isLocal, bool? isSsd, bool? isLocatorLedOn, bool? erasePartitions) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every name filter.
      /// </summary>
      public virtual ScsiLunPathInterop[] GetScsiLunPath(ScsiLunInterop scsiLun, string[] name) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the path's state is unchanged.
      /// </summary>
      public virtual ScsiLunPathInterop SetScsiLunPath(ScsiLunPathInterop lunPath, bool? active, bool preferred) => throw new NotSupportedException();
      /// <summary>
      /// Throws regardless of the all flag.
      /// </summary>
      public virtual VMHostDiagnosticPartitionInterop[] GetVmHostDiagnosticPartition(VMHostInterop host, bool all) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the partition's active state is unchanged.
      /// </summary>
      public virtual VMHostDiagnosticPartitionInterop SetVmHostDiagnosticPartition(VMHostDiagnosticPartitionInterop partition, bool active) => throw new NotSupportedException();
      /// <summary>
      /// The GetVMHostHba overloads with and without a host are separate slots.
      /// </summary>
      public virtual HbaInterop[] GetVMHostHba(VMHostInterop host, string[] device, HbaType[] type) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every device and type filter.
      /// </summary>
      public virtual HbaInterop[] GetVMHostHba(string[] device, HbaType[] type) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every name filter.
      /// </summary>
      public virtual IScsiHbaInterop[] GetVMHostIScsiHba(string[] name) => throw new NotSupportedException();
      /// <summary>
      /// Throws before any CHAP value is read, so the passwords are not used.
      /// </summary>
      public virtual IScsiHbaInterop SetVMHostIScsiHba(IScsiHbaInterop iScsiHba, string iScsiName, ChapType? chapType, string chapName, bool isChapNameDefault, string chapPassword, bool? mutualChapEnabled, string mutualChapName, bool isMutualChapNameDefault, string mutualChapPassword) => throw new NotSupportedException();
      /// <summary>
      /// The GetIScsiHbaTarget overloads with and without an HBA are separate slots.
      /// </summary>
      public virtual IScsiHbaTargetInterop[] GetIScsiHbaTarget(IScsiHbaInterop iScsiHba, IScsiHbaTargetType[] targetTypeList, string[] ipEndPointList) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter.
      /// </summary>
      public virtual IScsiHbaTargetInterop[] GetIScsiHbaTarget(IScsiHbaTargetType[] targetTypeList, string[] ipEndPointList) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the target stays.
      /// </summary>
      public virtual void RemoveIScsiHbaTarget(IScsiHbaTargetInterop target) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the address or port is checked.
      /// </summary>
      public virtual IScsiHbaTargetInterop NewIScsiHbaTarget(IScsiHbaInterop iScsiHba, string address, int port, IScsiHbaTargetType type, string iScsiName, ChapType? chapType, string chapName, string chapPassword, bool? mutualChapEnabled, string mutualChapName, string mutualChapPassword, bool? inheritChap, bool? inheritMutualChap) => throw new NotSupportedException();
      /// <summary>
      /// Throws; CHAP settings are unchanged.
      /// </summary>
      public virtual IScsiHbaTargetInterop SetIScsiHbaTarget(IScsiHbaTargetInterop target, ChapType? chapType, string chapName, bool isChapNameDefault, string chapPassword, bool? mutualChapEnabled, string mutualChapName, bool isMutualChapNameDefault, string mutualChapPassword, bool? inheritChap, bool? inheritMutualChap) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every LUN.
      /// </summary>
      public virtual VMHostDiskInterop[] GetVMHostDisk(ScsiLunInterop scsiLun) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every disk.
      /// </summary>
      public virtual VMHostDiskPartitionInterop[] GetVMHostDiskPartition(VMHostDiskInterop vmHostDisk) => throw new NotSupportedException();
      /// <summary>
      /// Throws before any transfer, so neither the progress handler nor the completion handler is
      /// called.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop DownloadFile(string sourcePath, string destinationPath, string sessionSecret, EventHandler<HttpProgressEventArgs> progressChangedHandler, EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> completedEventHandler, IServerCertificateValidationHandler validationHandler) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements MoService with throwing virtual members. MoServiceImpl overrides ten of the
   /// fifteen; GetMoByPath, RemoveViObject, GetViNetEntityView, GetMoPropertyList and EncodeMoName
   /// keep these bodies.
   /// </summary>
   public abstract class MoServiceBase : MoService
   {
      /// <summary>
      /// Overridden by a cast on the untyped lookup; the class constraint carries over to the
      /// override.
      /// </summary>
      public virtual T GetMoById<T>(string id, bool retrieveFromCacheIfAvailable) where T : class, global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop => throw new NotSupportedException();
      /// <summary>
      /// Not overridden; lookup by inventory path throws.
      /// </summary>
      public virtual T GetMoByPath<T>(string path) where T : class, global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop => throw new NotSupportedException();
      /// <summary>
      /// Overridden to look up with the cache allowed.
      /// </summary>
      public virtual T GetSmartLazyMo<T>(string uid) where T : global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop => throw new NotSupportedException();
      /// <summary>
      /// Overridden to allow the cache.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop GetMoById(string id) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with cache check, server read and wrapping.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop GetMoById(string id, bool retrieveFromCacheIfAvailable) => throw new NotSupportedException();
      /// <summary>
      /// Not overridden; throws and creates no task.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop RemoveViObject(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop obj, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Overridden. Here the out parameter is never assigned, which the language permits because
      /// the body always throws.
      /// </summary>
      public virtual bool IsMoExisting(string id, out Exception ex) => throw new NotSupportedException();
      /// <summary>
      /// Overridden; the ViewBase constraint carries over to the override, which casts the raw
      /// view.
      /// </summary>
      public virtual T GetViNetView<T>(string id, string[] propertyList) where T : ViewBase => throw new NotSupportedException();
      /// <summary>
      /// Overridden to read all the views in one GetViews call.
      /// </summary>
      public virtual IList<ViewBase> GetViNetView(IEnumerable<string> idList, string[] propertyList) => throw new NotSupportedException();
      /// <summary>
      /// Not overridden; filtered entity-view reads throw.
      /// </summary>
      public virtual IList<EntityViewBase> GetViNetEntityView(string viewType, string beginEntity, NameValueCollection filter, string[] properties) => throw new NotSupportedException();
      /// <summary>
      /// Overridden with a match on namespace and name.
      /// </summary>
      public virtual Type GetInterfaceType(Type implementationType) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to build the uid from the connection id.
      /// </summary>
      public virtual string MoRefToUid(ManagedObjectReference moRef, string dnKey) => throw new NotSupportedException();
      /// <summary>
      /// Not overridden; property reads by name throw.
      /// </summary>
      public virtual ObjectContent[] GetMoPropertyList(ManagedObjectReference moRef, string typeName, params string[] propertyNameList) => throw new NotSupportedException();
      /// <summary>
      /// Not overridden, so names can be decoded but not encoded through MoServiceImpl.
      /// </summary>
      public virtual string EncodeMoName(string name) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to undo the escapes for "/", "\" and "%".
      /// </summary>
      public virtual string DecodeMoName(string name) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements MoCacheService with throwing virtual members; MoCacheServiceImpl overrides all
   /// four.
   /// </summary>
   public abstract class MoCacheServiceBase : MoCacheService
   {
      /// <summary>
      /// Overridden to empty the dictionary.
      /// </summary>
      public virtual void ClearCache() => throw new NotSupportedException();
      /// <summary>
      /// Overridden; an existing entry for the id is replaced.
      /// </summary>
      public virtual void AddToCache(string id, global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop item) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to return null on a miss.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop GetFromCache(string id) => throw new NotSupportedException();
      /// <summary>
      /// Overridden to remove the entries whose value is an instance of any given type.
      /// </summary>
      public virtual void InvalidateCacheByType(Type[] types) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements TaskService with throwing virtual members; waiting, listing, lookup and stopping
   /// all throw until overridden.
   /// </summary>
   public abstract class TaskServiceBase : TaskService
   {
      /// <summary>
      /// Throws at once, so the progress callback is never called.
      /// </summary>
      public virtual void WaitForTask(global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, ProgressCallback progressCallback) => throw new NotSupportedException();
      /// <summary>
      /// Separate from WaitForTask; overriding one leaves the other throwing.
      /// </summary>
      public virtual void WaitForTaskTerminating(global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, ProgressCallback progressCallback) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every state, null included.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop[] GetTask(TaskState? state) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the uid is read.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop GetTaskById(string uid, CmdletTaskInfoProvider cmdletTaskInfoProvider) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every state and description id.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop GetTaskByDescriptionId(TaskState? taskState, string taskDescriptionId) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the task keeps running.
      /// </summary>
      public virtual void StopTask(global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements ErrorService with throwing virtual members.
   /// </summary>
   public abstract class ErrorServiceBase : ErrorService
   {
      /// <summary>
      /// MoServiceImpl calls this form in GetMoById and IsMoExisting. With this body the call
      /// itself throws NotSupportedException, which escapes in place of the converted ViError, so
      /// the error service in use needs an override.
      /// </summary>
      public virtual ViError ConvertRawServerException(string errorId, Exception ex) => throw new NotSupportedException();
      /// <summary>
      /// The form with an error category is a separate slot; overriding the two-argument one does
      /// not cover it.
      /// </summary>
      public virtual ViError ConvertRawServerException(string errorId, ErrorCategory errorCategory, Exception ex) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every fault and id.
      /// </summary>
      public virtual ViError ConvertInternalVim50FaultException(Exception faultException, string errorId) => throw new NotSupportedException();
      /// <summary>
      /// Throws before any of the message fields are read.
      /// </summary>
      public virtual ViError ConvertMethodFault(object methodFault, string errorId, ErrorCategory errorCategory, string message, object targetObject, string recommendedAction, Exception innerException) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements VirtualDeviceService with throwing virtual members; the CD, floppy, USB, network
   /// adapter, hard disk, passthrough and SCSI controller members all throw until overridden.
   /// </summary>
   public abstract class VirtualDeviceServiceBase : VirtualDeviceService
   {
      /// <summary>
      /// Throws rather than combining parent id and key.
      /// </summary>
      public virtual string GetDeviceId(string parentId, string deviceKey) => throw new NotSupportedException();
      /// <summary>
      /// The two RemoveVirtualDevice overloads, with and without destroyDevice, are separate slots.
      /// </summary>
      public virtual List<global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop> RemoveVirtualDevice(IList<VirtualDeviceInterop> deviceList, bool destroyDevice, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no task list is returned.
      /// </summary>
      public virtual List<global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop> RemoveVirtualDevice(IList<VirtualDeviceInterop> deviceList, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter, so no CD drive is listed.
      /// </summary>
      public virtual IEnumerable<CDDriveInterop> GetVirtualCDDrive(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList, string[] nameFilter, string[] idFilterList) => throw new NotSupportedException();
      /// <summary>
      /// The NewVirtualCDDrive overloads (by ISO path, by content library item) each throw.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualCDDrive(VirtualMachineInterop vm, string isoPath, string remoteDevice, bool startConnected, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the library item is read.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualCDDrive(VirtualMachineInterop vm, ContentLibraryItemInterop contentLibraryIso, bool shouldRunAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the drive's media and connection are unchanged.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetVirtualCDDrive(CDDriveInterop cd, string isoPath, string remoteDevice, bool? startConnected, bool? connected, bool? noMedia, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter.
      /// </summary>
      public virtual IEnumerable<UsbDeviceInterop> GetVirtualUsbDevice(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList, string[] nameFilter, string[] idFilterList) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter.
      /// </summary>
      public virtual IEnumerable<FloppyDriveInterop> GetVirtualFloppyDrive(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList, string[] nameFilter, string[] idFilterList) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no floppy is added.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualFloppyDrive(VirtualMachineInterop vm, string floppyImagePath, string newFloppyImagePath, string remoteDevice, bool startConnected, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the floppy is unchanged.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetVirtualFloppyDrive(FloppyDriveInterop floppy, string floppyImagePath, string remoteDevice, bool? startConnected, bool? connected, bool? noMedia, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter.
      /// </summary>
      public virtual IEnumerable<NetworkAdapterInterop> GetVirtualNetworkAdapter(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList, string[] nameFilter, string[] idFilterList) => throw new NotSupportedException();
      /// <summary>
      /// The five NewVirtualNetworkAdapter overloads differ by switch, port group or subnet, with
      /// or without extension parameters. Each is its own slot.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm, string macAddress, DistributedSwitchInterop virtualSwitch, string networkName, string portKey, bool startConnected, bool wakeOnLan, VirtualNetworkAdapterType type, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// The switch form with extension parameters.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm, string macAddress, DistributedSwitchInterop virtualSwitch, string networkName, string portKey, bool startConnected, bool wakeOnLan, VirtualNetworkAdapterType type, VirtualNetworkAdapterExtensionParametersInterop extensionParameters, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// The port-group form.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm, string macAddress, VirtualPortGroupBaseInterop portgroup, bool startConnected, bool wakeOnLan, VirtualNetworkAdapterType type, bool shouldRunAsync) => throw new NotSupportedException();
      /// <summary>
      /// The port-group form with extension parameters.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm, string macAddress, VirtualPortGroupBaseInterop portgroup, bool startConnected, bool wakeOnLan, VirtualNetworkAdapterType type, VirtualNetworkAdapterExtensionParametersInterop extensionParameters, bool shouldRunAsync) => throw new NotSupportedException();
      /// <summary>
      /// The subnet form; externalIp is never read.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm, string macAddress, Subnet subnet, bool startConnected, bool wakeOnLan, VirtualNetworkAdapterType type, bool autoAssignExternalIp, string externalIp, VirtualNetworkAdapterExtensionParametersInterop extensionParameters, bool shouldRunAsync) => throw new NotSupportedException();
      /// <summary>
      /// The two SetVirtualNetworkAdapter overloads, with and without extension parameters, each
      /// throw.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetVirtualNetworkAdapter(NetworkAdapterInterop nic, string macAddress, DistributedSwitchInterop virtualSwitch, string networkName, string portKey, bool? startConnected, bool? connected, bool? wakeOnLan, VirtualNetworkAdapterType? type, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the adapter is unchanged.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetVirtualNetworkAdapter(NetworkAdapterInterop nic, string macAddress, DistributedSwitchInterop virtualSwitch, string networkName, string portKey, bool? startConnected, bool? connected, bool? wakeOnLan, VirtualNetworkAdapterType? type, VirtualNetworkAdapterExtensionParametersInterop extensionParameters, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// The three AttachNetworkAdapter overloads (standard port group, distributed port group,
      /// subnet) are separate slots.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop AttachNetworkAdapter(VirtualPortGroupInterop virtualPortGroup, NetworkAdapterInterop adapter) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every distributed port group.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop AttachNetworkAdapter(DistributedPortGroupInterop distributedPortGroup, NetworkAdapterInterop adapter) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no external IP is assigned or removed.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop AttachNetworkAdapter(NetworkAdapterInterop adapter, Subnet subnet, bool autoAssignExternalIp, bool unassignExternalIp, string externalIp) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the VM uid is read.
      /// </summary>
      public virtual HardDiskInterop RefreshVirtualHardDisk(string vmUid, HardDiskInterop disk) => throw new NotSupportedException();
      /// <summary>
      /// Throws rather than returning an empty array.
      /// </summary>
      public virtual HardDiskInterop[] VerifyHardDiskOwner(string vmId, IList<HardDiskInterop> diskList) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter combination.
      /// </summary>
      public virtual IEnumerable<HardDiskInterop> GetVirtualHardDisk(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList, string[] idFilterList, IList<DatastoreInterop> datastore, IList<string> datastorePath, IList<DatastoreItemInterop> datastoreItem, IList<DiskType> diskTypeFilterList, string[] nameFilter) => throw new NotSupportedException();
      /// <summary>
      /// The four NewVirtualHardDisk overloads are separate slots; the three that create a disk
      /// differ by storage policy, key provider and sector size.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualHardDisk(VirtualMachineInterop vm, StorageResourceInterop storage, long sizeKB, PersistencePolicy persistence, DiskType diskType, VirtualDiskStorageFormat? storageFormat, string deviceName, ScsiControllerInterop scsiController, bool isRequestedAsync, AdvancedOption[] options) => throw new NotSupportedException();
      /// <summary>
      /// The form with storage policy and key provider.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualHardDisk(VirtualMachineInterop vm, StorageResourceInterop storage, long sizeKB, PersistencePolicy persistence, DiskType diskType, VirtualDiskStorageFormat? storageFormat, string deviceName, ScsiControllerInterop scsiController, StoragePolicyInterop storagePolicy, KeyProviderInterop keyProvider, bool isRequestedAsync, AdvancedOption[] options) => throw new NotSupportedException();
      /// <summary>
      /// The form with sector size.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewVirtualHardDisk(VirtualMachineInterop vm, StorageResourceInterop storage, long sizeKB, PersistencePolicy persistence, DiskType diskType, VirtualDiskStorageFormat? storageFormat, VirtualDiskSectorSize? sectorSize, string deviceName, ScsiControllerInterop scsiController, StoragePolicyInterop storagePolicy, KeyProviderInterop keyProvider, bool isRequestedAsync, AdvancedOption[] options) => throw new NotSupportedException();
      /// <summary>
      /// The form that attaches an existing disk path; it returns HardDiskInterop rather than a
      /// task and throws too.
      /// </summary>
      public virtual HardDiskInterop NewVirtualHardDisk(VirtualMachineInterop vm, string diskPath, PersistencePolicy persistence, ScsiControllerInterop scsiController, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; nothing is attached.
      /// </summary>
      public virtual HardDiskInterop AttachVDisk(VirtualMachineInterop vm, ScsiControllerInterop scsiController, VDisk vDisk) => throw new NotSupportedException();
      /// <summary>
      /// The two SetVirtualHardDisk overloads differ by host credentials. Each throws before any
      /// SecureString is read.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetVirtualHardDisk(HardDiskInterop hardDisk, long? sizeKB, PersistencePolicy? persistence, VirtualMachineInterop helperVM, string partition, string guestUserName, SecureString guestPassword, int toolsWaitSeconds, bool inflate, DatastoreInterop datastore, VirtualDiskStorageFormat? storageFormat, ScsiControllerInterop scsiController, bool zeroOut, bool resizeGuestPartition, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// The form with host credentials.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetVirtualHardDisk(HardDiskInterop hardDisk, long? sizeKB, PersistencePolicy? persistence, VirtualMachineInterop helperVM, string partition, string hostUserName, SecureString hostPassword, string guestUserName, SecureString guestPassword, int toolsWaitSeconds, bool inflate, DatastoreInterop datastore, VirtualDiskStorageFormat? storageFormat, ScsiControllerInterop scsiController, bool zeroOut, bool resizeGuestPartition, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the disk is not encrypted.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop EncryptVirtualHardDisk(HardDiskInterop hardDisk, StoragePolicyInterop storagePolicy, KeyProviderInterop keyProvider, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the disk is not decrypted.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop DecryptVirtualHardDisk(HardDiskInterop hardDisk, bool isRequestedAsync, StoragePolicyInterop storagePolicy) => throw new NotSupportedException();
      /// <summary>
      /// Throws regardless of force.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop CopyVirtualHardDisk(HardDiskInterop hardDisk, string destinationPath, VirtualDiskStorageFormat? destinationDiskFormat, bool force, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the disk stays where it is.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop MoveHardDisk(HardDiskInterop hardDisk, StorageResourceInterop datastore, VirtualDiskStorageFormat? storageFormat, bool isRequestedAsync) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every location and filter.
      /// </summary>
      public virtual PassThroughDeviceInterop[] GetPassthroughDevice(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop location, string[] name, string[] id, PassthroughDeviceType? type) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no device is added.
      /// </summary>
      public virtual PassThroughDeviceInterop AddPassthroughDevice(VirtualMachineInterop vm, PassThroughDeviceInterop device) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the device stays.
      /// </summary>
      public virtual void RemovePassthroughDevice(PassThroughDeviceInterop device) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every filter.
      /// </summary>
      public virtual IEnumerable<ScsiControllerInterop> GetScsiController(IEnumerable<string> parentUidList, string[] idFilterList, IEnumerable<HardDiskInterop> hardDiskList, IEnumerable<string> dnFilterList, string[] nameFilter) => throw new NotSupportedException();
      /// <summary>
      /// Throws before the message helper is used.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewScsiController(VirtualMachineInterop vm, List<HardDiskInterop> hardDiskList, ScsiControllerType type, ScsiBusSharingMode busSharingMode, bool isRequestedAsync, MessageHelper messageHelper) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the controller is unchanged.
      /// </summary>
      public virtual global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetScsiController(ScsiControllerInterop scsiController, ScsiControllerType? type, ScsiBusSharingMode? busSharingMode, bool isRequestedAsync) => throw new NotSupportedException();
   }

   /// <summary>
   /// Implements TaggingService with throwing virtual members. InventoryServiceImpl reaches one of
   /// them through its tagging service when filtering by tag.
   /// </summary>
   public abstract class TaggingServiceBase : TaggingService
   {
      /// <summary>
      /// Throws for every name and category filter.
      /// </summary>
      public virtual IEnumerable<TagInterop> GetTag(string[] name, TagCategoryInterop[] category) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every id list, empty included.
      /// </summary>
      public virtual IEnumerable<TagInterop> GetTagById(params string[] Id) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every name filter.
      /// </summary>
      public virtual IEnumerable<TagCategoryInterop> GetCategory(string[] name) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every id list.
      /// </summary>
      public virtual IEnumerable<TagCategoryInterop> GetCategoryById(params string[] Id) => throw new NotSupportedException();
      /// <summary>
      /// The two GetTagAssignment overloads, with and without a tag filter, are separate slots.
      /// </summary>
      public virtual IEnumerable<TagAssignmentInterop> GetTagAssignment(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop[] entity, TagCategoryInterop[] tagCategory) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every combination of filters.
      /// </summary>
      public virtual IEnumerable<TagAssignmentInterop> GetTagAssignment(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop[] entityFilter, TagCategoryInterop[] categoryFilter, TagInterop[] tagFilter) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no category is created.
      /// </summary>
      public virtual TagCategoryInterop NewCategory(string name, string description, Cardinality cardinality, string[] entityType) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the category is unchanged.
      /// </summary>
      public virtual TagCategoryInterop SetCategory(TagCategoryInterop category, string name, string description, Cardinality? cardinality, string[] addEntityType) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the category stays.
      /// </summary>
      public virtual void RemoveTagCategory(TagCategoryInterop category) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no tag is created.
      /// </summary>
      public virtual TagInterop NewTag(TagCategoryInterop category, string name, string description) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the tag is unchanged.
      /// </summary>
      public virtual TagInterop SetTag(TagInterop tag, string name, string description) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the tag stays.
      /// </summary>
      public virtual void RemoveTag(TagInterop tag) => throw new NotSupportedException();
      /// <summary>
      /// The single and list forms of NewTagAssignment are separate slots.
      /// </summary>
      public virtual TagAssignmentInterop NewTagAssignment(global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop entity, TagInterop tag) => throw new NotSupportedException();
      /// <summary>
      /// Throws; no assignment is made.
      /// </summary>
      public virtual IEnumerable<TagAssignmentInterop> NewTagAssignment(List<global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> entities, List<TagInterop> tags) => throw new NotSupportedException();
      /// <summary>
      /// The single and list forms of RemoveTagAssignment each throw.
      /// </summary>
      public virtual void RemoveTagAssignment(TagAssignmentInterop tagAssignment) => throw new NotSupportedException();
      /// <summary>
      /// Throws; the assignments stay.
      /// </summary>
      public virtual void RemoveTagAssignment(List<TagAssignmentInterop> assignments) => throw new NotSupportedException();
      /// <summary>
      /// Throws for every T and tag list.
      /// </summary>
      public virtual string[] GetObjectIdListByTag<T>(IList<TagInterop> tag) where T : global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop => throw new NotSupportedException();
      /// <summary>
      /// InventoryServiceImpl.NoTags calls this on its TaggingServiceImpl, so every tag-filtered
      /// stream there depends on that type overriding it. This body throws even for a null tag
      /// list.
      /// </summary>
      public virtual IEnumerable<T> FilterStreamByTag<T>(IEnumerable<T> entityStream, IList<TagInterop> tagList) where T : global::EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop => throw new NotSupportedException();
   }

}
