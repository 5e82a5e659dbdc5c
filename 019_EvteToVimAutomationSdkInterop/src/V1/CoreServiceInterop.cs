/*
 * Groups the connection, error, task, Ceip and diagnostics services with the client registry and
 * the environment. It also adds object lookup by name or id, wrapper type registration, snapin and
 * module notifications, and lookup of component services by name.
 */
using System;
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    /// <summary>
    /// Receives the component that was loaded.
    /// </summary>
    public delegate void ComponentLoadedHandler(ComponentManagement.ComponentInterop component);

    public interface CoreServiceInterop
    {
        CoreConnectionServiceInterop ConnectionService { get; }

        CoreErrorServiceInterop ErrorService { get; }
        
        CoreTaskService TaskService { get; }
        CeipService CeipService { get; }
        VIClientRegistry<VIClient, VIConnection> VIClientRegistry { get; }

        /// <summary>
        /// The methods of ObjectInteropCoreServiceProvider line up with CreateObnCache,
        /// DestroyObnCache, the first GetObn overload and GetObjectById here.
        /// </summary>
        void AddObjectInteropProvider(ObjectInteropCoreServiceProvider provider);
        void RemoveObjectInteropProvider(ObjectInteropCoreServiceProvider provider);

        void CreateObnCache();
        void DestroyObnCache();
        List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList);
        /// <summary>
        /// Takes the same four lists as the overload above, plus a context relation name, matching
        /// ObjectInteropCoreServiceProvider2.GetObn.
        /// </summary>
        List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName);
        VIObjectCore GetObjectById(string uid);
        /// <summary>
        /// Looks up objects for an array of ids and returns them as an IEnumerable, with the same
        /// shape as ObjectInteropCoreServiceProvider3.GetObjectStreamById.
        /// </summary>
        IEnumerable<VIObjectCore> GetObjectStreamById(string[] uid);

        /// <summary>
        /// Wrapper types are keyed by base type: registering pairs a base type with its wrapper,
        /// while unregistering and lookup take only the base type.
        /// </summary>
        void RegisterWrapperType(Type baseType, Type wrapperType);
        bool UnregisterWrapperType(Type baseType);
        Type GetWrapperType(Type baseType);

        /// <summary>
        /// Notifications that a component was added as a snapin, imported as a module from a path,
        /// or removed.
        /// </summary>
        void OnAddSnapin(string componentName);
        void OnImportModule(string componentName, string path);
        void OnRemoveSnapin(string componentName);

        ComponentManagement.ComponentServiceInterop GetComponentService(string name);

        event ComponentLoadedHandler OnComponentLoaded;

        List<SnapinVersion> GetSnapinVersionList();
        
        EnvironmentInterop Environment { get; }

        // Diagnostic information recording initialization
        DiagnosticService Diagnostics { get; }
    }
}
