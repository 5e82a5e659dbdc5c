/*
 * Tracks components loaded from module assemblies by their type name, together with the services
 * they provide and a descriptor of each. Importing a component loads its assembly, creates and
 * initializes the component, and registers its services. It then hands the component a copy of
 * every service known so far before registering its services a second time. All three maps are
 * read and changed only under one lock, and the loaded event is raised after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.ComponentManagement
{
   /// <summary>
   /// Creates the components that modules register on import, hands each the services the
   /// components loaded so far provide, and keeps a descriptor of each.
   /// </summary>
   internal class ComponentManager
   {
      private readonly object _lock = new object();
      private readonly Dictionary<string, ComponentInterop> _components = new Dictionary<string, ComponentInterop>();
      private readonly Dictionary<string, ComponentDescriptor> _descriptors = new Dictionary<string, ComponentDescriptor>();
      private readonly Dictionary<string, ComponentServiceInterop> _services = new Dictionary<string, ComponentServiceInterop>();

      public event ComponentLoadedHandler OnComponentLoaded;

      /// <summary>
      /// Loads componentTypeName from the assembly at path; importing the same component again does nothing.
      /// </summary>
      public void OnImportModule(string componentTypeName, string path)
      {
         ComponentInterop component;
         lock (_lock)
         {
            // A type name that is already loaded returns at once, without raising
            // OnComponentLoaded.
            if (_components.ContainsKey(componentTypeName))
            {
               return;
            }

            Assembly assembly = Assembly.LoadFrom(path);
            // GetType with true throws when the type is absent, and the cast throws when the
            // instance is not a ComponentInterop.
            component = (ComponentInterop)Activator.CreateInstance(assembly.GetType(componentTypeName, true));
            component.Initialize();
            foreach (ComponentServiceInterop service in component.ProvidedServices ?? new ComponentServiceInterop[0])
            {
               // A service name already present is replaced, so a later component's service
               // shadows an earlier one of the same name.
               _services[service.Name] = service;
            }

            // The copy includes this component's own services, and any change the component makes
            // to it does not reach the shared map.
            component.OnComponentsInitialized(new Dictionary<string, ComponentServiceInterop>(_services));
            // A component may make some of its services only once it knows the others.
            ComponentServiceInterop[] provided = component.ProvidedServices ?? new ComponentServiceInterop[0];
            foreach (ComponentServiceInterop service in provided)
            {
               _services[service.Name] = service;
            }
            _components.Add(componentTypeName, component);
            AssemblyName assemblyName = assembly.GetName();
            // The descriptor lists only the provided services; the required and extended service
            // lists stay empty. The description is null when the assembly has no
            // AssemblyDescriptionAttribute.
            _descriptors.Add(componentTypeName, new ComponentDescriptor(componentTypeName, false,
               provided.Select(s => new ServiceDescriptor(s.Name)).ToArray(), new ServiceDescriptor[0], new ExtendedServiceDescriptor[0],
               new SnapinVersionImpl(assemblyName.Name, assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description, assemblyName.Version))
            {
               Name = assemblyName.Name,
               Assembly = assembly.FullName
            });
         }

         // Raised outside the lock, so other threads are not kept waiting on it while handlers
         // run.
         OnComponentLoaded?.Invoke(component);
      }

      public void OnRemoveSnapin(string componentTypeName)
      {
         lock (_lock)
         {
            if (_components.TryGetValue(componentTypeName, out ComponentInterop component))
            {
               component.Uninitialize();
               // Services are removed by the names the descriptor recorded at load; an unknown
               // component name does nothing.
               foreach (ServiceDescriptor service in _descriptors[componentTypeName].ProvidedServiceList)
               {
                  _services.Remove(service.Name);
               }

               _components.Remove(componentTypeName);
               _descriptors.Remove(componentTypeName);
            }
         }
      }

      /// <summary>
      /// The service of that name, or null when no loaded component provides it.
      /// </summary>
      public ComponentServiceInterop GetComponentService(string name)
      {
         lock (_lock)
         {
            _services.TryGetValue(name, out ComponentServiceInterop service);
            return service;
         }
      }

      public List<SnapinVersion> GetSnapinVersionList()
      {
         lock (_lock)
         {
            // Returns a new list, so callers may keep it after the lock is released.
            return _descriptors.Values.Select(d => (SnapinVersion)d.Version).ToList();
         }
      }
   }
}
