/*
 * Is the VI core service, holding the client manager, the object provider and a task provider. On
 * construction it registers the provider and the task provider with the core service and registers
 * each string wrapper type against its interface. It also keeps a per-client registry of services
 * under interop types. Each type holds a list, so a newer registration shadows an older one until
 * it is unregistered. That registry is guarded by locking the dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Impl.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// The VI server service that ViCoreServiceFactory creates by name. On creation it registers its
   /// object provider, its task provider and the ViCore string wrappers with the core service.
   /// </summary>
   public class ViCoreServiceImpl : ViCoreServiceBase
   {
      private readonly ClientManagerImpl _clientManager = new ClientManagerImpl();
      private readonly ViCoreObjectProviderImpl _objectProvider = new ViCoreObjectProviderImpl();
      /// <summary>
      /// Maps client to interop type to the services registered for it, in registration order.
      /// </summary>
      private readonly Dictionary<VIAutomation, Dictionary<Type, List<object>>> _clientServices =
         new Dictionary<VIAutomation, Dictionary<Type, List<object>>>();

      public ViCoreServiceImpl()
      {
         // Has to be set before it is handed to the task service just below, or that service would
         // receive null.
         TaskProvider = new ViCoreTaskProviderImpl();
         CoreServiceFactory.CoreService.AddObjectInteropProvider(_objectProvider);
         CoreServiceFactory.CoreService.TaskService.ViCoreTaskServiceProvider = TaskProvider;
         RegisterStringWrappers();
      }

      /// <summary>
      /// Each StringWrapperX of ViCore.Util10 stands for a name given where an X is expected.
      /// </summary>
      private static void RegisterStringWrappers()
      {
         Type root = typeof(StringWrapperImpl);
         foreach (Type t in root.Assembly.GetTypes().Where(t => t.Namespace == root.Namespace && t.Name.StartsWith("StringWrapper") && t != root))
         {
            // Takes the interface named by the rest of the type name; for example,
            // StringWrapperVMHost asks for an interface named VMHost that it implements.
            Type iFace = t.GetInterface(t.Name.Substring("StringWrapper".Length));
            // Types that implement no interface of that name are skipped without error.
            if (iFace != null)
            {
               CoreServiceFactory.CoreService.RegisterWrapperType(iFace, t);
            }
         }
      }

      public override string Name => "ViCoreService";

      public override ClientManager ClientManager => _clientManager;

      public override ViCoreObjectInteropCoreServiceProvider ViCoreObjectInteropCoreServiceProvider => _objectProvider;

      public override ViCoreTaskCoreServiceProvider TaskProvider { get; set; }

      public override T GetClientService<T>(VIAutomation client) => (T)GetClientService(client, typeof(T));

      /// <summary>
      /// The service registered last for the client under that type, or null.
      /// </summary>
      public override object GetClientService(VIAutomation client, Type serviceInteropType)
      {
         lock (_clientServices)
         {
            // With A then B registered, this returns B; once B is unregistered, it returns A
            // again. An unknown client or type, or an emptied list, gives null.
            return _clientServices.TryGetValue(client, out var services) && services.TryGetValue(serviceInteropType, out var list)
               ? list.LastOrDefault()
               : null;
         }
      }

      public override void RegisterClientService(VIAutomation client, Type serviceInteropType, object service)
      {
         lock (_clientServices)
         {
            if (!_clientServices.TryGetValue(client, out var services))
            {
               // Builds the nested levels only when they are first needed.
               _clientServices[client] = services = new Dictionary<Type, List<object>>();
            }
            if (!services.TryGetValue(serviceInteropType, out var list))
            {
               services[serviceInteropType] = list = new List<object>();
            }
            // Registering the same service twice adds it twice.
            list.Add(service);
         }
      }

      public override void UnregisterClientService(VIAutomation client, Type serviceInteropType, object service)
      {
         lock (_clientServices)
         {
            if (_clientServices.TryGetValue(client, out var services) && services.TryGetValue(serviceInteropType, out var list))
            {
               // Removes only the first matching entry, so a service registered twice stays
               // registered once. An emptied list is kept.
               list.Remove(service);
            }
         }
      }

      public override void UnregisterAllClientServices(VIAutomation client)
      {
         // Drops every type and service held for the client at once.
         lock (_clientServices) _clientServices.Remove(client);
      }
   }
}
