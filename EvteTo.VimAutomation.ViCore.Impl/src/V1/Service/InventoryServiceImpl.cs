/*
 * Answers inventory queries for one server by reading the whole entity set afresh on every search
 * and filtering it in memory. Each public Get method builds a type-specific predicate and calls
 * Find. Find runs Select over the snapshot, checking id, then decoded name, then container, then
 * the predicate, and wraps each match through the client's Mo service. The overloads that take
 * tags pass that result on to the tagging service. Containment is worked out by Ancestors, which
 * follows Parent links through the snapshot and, for a VM, its host and resource pool chains as
 * well. Only the client and the tagging service are kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Impl.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Network;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using FolderType = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.FolderType;
using NetworkType = EvteTo.VimAutomation.ViCore.Types.V1.Network.NetworkType;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Finds inventory objects of one server: every filter given (ids, name patterns, containers,
   /// related objects) must match; a null or empty filter matches everything.
   /// </summary>
   public class InventoryServiceImpl : InventoryServiceBase
   {
      /// <summary>
      /// Every query goes through this client: Connectivity for the server connection, Mo for
      /// wrapping views and decoding names, MoService for lookup by id.
      /// </summary>
      private readonly VIAutomationImpl _client;
      private readonly TaggingServiceImpl _taggingService;

      public InventoryServiceImpl(VIAutomationImpl client)
      {
         _client = client;
         // Built once on the same client. NoTags and the TaggingService property both use this one
         // instance, so tag filtering here and outside tagging calls share it.
         _taggingService = new TaggingServiceImpl(client);
      }

      public override TaggingService TaggingService => _taggingService;

      #region Lookup

      /// <summary>
      /// Every managed entity of the server, read afresh.
      /// </summary>
      internal Dictionary<ManagedObjectReference, ManagedEntity> Entities()
      {
         // FindEntityViews with no filters returns every ManagedEntity view. A null result becomes
         // an empty list, which gives an empty dictionary and empty search results. ToDictionary
         // keys by MoRef and throws ArgumentException if two views share one. Each call is a
         // separate server read, so the methods here read it into a local once and hand that local
         // to Ancestors.
         return (_client.Connectivity.ViNetClient.FindEntityViews(typeof(ManagedEntity), null, null, null) ?? new List<EntityViewBase>())
            .Cast<ManagedEntity>().ToDictionary(e => e.MoRef);
      }

      /// <summary>
      /// The containers of an entity, nearest first: its parents, and for a VM also its host and
      /// resource pool with theirs.
      /// </summary>
      private static IEnumerable<ManagedObjectReference> Ancestors(ManagedEntity entity, Dictionary<ManagedObjectReference, ManagedEntity> all)
      {
         // Parent is null at the inventory root. The walk below treats a null start as an empty
         // chain.
         var starts = new List<ManagedObjectReference> { entity.Parent };
         if (entity is EvteTo.Vim.VirtualMachine vm)
         {
            // A VM with no runtime data or no host gives a null start, which yields nothing.
            starts.Add(vm.Runtime?.Host);
            starts.Add(vm.ResourcePool);
         }
         foreach (var start in starts)
         {
            // Each reference is yielded before it is looked up, so the first reference missing
            // from the snapshot is still included as the end of its chain. Example: a VM sits in
            // folder F under datacenter D under root R, runs on host H in cluster C under host
            // folder HF, and uses pool P. It yields F, D, R, then H, C, HF, D, R, then P and its
            // chain. References can repeat, which Contains and FirstOrDefault tolerate.
            for (var m = start; m != null; m = all.TryGetValue(m, out var e) ? e.Parent : null)
            {
               yield return m;
            }
         }
      }

      /// <summary>
      /// A null or empty pattern list matches every name. Otherwise the name passes if any pattern
      /// matches it as a case-insensitive wildcard. So "web*" matches "Web01", and "db?" matches
      /// "DB1" but not "DB10".
      /// </summary>
      internal static bool Matches(string[] patterns, string name)
      {
         return patterns == null || patterns.Length == 0 ||
                patterns.Any(p => new WildcardPattern(p, WildcardOptions.IgnoreCase).IsMatch(name));
      }

      /// <summary>
      /// Null in gives null out, which callers treat as no filter, the same as an empty array.
      /// Objects that are not VIObjectImpl are dropped silently, so a list holding only such
      /// objects also becomes an empty array and filters nothing.
      /// </summary>
      private static ManagedObjectReference[] Refs(IEnumerable<object> objects)
      {
         return objects?.OfType<VIObjectImpl>().Select(o => o.MoRef).ToArray();
      }

      /// <summary>
      /// Entities of the view type T that pass the id, name and container filters (a null id list is
      /// no filter, an empty one finds nothing); without recurse a container keeps only its direct children.
      /// </summary>
      internal IEnumerable<T> Select<T>(IEnumerable<string> ids, IEnumerable<string> names, IEnumerable<object> containers, bool recurse,
         Func<T, bool> filter = null) where T : ManagedEntity
      {
         // One snapshot supplies both the candidates and the Ancestors walks, so containment is
         // judged against the same data that produced the candidates.
         var all = Entities();
         // The arrays are made once here so the per-entity lambdas do not enumerate the caller's
         // sequences again. A null id list skips the check, but an empty array fails every
         // Contains and finds nothing. Ids are compared by exact string equality with
         // MoRef.ToString().
         var idList = ids?.ToArray();
         var nameList = names?.ToArray();
         var containerRefs = Refs(containers);
         // Names are decoded before matching, so a pattern containing "/" matches a name stored
         // with "%2f". With recurse, a container matches if it appears anywhere in Ancestors,
         // including a VM's host and pool chains. Without recurse only the direct Parent counts,
         // so a VM is never matched by its host or pool. The predicate runs last and only for
         // entities that passed the other checks. ToList fixes the result to this snapshot.
         return all.Values.OfType<T>()
            .Where(e => idList == null || idList.Contains(e.MoRef.ToString()))
            .Where(e => Matches(nameList, _client.Mo.DecodeMoName(e.Name)))
            .Where(e => containerRefs == null || containerRefs.Length == 0 ||
                        containerRefs.Any(c => recurse ? Ancestors(e, all).Contains(c) : c.Equals(e.Parent)))
            .Where(e => filter == null || filter(e))
            .ToList();
      }

      internal IEnumerable<TInterop> Find<TView, TInterop>(IEnumerable<string> ids, IEnumerable<string> names, IEnumerable<object> containers,
         bool recurse, Func<TView, bool> filter = null) where TView : ManagedEntity
      {
         // Wrap returns null for vApps and for view types it has no wrapper for, and casting null
         // succeeds, so those show up as null entries. A wrapper that does not implement TInterop
         // throws InvalidCastException here.
         return Select(ids, names, containers, recurse, filter).Select(v => (TInterop)_client.Mo.Wrap(v)).ToList();
      }

      /// <summary>
      /// The nearest container of the entity that is of the interop type T, or null.
      /// </summary>
      internal T Parent<T>(ManagedEntity entity) where T : class
      {
         var all = Entities();
         // The LINQ chain is lazy, so ancestors are wrapped nearest first and the walk stops at
         // the first wrapper of type T. References missing from the snapshot are skipped rather
         // than wrapped.
         return Ancestors(entity, all).Where(all.ContainsKey).Select(m => _client.Mo.Wrap(all[m])).OfType<T>().FirstOrDefault();
      }

      /// <summary>
      /// A folder below a datacenter has the type of the datacenter's vm, host, datastore or
      /// network folder it lies in; above the datacenters it holds datacenters.
      /// </summary>
      internal FolderType TypeOf(EvteTo.Vim.Folder folder)
      {
         // child always holds the link just below m. So when the walk reaches a datacenter, child
         // is that datacenter's top-level folder that contains this folder. Example: folder F has
         // Parent V, V has Parent datacenter D, and D.VmFolder equals V. First step: m = V, which
         // is not a datacenter. Second step: child = V and m = D, so the result is VM. For a
         // folder directly under D, child is the folder itself.
         var all = Entities();
         var child = folder.MoRef;
         // The loop stops at a reference missing from the snapshot as well as at null. The comma
         // update sets child from the old m before m moves on to the parent read in the condition.
         for (var m = folder.Parent; m != null && all.TryGetValue(m, out var e); child = m, m = e.Parent)
         {
            if (e is EvteTo.Vim.Datacenter dc)
            {
               // Any child other than the vm, host and datastore folders counts as Network.
               return child.Equals(dc.VmFolder) ? FolderType.VM : child.Equals(dc.HostFolder) ? FolderType.Host :
                  child.Equals(dc.DatastoreFolder) ? FolderType.Datastore : FolderType.Network;
            }
         }
         // When no datacenter lies above, a folder without a parent is the root folder. Any other
         // folder, including one whose chain breaks off in the snapshot, counts as a
         // datacenter-level folder.
         return folder.Parent == null ? FolderType.RootFolder : FolderType.Datacenter;
      }

      private IEnumerable<T> NoTags<T>(IEnumerable<T> stream, IEnumerable<TagInterop> tagList) where T : VIObjectCoreInterop
      {
         // A null tag list is passed on as null. Otherwise it is copied into a List for the
         // tagging service.
         return _taggingService.FilterStreamByTag(stream, tagList?.ToList());
      }

      #endregion

      #region Folders, datacenters, resource pools, networks

      public override List<FolderInterop> GetFolder(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse)
      {
         // A null type filter places no folder-type restriction.
         return GetFolder(id, name, containers, recurse, null);
      }

      public override List<FolderInterop> GetFolder(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse,
         FolderType[] folderTypeFilter)
      {
         return GetFolderStream(id, name, containers, recurse, folderTypeFilter).ToList();
      }

      public override IEnumerable<FolderInterop> GetFolderStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, FolderType[] folderTypeFilter)
      {
         // The type check is the last filter in Select. So TypeOf, which reads the whole inventory
         // again, runs only for folders that already passed the id, name and container checks,
         // costing one extra read for each such folder.
         return Find<EvteTo.Vim.Folder, FolderInterop>(id, name, containers, recurse,
            f => folderTypeFilter == null || folderTypeFilter.Length == 0 || folderTypeFilter.Contains(TypeOf(f)));
      }

      public override IEnumerable<FolderInterop> GetFolderStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, FolderType[] folderTypeFilter, List<TagInterop> tagList)
      {
         return NoTags(GetFolderStream(id, name, containers, recurse, folderTypeFilter), tagList);
      }

      /// <summary>
      /// Datacenters that hold every cluster, VM and host given.
      /// </summary>
      public override IEnumerable<DatacenterInterop> GetDatacenterStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, ClusterInterop[] clusterList, VirtualMachineInterop[] vmList, VMHostInterop[] hostList)
      {
         // This snapshot serves the predicate, while Find takes its own, so one call reads the
         // inventory twice.
         var all = Entities();
         // Concat on an empty object array merges the three typed lists into one object sequence
         // for Refs. Null lists count as empty, so members is never null.
         var members = Refs(new object[0].Concat(clusterList ?? new ClusterInterop[0]).Concat(vmList ?? new VirtualMachineInterop[0])
            .Concat(hostList ?? new VMHostInterop[0]));
         // All is true for an empty list, so when no clusters, VMs or hosts are given, every
         // datacenter passes. Otherwise a member that is missing from the snapshot, or lies
         // outside the datacenter, rules that datacenter out.
         return Find<EvteTo.Vim.Datacenter, DatacenterInterop>(id, name, containers, recurse,
            d => members.All(m => all.TryGetValue(m, out var e) && Ancestors(e, all).Contains(d.MoRef)));
      }

      public override IEnumerable<DatacenterInterop> GetDatacenterStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, ClusterInterop[] clusterList, VirtualMachineInterop[] vmList, VMHostInterop[] hostList, IList<TagInterop> tagList)
      {
         return NoTags(GetDatacenterStream(id, name, containers, recurse, clusterList, vmList, hostList), tagList);
      }

      public override IEnumerable<ResourcePoolInterop> GetResourcePoolStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, VirtualMachineInterop[] vmList)
      {
         var vms = Refs(vmList);
         // vApps are left out, so they never reach Wrap, which maps them to null. A pool passes if
         // its own Vm list holds any of the given VMs; a pool with no Vm list fails any non-empty
         // VM filter.
         return Find<EvteTo.Vim.ResourcePool, ResourcePoolInterop>(id, name, containers, recurse,
            p => !(p is VirtualApp) && (vms == null || vms.Length == 0 || vms.Any(v => p.Vm?.Contains(v) == true)));
      }

      public override IEnumerable<ResourcePoolInterop> GetResourcePoolStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, VirtualMachineInterop[] vmList, List<TagInterop> tagList)
      {
         return NoTags(GetResourcePoolStream(id, name, containers, recurse, vmList), tagList);
      }

      public override IEnumerable<NetworkInterop> GetVirtualNetworkStream(string[] id, string[] name, NetworkType[] networkType,
         List<VIContainerInterop> containers, bool recurse)
      {
         // Only the id, name and container filters apply.
         return Find<EvteTo.Vim.Network, NetworkInterop>(id, name, containers, recurse);
      }

      #endregion

      #region Clusters, hosts and VMs

      /// <summary>
      /// The name is not used; only the id is looked up, with the cache allowed.
      /// </summary>
      public override ClusterInterop CreateLazyCluster(string id, string name) => CreateLazyCluster(id);

      /// <summary>
      /// GetMoById throws the converted server error for an id it cannot read. The cast throws
      /// InvalidCastException when the id belongs to another type.
      /// </summary>
      public override ClusterInterop CreateLazyCluster(string id) => _client.MoService.GetMoById<ClusterInterop>(id, true);

      public override VMHostInterop CreateLazyVMHost(string id, string name) => CreateLazyVMHost(id);

      public override VMHostInterop CreateLazyVMHost(string id) => _client.MoService.GetMoById<VMHostInterop>(id, true);

      public override VirtualMachineInterop CreateLazyVM(string id, string name) => CreateLazyVM(id);

      public override VirtualMachineInterop CreateLazyVM(string id) => _client.MoService.GetMoById<VirtualMachineInterop>(id, true);

      public override List<ClusterInterop> GetCluster(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse,
         VMHostInterop[] host, VirtualMachineInterop[] vmList)
      {
         return GetClusterStream(id, name, containers, recurse, host, vmList).ToList();
      }

      /// <summary>
      /// Clusters that hold any of the hosts given and any of the VMs given.
      /// </summary>
      public override IEnumerable<ClusterInterop> GetClusterStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, VMHostInterop[] host, VirtualMachineInterop[] vmList)
      {
         var hosts = Refs(host);
         // Each VM is replaced by the host it runs on. A VM without runtime data gives a null
         // entry, and objects that are not VirtualMachineImpl are dropped.
         var vmHosts = vmList?.OfType<VirtualMachineImpl>().Select(v => v.View.Runtime?.Host).ToArray();
         // A cluster must hold one of the given hosts and also the host of one of the given VMs. A
         // null or empty list drops its condition. Example: with hosts {H1} and VMs running on H2,
         // only a cluster that contains both H1 and H2 passes.
         return Find<ClusterComputeResource, ClusterInterop>(id, name, containers, recurse,
            c => (hosts == null || hosts.Length == 0 || hosts.Any(h => c.Host.Contains(h))) &&
                 (vmHosts == null || vmHosts.Length == 0 || vmHosts.Any(h => c.Host.Contains(h))));
      }

      public override IEnumerable<ClusterInterop> GetClusterStream(string[] id, string[] name, List<VIContainerInterop> containers,
         bool recurse, VMHostInterop[] host, VirtualMachineInterop[] vmList, IList<TagInterop> tagList)
      {
         return NoTags(GetClusterStream(id, name, containers, recurse, host, vmList), tagList);
      }

      public override List<VMHostInterop> GetVMHost(IList<string> id, IList<string> name, IList<VIContainerInterop> containers,
         bool recurse, IList<DatastoreInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList,
         IList<VirtualMachineInterop> vmList, List<DistributedSwitchInterop> distributedSwitchList)
      {
         // Each container and datastore is cast to the narrower type the stream overload takes. An
         // element of another type throws InvalidCastException when ToList runs.
         return GetVMHostStream(id, name, containers?.Cast<VIObjectInterop>().ToList(), recurse,
            datastoreList?.Cast<StorageResourceInterop>().ToList(), hostStateList, poolList, vmList).ToList();
      }

      /// <summary>
      /// Hosts that mount any of the datastores, are in any of the states, serve any of the
      /// resource pools and run any of the VMs given.
      /// </summary>
      public override IEnumerable<VMHostInterop> GetVMHostStream(IList<string> id, IList<string> name, IList<VIObjectInterop> containers,
         bool recurse, IList<StorageResourceInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList,
         IList<VirtualMachineInterop> vmList)
      {
         var datastores = Refs(datastoreList);
         // Each pool is replaced by its parent, and a host passes when its own Parent equals one
         // of those parents. Example: pool P with Parent C selects every host whose Parent is C; a
         // pool whose parent is another pool selects none.
         var pools = poolList?.OfType<ResourcePoolImpl>().Select(p => p.View.Parent).ToArray();
         var vms = Refs(vmList);
         // The four conditions are joined with AND. Each passes on a match with any element of its
         // list and is dropped when that list is null or empty. Example: datastores {DS1} and
         // states {S} find the hosts that mount DS1 and are in state S.
         return Find<HostSystem, VMHostInterop>(id, name, containers, recurse,
            h => (datastores == null || datastores.Length == 0 || datastores.Any(d => h.Datastore.Contains(d))) &&
                 (hostStateList == null || hostStateList.Count == 0 || hostStateList.Contains(VMHostImpl.StateOf(h))) &&
                 (pools == null || pools.Length == 0 || pools.Any(p => p.Equals(h.Parent))) &&
                 (vms == null || vms.Length == 0 || vms.Any(v => h.Vm.Contains(v))));
      }

      public override IEnumerable<VMHostInterop> GetVMHostStream(IList<string> name, IList<VIObjectInterop> containers, bool recurse,
         IList<StorageResourceInterop> datastoreList, IList<VMHostState> hostStateList, IList<ResourcePoolInterop> poolList,
         IList<VirtualMachineInterop> vmList, IList<TagInterop> tagList)
      {
         // This overload has no id parameter, so null is passed, which means no id filter.
         return NoTags(GetVMHostStream(null, name, containers, recurse, datastoreList, hostStateList, poolList, vmList), tagList);
      }

      public override List<VirtualMachineInterop> GetVM(string[] id, string[] persistentId, string[] name, List<VIContainerInterop> containers,
         bool recurse, DatastoreInterop[] datastoreList, List<DistributedSwitchInterop> distributedSwitchList)
      {
         var datastores = Refs(datastoreList);
         // persistentId is compared with the Uuid in the VM's config. A VM without config data has
         // null there and fails a non-empty list. For datastores, the VM passes if its Datastore
         // list holds any of the given ones.
         return Find<EvteTo.Vim.VirtualMachine, VirtualMachineInterop>(id, name, containers, recurse,
            v => (persistentId == null || persistentId.Length == 0 || persistentId.Contains(v.Config?.Uuid)) &&
                 (datastores == null || datastores.Length == 0 || datastores.Any(d => v.Datastore.Contains(d)))).ToList();
      }

      public override IEnumerable<VirtualMachineInterop> GetVMStream(string[] id, string[] persistentId, string[] name,
         List<VIObjectInterop> containers, bool recurse)
      {
         return Find<EvteTo.Vim.VirtualMachine, VirtualMachineInterop>(id, name, containers, recurse,
            v => persistentId == null || persistentId.Length == 0 || persistentId.Contains(v.Config?.Uuid));
      }

      public override IEnumerable<VirtualMachineInterop> GetVMStream(string[] name, List<VIObjectInterop> containers, bool recurse,
         IList<TagInterop> tagList)
      {
         // Ids and persistent ids are passed as null, so only the name and container filters
         // narrow the set before tag filtering.
         return NoTags(GetVMStream(null, null, name, containers, recurse), tagList);
      }

      #endregion

      #region Any inventory object

      public override List<VIObjectInterop> GetInventory(string[] idList, string[] nameList, List<VIContainerInterop> containerList, bool recurse)
      {
         // Find runs over every ManagedEntity, and null entries from Wrap, such as vApps, are
         // removed.
         return Find<ManagedEntity, VIObjectInterop>(idList, nameList, containerList, recurse).Where(o => o != null).ToList();
      }

      /// <summary>
      /// The nearest container of the item whose managed object type is typeName or one of the
      /// additional names.
      /// </summary>
      public override T GetNearestParentOfType<T>(InventoryItemInterop sourceItem, string typeName, params string[] additionalTypeNameList)
      {
         // typeName is tried alongside the additional names. All are compared case-sensitively
         // with each reference's Type.
         var types = new[] { typeName }.Concat(additionalTypeNameList ?? new string[0]).ToList();
         var all = Entities();
         // The source item must be a VIObjectImpl; any other implementation throws
         // InvalidCastException.
         var item = (VIObjectImpl)sourceItem;
         // An item missing from the snapshot gives null. Ancestors are tried nearest first. When a
         // type name matches but the wrapper is not a T, as gives null, that entry is skipped and
         // the search continues upward.
         return all.TryGetValue(item.MoRef, out var entity)
            ? Ancestors(entity, all).Where(m => types.Contains(m.Type) && all.ContainsKey(m)).Select(m => _client.Mo.Wrap(all[m]) as T)
               .FirstOrDefault(p => p != null)
            : null;
      }

      /// <summary>
      /// The VI server stand-in defines no custom attributes, so no entity has annotation values.
      /// </summary>
      public override IEnumerable<AnnotationInterop> GetAnnotationValue(string[] name, Annotatable entity, bool reportErrorIfNotFound)
      {
         return new AnnotationInterop[0];
      }

      #endregion
   }
}
