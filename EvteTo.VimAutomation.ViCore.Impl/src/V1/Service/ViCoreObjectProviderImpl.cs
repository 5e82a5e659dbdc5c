/*
 * Serves the core service's lookups of VI server objects by name, by id and by type. The set of
 * served types is a fixed list minus whatever has been disabled, and that disabled set is shared
 * and guarded by a lock. GetObjectListFromServer refuses types outside that set, picks a search
 * for the type and gives plain NamedObjectInterop lists. GetObn adds connected servers to the
 * base's name search. GetObjectById reads tasks through the client's task service and the
 * inventory kinds listed in DnKeys through its MoService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Finds VI server objects by name and by id for the core service. Types that another
   /// component's provider serves are disabled here.
   /// </summary>
   public class ViCoreObjectProviderImpl : BaseObjectInteropCoreServiceProvider, ViCoreObjectInteropCoreServiceProvider
   {
      /// <summary>
      /// The ten types this provider can serve, before any are disabled.
      /// </summary>
      private static readonly Type[] AllTypes =
      {
         typeof(Cluster), typeof(VMHost), typeof(Datastore), typeof(VirtualMachine), typeof(Folder), typeof(Datacenter), typeof(ResourcePool), typeof(ScsiLun), typeof(Tag), typeof(Types.V1.Network.Network)
      };

      /// <summary>
      /// The distinguished-name keys that GetObjectById resolves through MoService. ScsiLun, Tag
      /// and Network are not among them, so an id of those kinds gives null.
      /// </summary>
      private static readonly string[] DnKeys = { "Cluster", "VMHost", "Datastore", "VirtualMachine", "Folder", "Datacenter", "ResourcePool" };

      /// <summary>
      /// Also serves as the lock object for every read and write of the set. Being a HashSet,
      /// disabling a type twice keeps one entry.
      /// </summary>
      private readonly HashSet<Type> _disabled = new HashSet<Type>();

      protected override Type[] SupportedTypes
      {
         // Builds a new array on each get in AllTypes order, so callers never alter AllTypes
         // itself. For example, with Tag disabled it holds nine types, and Tag stays last-but-one
         // out of the filter's path.
         get { lock (_disabled) return AllTypes.Where(t => !_disabled.Contains(t)).ToArray(); }
      }

      public void DisableObjectTypeSupport(Type[] typesToDisable)
      {
         // Adds to what is already disabled rather than replacing it. A null array makes UnionWith
         // throw ArgumentNullException.
         lock (_disabled) _disabled.UnionWith(typesToDisable);
      }

      public void ResetDisabledTypeSupport()
      {
         // Makes all ten types served again.
         lock (_disabled) _disabled.Clear();
      }

      /// <summary>
      /// A -Server name matches the connected servers of that name: it has no connection yet to search on.
      /// </summary>
      public override List<Sdk.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList,
                                                                     IList<Type> objectInterfaceTypeList, IList<object> contextList)
      {
         // The base search only covers objects on existing connections, which a server has none of
         // before it is found.
         var found = base.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList);
         if (objectInterfaceTypeList.Contains(typeof(Types.V1.VIServer)))
         {
            // Adds every connected server whose Name MatchAny accepts for the given names, next to
            // whatever the base found.
            found.AddRange(ViCoreServiceFactory.ViCoreService.ClientManager.ConnectedServerList
               .Where(s => Sdk.Util10Ps.CommonUtil.MatchAny(objectNameList, s.Name)).Cast<Sdk.Interop.V1.NamedObjectInterop>());
         }
         return found;
      }

      protected override VIObjectCore GetObjectById(string id, string dnType, VIAutomation client)
      {
         // Task ids go to the client's task service, with no cmdlet task info.
         if (dnType == "Task")
         {
            return ((VIAutomationImpl)client).Tasks.Read(id, null);
         }
         // Any dnType outside DnKeys and "Task" gives null.
         return DnKeys.Contains(dnType) ? client.MoService.GetMoById(id, false) : null;
      }

      /// <summary>
      /// Every object of the type on the server, below the context when it is a container.
      /// </summary>
      protected override List<NamedObjectInterop> GetObjectListFromServer(VIAutomation client, Type type, object contextEntity)
      {
         // A parameter may take types of other providers too (e.g. VsanIscsiTarget): those are theirs to find.
         if (!SupportedTypes.Contains(type))
         {
            // Gives an empty list rather than null for types that are unsupported or disabled.
            return new List<NamedObjectInterop>();
         }
         // Only a container context narrows the search; any other context, or none, passes null
         // containers.
         var containers = contextEntity is VIContainerInterop container ? new[] { container } : null;
         var inventory = ((VIAutomationImpl)client).Inventory;
         IEnumerable<object> found;
         if (type == typeof(Datastore))
         {
            // Datastores come from the storage service's stream, below the containers if there are
            // any.
            found = client.StorageService.GetDatastoreStream(containers, null, null, false);
         }
         else if (type == typeof(Tag))
         {
            // Tags come from the tagging service with no filters, so the context does not narrow
            // them.
            found = client.InventoryService.TaggingService.GetTag(null, null);
         }
         else if (type == typeof(ScsiLun))
         {
            // Finds the hosts below the containers, then collects the LUNs of each host.
            found = inventory.Find<EvteTo.Vim.HostSystem, VMHostInterop>(null, null, containers, true).SelectMany(h => client.StorageService.GetScsiLun(h, null, null));
         }
         else
         {
            // Maps the requested type to a view type name in EvteTo.Vim. Cluster becomes
            // ClusterComputeResource, VMHost becomes HostSystem, and any other type keeps its own
            // Name, so Datacenter becomes EvteTo.Vim.Datacenter. The true argument makes GetType
            // throw when no such type exists.
            var view = typeof(EvteTo.Vim.ManagedEntity).Assembly.GetType("EvteTo.Vim." + (type == typeof(Cluster) ? "ClusterComputeResource" :
               type == typeof(VMHost) ? "HostSystem" : type.Name), true);
            // Keeps entities whose view is of that view type, then only the results that implement
            // the requested interface.
            found = inventory.Find<EvteTo.Vim.ManagedEntity, object>(null, null, containers, true, view.IsInstanceOfType)
               .Where(type.IsInstanceOfType);
         }
         // Cast throws InvalidCastException if any result is not a NamedObjectInterop.
         return found.Cast<NamedObjectInterop>().ToList();
      }
   }
}
