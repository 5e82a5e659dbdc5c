using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Impl.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Impl.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Impl.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Impl.V1.EnvironmentSettings;
using System.Management.Automation;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics;
using EvteTo.VimAutomation.Sdk.Util10.Surrogate;
using System.Management.Automation.Runspaces;
using System.Collections.Concurrent;
using EvteTo.VimAutomation.Ceip;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;

namespace EvteTo.VimAutomation.Sdk.Impl.V1
{
   internal class CoreServiceImpl : CoreServiceInterop
   {
      #region Private Members

      private readonly ComponentManager _componentManager = new ComponentManager();
      private readonly CoreConnectionServiceImpl _connectionService = new CoreConnectionServiceImpl();
      private readonly CoreErrorServiceInterop _errorService = new CoreErrorServiceImpl();
      private readonly CoreTaskServiceImpl _coreTaskService = new CoreTaskServiceImpl();
      private readonly List<ObjectInteropCoreServiceProvider> _objectInteropProviderList = new List<ObjectInteropCoreServiceProvider>();
      private readonly Dictionary<Type, Type> _wrapperRegistry = new Dictionary<Type, Type>();
      private readonly object s_wrapperRegistryLock = new object();

      #endregion

      /// <summary>
      /// A registry of the VIClients instances
      /// </summary>
      public VIClientRegistry<VIClient, VIConnection> VIClientRegistry { get; } =
          new VIClientRegistryImpl<VIClient, VIConnection> { Name = "VIClientRegistry" };

      #region Constructors

      /// <summary>
      /// Create a core service impl
      /// </summary>
      public CoreServiceImpl()
      {
         InitializeCoreService();
      }

      private void InitializeCoreService()
      {
         // The steps run in order. The core object provider must be registered before any other
         // provider, because lookups walk the providers in the order they were added.
         UpdateProductInfo();
         AddObjectInteropProvider(new CoreObjectInteropServiceProviderImpl());
         RegisterSdkObnWrappers();
         InitializeEnvironment();
         InitializeCeip();
         InitializeDiagnostics();
      }
      #endregion
      /// <summary>
      /// Updates the product information with the supplied PowerCLI name and version.
      /// </summary>
      private static void UpdateProductInfo()
      {
         // When no matching module is found or the lookup throws, ProductInfo is left unchanged.
         if (TryGetAvailableModulePowerCLIVersion(out var productName, out var major, out var minor, out var revision, out var build))
         {
            ProductInfo.UpdateProductInfo(productName, major, minor, revision, build);
         }
      }

      private void InitializeEnvironment()
      {
         switch (EnvironmentInfo.OSPlatformID)
         {
            case OSPlatformID.Windows:
               Environment = new WindowsEnvironmentImpl();
               break;
            case OSPlatformID.Linux:
               Environment = new LinuxEnvironmentImpl();
               break;
            case OSPlatformID.OSX:
               Environment = new MacOsEnvironmentImpl();
               break;
            default:
               // Construction of the core service fails on any other platform, so no instance
               // exists there.
               throw new PlatformNotSupportedException($"The OS '{EnvironmentInfo.OSDescription}' is not supported.");
         }
      }

      /// <summary>
      /// Gets the available power cli version.
      /// We anchor with the EvteTo.VimAutomation.Core module, because it is available since PowerCLI 11
      /// </summary>
      private static bool TryGetAvailableModulePowerCLIVersion(out string productName, out int major, out int minor, out int revision, out int build)
      {
         var success = false;

         // in order of ascending expected precedence
         productName = null;
         major = 0;
         minor = 0;
         revision = 0;
         build = 0;
         var moduleNames = new[] { "VCF.PowerCLI", "EvteTo.VimAutomation.Core" };
         try
         {
            // Limiting evteto.* modules results to collecting only PowerCLI modules versions (and not Core PowerShell versions).
            var runspace = RunspaceFactory.CreateRunspace();
            runspace.Open();
            var pipeline = runspace.CreatePipeline();
            // The second argument marks the text as a script, so the whole pipeline with its
            // filter and Select runs as written instead of being taken as a single command name.
            var cmd = new Command("Get-Module 'VCF.*', 'evteto.*' -ListAvailable | Select Name, Version", true);
            pipeline.Commands.Add(cmd);
            var foundModules = pipeline.Invoke();
            // The results are already materialized by Invoke, so the runspace can be closed before
            // they are read. An exception before this call leaves the runspace open.
            runspace.Close();

            System.Func<PSObject, string, bool> moduleNameFilter = (modulePSObj, moduleName) =>
            {
               return modulePSObj.Properties["Name"]?.Value is string modName && string.Equals(modName, moduleName, StringComparison.InvariantCultureIgnoreCase);
            };
            // The first name with any installed version wins, so the order of moduleNames decides
            // which product name is reported when both modules are present.
            foreach (var moduleName in moduleNames)
            {
               // Max over an empty sequence of a reference type returns null, so a module name
               // with no installed versions falls through to the next name instead of throwing.
               var maxVersion = foundModules?.Where(m => moduleNameFilter(m, moduleName)).Max(m => m.Properties["Version"]?.Value as Version);
               if (null != maxVersion)
               {
                  productName = moduleName;
                  major = maxVersion.Major;
                  minor = maxVersion.Minor;
                  // The out parameters are filled crosswise: System.Version.Build goes to revision
                  // and Version.Revision goes to build. Keep this mapping in step with what
                  // ProductInfo.UpdateProductInfo expects. For example, version 13.2.0.1234 gives
                  // major 13, minor 2, revision 0 and build 1234.
                  revision = maxVersion.Build;
                  build = maxVersion.Revision;
                  success = true;
                  break;
               }
            }
         }
         catch { }
         return success;
      }

      /// <summary>
      /// Gets the current connection service
      /// </summary>
      /// <remarks>This is a concrete type that isn't exposed through the core service interface
      /// and therefore must be exposed through a specific property on this type.</remarks>
      public CoreConnectionServiceInterop ConnectionService
      {
         get { return _connectionService; }
      }

      private void InitializeCeip()
      {
         _ceipService = new CeipServiceImpl();
      }

      private void InitializeDiagnostics()
      {
         Diagnostics = new DiagnosticServiceImpl();
      }

      /// <summary>
      /// Gets the current error service
      /// </summary>
      public CoreErrorServiceInterop ErrorService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _errorService; }
      }

      /// <summary>
      /// Gets the current task service
      /// </summary>
      public CoreTaskService TaskService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _coreTaskService; }
      }

      /// <summary>
      /// Gets the current ceip service
      /// </summary>
      private CeipService _ceipService;
      public CeipService CeipService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _ceipService; }
      }

      #region Component management

      /// <summary>
      /// Operation to execute when a component is loaded
      /// </summary>
      public event ComponentLoadedHandler OnComponentLoaded
      {
         add { _componentManager.OnComponentLoaded += value; }
         remove { _componentManager.OnComponentLoaded -= value; }
      }

      /// <summary>
      /// Create a snapin on specify path
      /// </summary>
      /// <param name="componentTypeName">Class name of the snapin to creat</param>
      public void OnAddSnapin(String componentTypeName)
      {
         throw new NotSupportedException("This method is no longer supported. Please use OnImportModule method instead");
      }

      /// <summary>
      /// Creates a component from specified assembly path
      /// </summary>
      /// <param name="componentTypeName">Component type name</param>
      /// <param name="path">Assembly path</param>
      public void OnImportModule(String componentTypeName, String path)
      {
         _componentManager.OnImportModule(componentTypeName, path);
      }

      /// <summary>
      /// Removes a component
      /// </summary>
      /// <param name="componentTypeName">Comopnent type to remove</param>
      public void OnRemoveSnapin(string componentTypeName)
      {
         _componentManager.OnRemoveSnapin(componentTypeName);
      }

      /// <summary>
      /// Gets a component
      /// </summary>
      /// <param name="name">Component name to get</param>
      /// <returns>The component</returns>
      public ComponentServiceInterop GetComponentService(String name)
      {
         return _componentManager.GetComponentService(name);
      }

      /// <summary>
      /// Gets a list of installed snapins versions
      /// </summary>
      public List<SnapinVersion> GetSnapinVersionList()
      {
         return _componentManager.GetSnapinVersionList();
      }

      #endregion

      /// <summary>
      /// Gets the environment service
      /// </summary>
      public EnvironmentInterop Environment { get; private set; }

      /// <summary>
      /// Gets the diagnostic service
      /// </summary>
      public DiagnosticService Diagnostics { get; private set; }

      #region ObnResolution

      /// <summary>
      /// Adds a set of ObjectManipulation object interop providers to the core service
      /// </summary>
      /// <param name="provider">PowerCLI object provider</param>
      public void AddObjectInteropProvider(ObjectInteropCoreServiceProvider provider)
      {
         if (provider == null)
         {
            throw new ArgumentNullException();
         }
         _objectInteropProviderList.Add(provider);
      }

      /// <summary>
      /// Removes a PowerCLI object provider
      /// </summary>
      /// <param name="provider">Provider to remove</param>
      public void RemoveObjectInteropProvider(ObjectInteropCoreServiceProvider provider)
      {
          if (provider == null)
          {
              throw new ArgumentNullException();
          }

          _objectInteropProviderList.Remove(provider);
      }

      /// <summary>
      /// Forwards the call to all registered PowerCLI object providers
      /// </summary>
      public void CreateObnCache()
      {
         foreach (ObjectInteropCoreServiceProvider provider in _objectInteropProviderList)
         {
            provider.CreateObjectCache();
         }
      }

      /// <summary>
      /// Forwards the call to all registered PowerCLI object providers
      /// </summary>
      public void DestroyObnCache()
      {
         foreach (ObjectInteropCoreServiceProvider provider in _objectInteropProviderList)
         {
            provider.DestroyObjectCache();
         }
      }

      /// <summary>
      /// Forwards the call to all registered PowerCLI object providers
      /// </summary>
      /// <param name="connectionIdList">List of connection identifiers</param>
      /// <param name="objectNameList">List of object names</param>
      /// <param name="objectInterfaceTypeList">List of object interface types</param>
      /// <param name="contextList">List of contexts</param>
      /// <returns>List of named object interfaces</returns>
      public List<NamedObjectInterop> GetObn(
          IList<string> connectionIdList,
          IList<string> objectNameList, IList<Type> objectInterfaceTypeList,
          IList<object> contextList)
      {
         List<NamedObjectInterop> results = new List<NamedObjectInterop>();

         foreach (ObjectInteropCoreServiceProvider provider in _objectInteropProviderList)
         {
            // The results of all providers are concatenated in registration order. The same object
            // returned by two providers appears twice.
            results.AddRange(provider.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList));
         }
         return results;
      }

      /// <summary>
      /// Forwards the call to all registered PowerCLI object providers
      /// </summary>
      /// <param name="connectionIdList">List of connection identifiers</param>
      /// <param name="objectNameList">List of object names</param>
      /// <param name="objectInterfaceTypeList">List of object interface types</param>
      /// <param name="contextList">List of contexts</param>
      /// <param name="contextRelationName">Name to use for contextual relations when resolving instances.</param>
      /// <returns>List of named object interfaces</returns>
      public List<NamedObjectInterop> GetObn(
          IList<string> connectionIdList, 
          IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList,
          string contextRelationName)
      {
          List<NamedObjectInterop> results = new List<NamedObjectInterop>();

          foreach (ObjectInteropCoreServiceProvider provider in _objectInteropProviderList)
          {
              if (contextRelationName != null)
              {
                  var provider2 = provider as ObjectInteropCoreServiceProvider2;
                  // Providers that do not implement ObjectInteropCoreServiceProvider2 are skipped
                  // entirely when a relation name is given; they do not fall back to the
                  // four-argument lookup.
                  if (provider2 != null)
                  {
                      results.AddRange(provider2.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, contextRelationName));
                  }
              }
              else
              {
                  results.AddRange(provider.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList));
              }
          }

          return results;
      }

      public VIObjectCore GetObjectById(string id)
      {
         VIObjectCore result = null;

         // Providers are asked in registration order. The first non-null result wins, and any
         // exception from a provider is treated the same as not found.
         foreach (ObjectInteropCoreServiceProvider provider in _objectInteropProviderList)
         {
            try
            {
               result = provider.GetObjectById(id);
            }
            catch (Exception) { }

            if (result != null)
            {
               break;
            }
         }

         if (result == null)
         {
            // Callers must expect IndexOutOfRangeException, not null, when no provider knows the
            // id.
            throw new IndexOutOfRangeException();
         }

         return result;
      }

      public IEnumerable<VIObjectCore> GetObjectStreamById(string[] uid)
      {
         IEnumerable<VIObjectCore> results = null;

         if (uid != null)
         {
            // Only providers that support batch lookup take part. Ids matched by no such provider
            // are dropped, and their results are never returned.
            List<ObjectInteropCoreServiceProvider3> batchObjectProviders = _objectInteropProviderList.OfType<ObjectInteropCoreServiceProvider3>().ToList();

            // The query is deferred: provider resolution, error reporting and fetching run only
            // when the caller enumerates, and they run again on each enumeration. A null uid array
            // returns null, not an empty sequence.
            results = uid.Where(objectUid => !string.IsNullOrEmpty(objectUid))
               .Select(objectUid => new { Uid = objectUid, Provider = GetProviderForUid(batchObjectProviders, objectUid) })
               .Where(pair => pair.Provider != null)
               .GroupBy(pair => pair.Provider)
               .SelectMany(group => group.Key.GetObjectStreamById(group.Select(pair => pair.Uid).ToArray()));
         }

         return results;
      }

      #endregion

      #region ObnWrapper

      public void RegisterWrapperType(Type baseType, Type wrapperType)
      {
         if (baseType == null || wrapperType == null)
         {
            throw new ArgumentNullException();
         }
         else if (!baseType.IsAssignableFrom(wrapperType))
         {
            throw new ArgumentException("Cannot register string wrapper type '" + wrapperType.FullName + "' - cannot assign it to wrapped interface '" + baseType.FullName + "'.");
         }
         else
         {
            Type stringWrapperType = typeof(StringWrapper);
            if (!stringWrapperType.IsAssignableFrom(wrapperType))
            {
               throw new ArgumentException("Cannot register string wrapper type '" + wrapperType.FullName + "' - does not implement string wrapper base interface '" + stringWrapperType.FullName + "'.");
            }

            try
            {
               lock (s_wrapperRegistryLock)
               {
                  // Registering a base type a second time is silently ignored, because
                  // Dictionary.Add throws ArgumentException on a duplicate key. The first
                  // registration stays in place.
                  _wrapperRegistry.Add(baseType, wrapperType);
               }
            }
            catch (ArgumentException)
            {
            }
         }
      }
      public bool UnregisterWrapperType(Type baseType)
      {
         if (baseType == null)
         {
            throw new ArgumentNullException();
         }

         lock (s_wrapperRegistryLock)
         {
            // Returns false when the type was not registered.
            return _wrapperRegistry.Remove(baseType);
         }
      }

      public Type GetWrapperType(Type baseType)
      {
         // This read takes no lock, unlike registration and removal. An unregistered type throws
         // KeyNotFoundException, and a null type throws ArgumentNullException.
         return _wrapperRegistry[baseType];
      }
      #endregion

      #region Registrations
      /// <summary>
      /// Add object wrappers for types defined within the SDK. These will now be available for use
      /// throughout the code.
      /// </summary>
      private void RegisterSdkObnWrappers()
      {
         this.RegisterWrapperType(typeof(VIConnection), typeof(StringWrapperVIConnection));
      }
      #endregion

      #region Private method
      private ObjectInteropCoreServiceProvider3 GetProviderForUid(IEnumerable<ObjectInteropCoreServiceProvider3> providerList, string uid)
      {
         ObjectInteropCoreServiceProvider3 result = null;

         // An id that is not a distinguished name is reported but not rejected; provider matching
         // still runs on it, and the outcome depends on how ErrorService.ProcessError handles the
         // error.
         if (!DistinguishedName.IsDistinguishedName(uid))
             ErrorService.ProcessError(new VimException("Sdk_CoreServiceImpl_GetProviderForUid_InvalidUidFormat", ErrorCategory.InvalidArgument, Strings.Sdk_CoreServiceImpl_GetProviderForUid_InvalidUidFormat, VimExceptionSeverity.Critical, uid));

         ObjectInteropCoreServiceProvider3[] validProviders = (from provider in providerList where provider.IsIdForSupportedObjectType(uid) select provider).ToArray<ObjectInteropCoreServiceProvider3>();
         if (validProviders.Length >= 1)
         {
            // When several providers claim the id, the first in registration order is used after
            // the ambiguity is reported.
            result = validProviders[0];

            if (validProviders.Length > 1)
               ErrorService.ProcessError(new VimException("Sdk_CoreServiceImpl_GetProviderForUid_MultipleProvidersFound", ErrorCategory.InvalidArgument, Strings.Sdk_CoreServiceImpl_GetProviderForUid_MultipleProvidersFound, VimExceptionSeverity.Critical, uid));
         }
         else
             ErrorService.ProcessError(new VimException("Sdk_CoreServiceImpl_GetProviderForUid_NoProviderFound", ErrorCategory.InvalidArgument, Strings.Sdk_CoreServiceImpl_GetProviderForUid_NoProviderFound, VimExceptionSeverity.Critical, uid));

         return result;
      }
      #endregion
   }

   /// <summary>
   /// A registry of the VIClients instances
   /// </summary>
   /// <typeparam name="ClientType">the concrete type of the client used by the provider</typeparam>
   public class VIClientRegistryImpl<ClientType, ConnectionType> : VIClientRegistry<ClientType, ConnectionType>, NamedObject
      where ClientType : VIClient
      where ConnectionType : VIConnection
   {
      private readonly ConcurrentDictionary<string, ClientType> _clients = new ConcurrentDictionary<string, ClientType>();

      public string Name { get; internal set; }

      /// <summary>
      /// Existing clients
      /// </summary>
      public IEnumerable<ClientType> Clients
      {
         get { return _clients.Values; }
      }

      public ClientType GetClient(ConnectionType connection)
      {
         return GetClient(connection.Id);
      }

      /// <summary>
      /// Returns the client for specific connectionId or throws IndexOutOfRangeException if not found
      /// </summary>
      public ClientType GetClient(string connectionId)
      {
         // This is a linear scan over the values by the client's own ConnectionId rather than a
         // lookup by dictionary key. It relies on clients being stored under their ConnectionId.
         ClientType client = Clients.FirstOrDefault(c => c.ConnectionId == connectionId);
         if (client == null)
         {
            throw new IndexOutOfRangeException(connectionId);
         }
         return client;
      }

      /// <summary>
      /// Builds a connection Id from the provided DN and client provider Id
      /// </summary>
      public string BuildConnectionId(string serverType, string serverAddress, int portNum, string userName)
      {
         // The relative distinguished name value takes the form user@address:port. For example,
         // userName "admin", address "host1" and port 443 give "admin@host1:443" under the root
         // DN, tagged with serverType.
         return DistinguishedName.AppendRdn(DistinguishedName.RootDn, serverType, userName + "@" + serverAddress + ":" + portNum);
      }

      public ClientType PushClient(string connectionId, Func<ClientType> clientFactory, Func<ConnectionType> serverFactory)
      {
         ClientType client;
         // The connectionId passed in is used only for this lookup. The new client is stored under
         // its own ConnectionId, so the two must agree, or later pushes will not find it.
         if (TryGetClient(connectionId, out client))
         {
            // If Client and connection are not null, then we have been asked to create a new connection to
            // an existing server.  Reset the expiration timer and return the existing server object.
            lock (client)
            {
               // The lock on the client guards its reference count against concurrent pushes of
               // the same connection.
               client.CaptureRef();
            }
         }
         else
         {
            // No active client was found for the connection id.  Create a new client and connection 
            // and return the new connection object.

            ClientType newclient = clientFactory();
            // If another thread added the same id between the lookup and this call, the stored
            // client gains a reference and is kept. The freshly built client is still connected,
            // returned and registered below, even though it was never stored.
            _clients.AddOrUpdate(newclient.ConnectionId, newclient, (key, val) =>
            {
               lock (val)
               {
                  val.CaptureRef();
               }

               return val;
            });

            newclient.Connect();
            client = newclient;

            // A connection is registered only when a new client is created; reusing an existing
            // client registers nothing.
            CoreServiceFactory.CoreService.ConnectionService.RegisterConnection(serverFactory());
         }

         return client;
      }

      public bool PopClient(string connectionId, bool force)
      {
         ClientType client;
         if (!TryGetClient(connectionId, out client))
         {
            return false;
         }

         int refCount;
         lock (client)
         {
            refCount = client.ReleaseRef();
         }

         // The client stays while other objects still use it, unless removal is forced.
         if (refCount > 0 && !force)
         {
            return false;
         }

         _clients.TryRemove(client.ConnectionId, out _);
         client.Disconnect();
         CoreServiceFactory.CoreService.ConnectionService.UnregisterConnection(connectionId);
         return true;
      }

      public bool TryGetClient(string connectionId, out ClientType client)
      {
         client = Clients.FirstOrDefault(c => c.ConnectionId == connectionId);
         return client != null;
      }
   }
}
