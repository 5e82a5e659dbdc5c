// Stand-in for the VI server: the methods the views invoke, each computed from the in-memory state.
// Invoke calls them by name with the target object's state first; a method not written here is refused with NotSupported.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.Vim
{
   public partial class VimService
   {
      // The bits of each management type in a type mask, as the client sends it.
      private static readonly Dictionary<string, int> KmsTypeBits = new Dictionary<string, int> { ["vCenter"] = 1, ["trustAuthority"] = 6, ["nativeProvider"] = 8 };
      private readonly List<KmipClusterInfo> _kms = new List<KmipClusterInfo>();
      private readonly Dictionary<string, string> _clientCert = new Dictionary<string, string>(), _clientCsr = new Dictionary<string, string>(), _selfSignedCert = new Dictionary<string, string>(), _serverCert = new Dictionary<string, string>();
      private readonly HashSet<string> _trustedServers = new HashSet<string>();
      private readonly Dictionary<ManagedObjectReference, string> _nfsUsers = new Dictionary<ManagedObjectReference, string>();
      private readonly Dictionary<string, VStorageObject> _disks = new Dictionary<string, VStorageObject>();
      private readonly List<ClusterIoFilterInfo> _ioFilters = new List<ClusterIoFilterInfo>();

      private static VimException Fault(string message, MethodFault fault) => new VimException(message, fault);

      /// <summary>Runs work of another service of this server (such as vSAN's) as a task of the entity.</summary>
      public ManagedObjectReference RunTask(ManagedObjectReference entity, string name, Func<object> work)
      {
         lock (this) return RunTask(State(entity), name, work);
      }

      /// <summary>Mounts the given vSAN datastores of other clusters on the cluster's hosts (as vSAN's remote datastore service does) and unmounts the others.</summary>
      public void MountRemoteVsan(ManagedObjectReference cluster, ManagedObjectReference[] remotes)
      {
         lock (this)
         {
            var c = (ClusterComputeResource)State(cluster);
            var others = All<Datastore>().Where(s => s.Summary.Type == "vsan" && s.Summary.Url != VsanUrl(c)).ToArray();
            var wrong = remotes.FirstOrDefault(r => !others.Any(s => s.MoRef.Equals(r)));
            if (wrong != null)
               throw Fault($"The datastore {wrong.Value} is not a vSAN datastore of another cluster.", new InvalidArgument());
            foreach (var s in others)
               s.Host = s.Host.Where(m => !c.Host.Contains(m.Key)).Concat(remotes.Contains(s.MoRef) ? c.Host.Select(h => new DatastoreHostMount { Key = h }) : new DatastoreHostMount[0]).ToArray();
            Refresh();
         }
      }

      /// <summary>Runs the work as a task of the entity; tasks of the stand-in finish before this returns.</summary>
      private ManagedObjectReference RunTask(ViewBase entity, string name, Func<object> work)
      {
         var task = Add(new Task(null, Ref("Task", "task-")));
         var info = task.Info = new TaskInfo
         {
            Key = task.MoRef.Value, Task = task.MoRef, Name = name, DescriptionId = entity.MoRef.Type + "." + name, Entity = entity.MoRef,
            EntityName = (entity as ManagedEntity)?.Name, QueueTime = DateTime.UtcNow, StartTime = DateTime.UtcNow, State = TaskInfoState.running, EventChainId = _nextId
         };
         // The work runs here, on the caller's thread, so the task has already finished with
         // success or error when its reference is returned; on a real vCenter Server a task method
         // returns at once and the task is still queued or running.
         try
         {
            info.Result = work();
            info.State = TaskInfoState.success;
         }
         catch (VimException e)
         {
            info.Error = new LocalizedMethodFault { Fault = e.MethodFault, LocalizedMessage = e.Message };
            info.State = TaskInfoState.error;
         }
         info.Progress = 100;
         info.CompleteTime = DateTime.UtcNow;
         ((TaskManager)_objects[Content.TaskManager]).RecentTask = All<Task>().Select(t => t.MoRef).ToArray();
         return task.MoRef;
      }

      private ManagedObjectReference CreateCollectorForTasks(TaskManager manager, TaskFilterSpec filter)
      {
         // Only the entity, state and root task key parts of the filter are applied, and the page
         // is taken once when the collector is made; a real task history collector keeps its
         // latest page current as tasks start and finish.
         return Add(new TaskHistoryCollector(null, Ref("TaskHistoryCollector", "session-"))
         {
            LatestPage = All<Task>().Select(t => t.Info).Where(i => (filter.Entity == null || filter.Entity.Contains(i.Entity))
               && (filter.State == null || filter.State.Contains(i.State)) && (filter.RootTaskKey == null || filter.RootTaskKey.Contains(i.Key))).ToArray()
         }).MoRef;
      }

      private void DestroyCollector(TaskHistoryCollector collector) => _objects.Remove(collector.MoRef);

      // Property collector: walks the traversal specs from each object and reports the objects of the requested types.
      private RetrieveResult RetrievePropertiesEx(PropertyCollector collector, PropertyFilterSpec[] specSet, RetrieveOptions options)
      {
         var found = new List<ObjectContent>();
         foreach (var spec in specSet)
         {
            var named = new Dictionary<string, TraversalSpec>();
            foreach (var o in spec.ObjectSet ?? new ObjectSpec[0]) Name(o.SelectSet, named);
            foreach (var o in spec.ObjectSet ?? new ObjectSpec[0])
            {
               if (!_objects.ContainsKey(o.Obj))
               {
                  if (spec.ReportMissingObjectsInResults == true) State(o.Obj);
                  continue;
               }
               Walk(o.Obj, o.Skip == true, o.SelectSet, named, spec, found, new HashSet<(ManagedObjectReference, SelectionSpec[])>());
            }
         }
         // The options argument is ignored, so maxObjects never splits the result and no token is
         // ever returned; the real property collector can return a partial page with a token for
         // ContinueRetrievePropertiesEx.
         return found.Count == 0 ? null : new RetrieveResult { Objects = found.GroupBy(c => c.Obj).Select(g => g.First()).ToArray() };
      }

      private RetrieveResult ContinueRetrievePropertiesEx(PropertyCollector collector, string token)
      {
         // Every token is refused, since this stub never hands one out; the real method returns
         // the next page of results for a token from an earlier call.
         throw Fault("The token " + token + " is not valid.", new InvalidArgument { InvalidProperty = "token" });
      }

      private static void Name(SelectionSpec[] select, Dictionary<string, TraversalSpec> named)
      {
         foreach (var t in (select ?? new SelectionSpec[0]).OfType<TraversalSpec>())
         {
            if (t.Name != null && named.ContainsKey(t.Name)) continue;
            if (t.Name != null) named[t.Name] = t;
            Name(t.SelectSet, named);
         }
      }

      private void Walk(ManagedObjectReference m, bool skip, SelectionSpec[] select, Dictionary<string, TraversalSpec> named, PropertyFilterSpec spec, List<ObjectContent> found, HashSet<(ManagedObjectReference, SelectionSpec[])> seen)
      {
         if (!_objects.TryGetValue(m, out var state) || !seen.Add((m, select))) return;
         var propSpec = spec.PropSet.FirstOrDefault(p => IsType(state, p.Type));
         if (!skip && propSpec != null)
         {
            // Only the paths in pathSet are read, and only from the first property spec whose type
            // matches; in the real API a property spec with all set to true returns every property
            // of the object.
            found.Add(new ObjectContent { Obj = m, PropSet = (propSpec.PathSet ?? new string[0]).Select(p => new DynamicProperty { Name = p, Val = Read(state, p) }).ToArray() });
         }
         foreach (var s in select ?? new SelectionSpec[0])
         {
            var t = s as TraversalSpec ?? (s.Name != null && named.TryGetValue(s.Name, out var n) ? n : null);
            if (t == null || !IsType(state, t.Type)) continue;
            var next = Read(state, t.Path);
            foreach (var r in next as ManagedObjectReference[] ?? (next is ManagedObjectReference one ? new[] { one } : new ManagedObjectReference[0]))
            {
               Walk(r, t.Skip == true, t.SelectSet, named, spec, found, seen);
            }
         }
      }

      private static bool IsType(object state, string typeName)
      {
         for (var t = state.GetType(); t != null; t = t.BaseType) if (t.Name == typeName) return true;
         return false;
      }

      // Virtual machines and clusters.
      private ManagedObjectReference ReconfigVM_Task(VirtualMachine vm, VirtualMachineConfigSpec spec)
      {
         return RunTask(vm, "ReconfigVM_Task", () =>
         {
            var hw = vm.Config.Hardware;
            var devices = hw.Device.ToList();
            foreach (var change in spec.DeviceChange ?? new VirtualDeviceConfigSpec[0])
            {
               var existing = devices.FirstOrDefault(d => d.Key == change.Device?.Key);
               if (change.Operation != VirtualDeviceConfigSpecOperation.add && existing == null)
               {
                  throw Fault("The device " + change.Device?.Key + " is not present.", new InvalidArgument { InvalidProperty = "deviceChange.device" });
               }
               if (change.Operation == VirtualDeviceConfigSpecOperation.remove)
               {
                  devices.Remove(existing);
                  continue;
               }
               if (change.Operation == VirtualDeviceConfigSpecOperation.add)
               {
                  change.Device.Key = devices.Count == 0 ? 2000 : devices.Max(d => d.Key) + 1;
                  if (change.Device.Backing is VirtualDeviceFileBackingInfo file && string.IsNullOrEmpty(file.FileName))
                  {
                     file.Datastore ??= vm.Datastore[0];
                     file.FileName = $"[{((Datastore)State(file.Datastore)).Name}] {vm.Name}/{vm.Name}_{devices.Count}.vmdk";
                  }
                  devices.Add(change.Device);
               }
               else
               {
                  devices[devices.IndexOf(existing)] = change.Device;
               }
               if (change.Backing?.Crypto != null && change.Device.Backing is VirtualDiskFlatVer2BackingInfo disk)
               {
                  disk.KeyId = Key(change.Backing.Crypto, disk.KeyId);
               }
            }
            hw.Device = devices.ToArray();
            if (spec.Name != null) vm.Name = vm.Config.Name = spec.Name;
            if (spec.NumCPUs != null) hw.NumCPU = spec.NumCPUs.Value;
            if (spec.MemoryMB != null) hw.MemoryMB = (int)spec.MemoryMB.Value;
            if (spec.Crypto != null) vm.Config.KeyId = Key(spec.Crypto, vm.Config.KeyId);
            Associate(vm, spec);
            return null;
         });
      }

      private static CryptoKeyId Key(CryptoSpec crypto, CryptoKeyId current) => crypto switch
      {
         CryptoSpecEncrypt e => e.CryptoKeyId,
         CryptoSpecShallowRecrypt r => r.NewKeyId,
         CryptoSpecDecrypt => null,
         _ => current
      };

      private ManagedObjectReference ReconfigureComputeResource_Task(ComputeResource cluster, ComputeResourceConfigSpec spec, bool modify)
      {
         // The modify argument is ignored and the spec is always merged into the current
         // configuration; in the real API modify set to false replaces the configuration with the
         // spec, and what the spec leaves unset goes back to its default.
         return RunTask(cluster, "ReconfigureComputeResource_Task", () =>
         {
            var vsan = ((ClusterConfigInfoEx)cluster.ConfigurationEx).VsanConfigInfo;
            if (spec is ClusterConfigSpecEx ex && ex.VsanConfig != null)
            {
               vsan.Enabled = ex.VsanConfig.Enabled ?? vsan.Enabled;
               vsan.VsanEsaEnabled = ex.VsanConfig.VsanEsaEnabled ?? vsan.VsanEsaEnabled;
               vsan.DefaultConfig.AutoClaimStorage = ex.VsanConfig.DefaultConfig?.AutoClaimStorage ?? vsan.DefaultConfig.AutoClaimStorage;
               foreach (var h in cluster.Host)
               {
                  var config = ((HostSystem)State(h)).Config.VsanHostConfig;
                  config.Enabled = vsan.Enabled;
                  config.ClusterInfo = vsan.Enabled == true ? new VsanHostClusterStatus { Uuid = vsan.DefaultConfig.Uuid, NodeUuid = h.Value, Health = "healthy" } : null;
               }
               if (vsan.Enabled == true) EnableVsan(cluster);
            }
            foreach (var h in (spec as ClusterConfigSpecEx)?.VsanHostConfigSpec ?? new VsanHostConfigInfo[0])
            {
               if (!cluster.Host.Contains(h.HostSystem))
               {
                  throw Fault("The host " + h.HostSystem + " is not in the cluster.", new InvalidArgument { InvalidProperty = "vsanHostConfigSpec.hostSystem" });
               }
               var config = ((HostSystem)State(h.HostSystem)).Config.VsanHostConfig;
               config.FaultDomainInfo = h.FaultDomainInfo ?? config.FaultDomainInfo;
            }
            return null;
         });
      }

      private ConfigTarget QueryConfigTarget(EnvironmentBrowser browser, ManagedObjectReference host)
      {
         var hosts = host != null ? new[] { host } : ((ComputeResource)State(_owner[browser.MoRef])).Host;
         // NumCpus is set to the number of hosts here, not to the number of their physical CPUs as
         // in the real ConfigTarget.
         return new ConfigTarget
         {
            NumCpus = hosts.Length,
            Datastore = All<Datastore>().Where(d => d.Host.Any(m => hosts.Contains(m.Key))).Select(d => new VirtualMachineDatastoreInfo { Name = d.Name, Datastore = d.Summary, Mode = "readWrite" }).ToArray(),
            Network = All<Network>().Where(n => n.Host.Any(hosts.Contains)).Select(n => new VirtualMachineNetworkInfo { Name = n.Name, Network = new NetworkSummary { Network = n.MoRef, Name = n.Name, Accessible = true } }).ToArray()
         };
      }

      // NFS user of a host's storage system.
      private HostNasVolumeUserInfo QueryNFSUser(HostStorageSystem system) => _nfsUsers.TryGetValue(system.MoRef, out var user) ? new HostNasVolumeUserInfo { User = user } : null;

      /// <summary>
      /// The password is dropped and only the user name is kept, and ChangeNFSUserPassword below
      /// only checks that a user is set; the real host storage system keeps the credentials for NFS
      /// Kerberos access.
      /// </summary>
      private void SetNFSUser(HostStorageSystem system, string user, string password) => _nfsUsers[system.MoRef] = user;

      private void ChangeNFSUserPassword(HostStorageSystem system, string password)
      {
         if (!_nfsUsers.ContainsKey(system.MoRef)) throw Fault("No NFS user is set on the host.", new NotFound());
      }

      private void ClearNFSUser(HostStorageSystem system) => _nfsUsers.Remove(system.MoRef);

      // vSAN disk groups of a host.
      private HostSystem HostOf(ViewBase system) => (HostSystem)State(_owner[system.MoRef]);

      private HostScsiDisk Disk(HostSystem host, ScsiLun disk)
      {
         return host.Config.StorageDevice.ScsiLun.OfType<HostScsiDisk>().FirstOrDefault(d => d.CanonicalName == disk?.CanonicalName)
            ?? throw Fault("The disk " + disk?.CanonicalName + " is not on host " + host.Name + ".", new NotFound());
      }

      private VsanHostDiskResult[] QueryDisksForVsan(HostVsanSystem system, string[] canonicalName)
      {
         return HostOf(system).Config.StorageDevice.ScsiLun.OfType<HostScsiDisk>().Where(d => canonicalName == null || canonicalName.Contains(d.CanonicalName))
            .Select(d => new VsanHostDiskResult
            {
               Disk = d, VsanUuid = d.VsanDiskInfo?.VsanUuid,
               State = (d.VsanDiskInfo != null ? VsanHostDiskResultState.inUse : VsanHostDiskResultState.eligible).ToString()
            }).ToArray();
      }

      private ManagedObjectReference InitializeDisks_Task(HostVsanSystem system, VsanHostDiskMapping[] mapping)
      {
         var host = HostOf(system);
         return RunTask(host, "InitializeDisks_Task", () =>
         {
            if (host.Config.VsanHostConfig.Enabled != true) throw Fault("vSAN is not enabled on host " + host.Name + ".", new VimFault());
            var storage = host.Config.VsanHostConfig.StorageInfo;
            return mapping.Select(m =>
            {
               var disks = new[] { Disk(host, m.Ssd) }.Concat((m.NonSsd ?? new HostScsiDisk[0]).Select(d => Disk(host, d))).ToArray();
               if (disks[0].Ssd != true) throw Fault("The cache disk " + disks[0].CanonicalName + " is not a flash disk.", new InvalidArgument { InvalidProperty = "mapping.ssd" });
               // A mapping whose cache disk already heads a disk group adds its capacity disks to that group.
               var group = storage.DiskMapping.FirstOrDefault(g => g.Ssd == disks[0]);
               if (disks.Skip(group != null ? 1 : 0).Any(d => d.VsanDiskInfo != null)) throw Fault("A disk of the mapping is already in use by vSAN.", new InvalidArgument { InvalidProperty = "mapping" });
               foreach (var d in disks.Where(d => d.VsanDiskInfo == null)) d.VsanDiskInfo = new VsanHostVsanDiskInfo { VsanUuid = Guid.NewGuid().ToString(), FormatVersion = 15 };
               var added = group ?? new VsanHostDiskMapping { Ssd = disks[0], NonSsd = new HostScsiDisk[0] };
               added.NonSsd = added.NonSsd.Concat(disks.Skip(1)).ToArray();
               if (group == null) storage.DiskMapping = storage.DiskMapping.Append(added).ToArray();
               return new VsanHostDiskMapResult { Mapping = added, DiskResult = disks.Select(d => new VsanHostDiskResult { Disk = d, State = VsanHostDiskResultState.inUse.ToString(), VsanUuid = d.VsanDiskInfo.VsanUuid }).ToArray() };
            }).ToArray();
         });
      }

      /// <summary>The object action of the maintenance spec that the last disk or disk group removal was given (null without one).</summary>
      public string LastRemovalObjectAction { get; private set; }

      private ManagedObjectReference RemoveDiskMapping_Task(HostVsanSystem system, VsanHostDiskMapping[] mapping, HostMaintenanceSpec spec, int? timeout)
      {
         var host = HostOf(system);
         LastRemovalObjectAction = spec?.VsanMode?.ObjectAction;
         return RunTask(host, "RemoveDiskMapping_Task", () =>
         {
            var storage = host.Config.VsanHostConfig.StorageInfo;
            foreach (var m in mapping)
            {
               var group = storage.DiskMapping.FirstOrDefault(g => g.Ssd.CanonicalName == m.Ssd?.CanonicalName)
                  ?? throw Fault("The disk group of " + m.Ssd?.CanonicalName + " does not exist.", new NotFound());
               foreach (var d in group.NonSsd.Append(group.Ssd)) d.VsanDiskInfo = null;
               storage.DiskMapping = storage.DiskMapping.Where(g => g != group).ToArray();
            }
            return null;
         });
      }

      private ManagedObjectReference RemoveDisk_Task(HostVsanSystem system, HostScsiDisk[] disk, HostMaintenanceSpec spec, int? timeout)
      {
         var host = HostOf(system);
         LastRemovalObjectAction = spec?.VsanMode?.ObjectAction;
         return RunTask(host, "RemoveDisk_Task", () =>
         {
            var storage = host.Config.VsanHostConfig.StorageInfo;
            foreach (var d in disk.Select(x => Disk(host, x)))
            {
               var group = storage.DiskMapping.FirstOrDefault(g => g.Ssd == d || g.NonSsd.Contains(d))
                  ?? throw Fault("The disk " + d.CanonicalName + " is not in use by vSAN.", new InvalidArgument { InvalidProperty = "disk" });
               if (group.Ssd == d) return RemoveDiskMapping_Task(system, new[] { group }, spec, timeout);
               group.NonSsd = group.NonSsd.Where(x => x != d).ToArray();
               d.VsanDiskInfo = null;
            }
            return null;
         });
      }

      // The disk groups of the host that hold any of the named disks (all when no names are given).
      private VsanHostDiskMapping[] QueryDiskMappingsForVsan(HostVsanInternalSystem system, string[] canonicalName) =>
         HostOf(system).Config.VsanHostConfig.StorageInfo.DiskMapping.Where(m => canonicalName == null || m.NonSsd.Append(m.Ssd).Any(d => canonicalName.Contains(d.CanonicalName))).ToArray();

      /// <summary>The vSAN disks of the host as JSON keyed by vSAN UUID, with the requested fields; a disk's components and used bytes are the copies of the cluster's vSAN objects on it.</summary>
      private string QueryPhysicalVsanDisks(HostVsanInternalSystem system, string[] props)
      {
         var copies = VsanObjects(HostOf(system).Parent).SelectMany(o => o.Components.Select(c => (c.Disk, o.Size))).ToLookup(c => c.Disk, c => c.Size);
         var disks = HostOf(system).Config.StorageDevice.ScsiLun.OfType<HostScsiDisk>().Where(d => d.VsanDiskInfo != null).ToDictionary(d => d.VsanDiskInfo.VsanUuid, d =>
         {
            var (capacity, used) = (d.Capacity.Block * d.Capacity.BlockSize, copies[d].Sum());
            var all = new Dictionary<string, object>
            {
               ["lsom_objects_count"] = copies[d].Count(), ["uuid"] = d.VsanDiskInfo.VsanUuid, ["isSsd"] = d.Ssd == true, ["capacity"] = capacity, ["capacityUsed"] = used, ["capacityReserved"] = 0,
               ["logicalCapacity"] = capacity, ["logicalCapacityUsed"] = used, ["logicalCapacityReserved"] = 0, ["physDiskCapacity"] = capacity, ["physDiskCapacityUsed"] = used,
               ["physDiskCapacityReserved"] = 0, ["iops"] = 20000, ["iopsReserved"] = 0, ["disk_health"] = new { healthFlags = 0 }, ["formatVersion"] = d.VsanDiskInfo.FormatVersion,
               ["publicFormatVersion"] = d.VsanDiskInfo.FormatVersion, ["ssdCapacity"] = d.Ssd == true ? capacity : 0
            };
            return props == null ? all : all.Where(p => props.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
         });
         return System.Text.Json.JsonSerializer.Serialize(disks);
      }

      /// <summary>The vSAN objects with components on the given disks (vSAN disks of any host: the cluster directory is shared).</summary>
      private string QueryObjectsOnPhysicalVsanDisk(HostVsanInternalSystem system, string[] disks)
      {
         var known = All<HostSystem>().SelectMany(h => h.Config.StorageDevice.ScsiLun.OfType<HostScsiDisk>()).Select(d => d.VsanDiskInfo?.VsanUuid).ToList();
         var unknown = disks?.FirstOrDefault(d => !known.Contains(d));
         if (unknown != null) throw Fault("The disk " + unknown + " is not a vSAN disk of the host.", new InvalidArgument { InvalidProperty = "disks" });
         return DomObjects(All<ClusterComputeResource>().SelectMany(c => VsanObjects(c.MoRef)).Where(o => o.Components.Any(c => disks.Contains(c.Disk.VsanDiskInfo.VsanUuid))));
      }

      /// <summary>The given vSAN objects.</summary>
      private string QueryVsanObjects(HostVsanInternalSystem system, string[] uuids) => DomObjects(All<ClusterComputeResource>().SelectMany(c => VsanObjects(c.MoRef)).Where(o => uuids.Contains(o.Uuid)));

      /// <summary>Disks the hosts' vSAN claims outside disk groups, kept by the vSAN service: by host, canonical name to type (a vSAN direct disk "vsandirect", else a storage pool disk).</summary>
      public readonly Dictionary<string, Dictionary<string, string>> VsanManagedDisks = new Dictionary<string, Dictionary<string, string>>();

      /// <summary>Type of a vSAN direct disk in VsanManagedDisks; a storage pool disk has its pool disk type (e.g. singleTier).</summary>
      public const string VsanDirectDiskType = "vsandirect";

      /// <summary>The storage pool disks of the host, which hold the capacity (and the objects) of a vSAN ESA cluster.</summary>
      public IEnumerable<HostScsiDisk> VsanPoolDisks(HostSystem host) => (VsanManagedDisks.GetValueOrDefault(host.MoRef.Value) ?? new Dictionary<string, string>())
         .Where(d => d.Value != VsanDirectDiskType).Select(d => host.Config.StorageDevice.ScsiLun.OfType<HostScsiDisk>().First(l => l.CanonicalName == d.Key));

      /// <summary>A vSAN object: the home (namespace) or a disk of a VM, mirrored (RAID_1) as one component on the first capacity disk of each host of its cluster that has a disk group or storage pool disks (vSAN direct disks hold none).</summary>
      public record VsanDomObject(string Uuid, string Type, VirtualMachine Vm, string Name, long Size, (string Uuid, HostScsiDisk Disk, HostSystem Host)[] Components);

      /// <summary>The disks the host's vSAN disk groups claim for capacity.</summary>
      public static IEnumerable<HostScsiDisk> ClaimedCapacityDisks(HostSystem host) => host.Config.VsanHostConfig.StorageInfo.DiskMapping.SelectMany(g => g.NonSsd);

      /// <summary>The host's vSAN capacity disks: those of its disk groups, then its storage pool disks.</summary>
      public IEnumerable<HostScsiDisk> VsanCapacityDisks(HostSystem host) => ClaimedCapacityDisks(host).Concat(VsanPoolDisks(host));

      /// <summary>The capacity of the host's vSAN capacity disks, in bytes.</summary>
      public long VsanCapacity(HostSystem host) => VsanCapacityDisks(host).Sum(d => d.Capacity.Block * d.Capacity.BlockSize);

      /// <summary>The vSAN objects of the cluster: the files of its hosts' VMs that are backed by vSAN objects (see EnableVsan).</summary>
      public VsanDomObject[] VsanObjects(ManagedObjectReference cluster)
      {
         var hosts = ((ComputeResource)State(cluster)).Host.Select(h => (HostSystem)State(h)).ToArray();
         var disks = hosts.Select(h => (Host: h, Disk: VsanCapacityDisks(h).FirstOrDefault())).Where(d => d.Disk != null).ToArray();
         return All<VirtualMachine>().Where(v => v.LayoutEx != null && hosts.Any(h => h.MoRef.Equals(v.Runtime.Host))).SelectMany(v => v.LayoutEx.File.Where(f => f.BackingObjectId != null)
            .Select(f => new VsanDomObject(f.BackingObjectId, f.Type == "config" ? "namespace" : "vdisk", v, f.Name, f.Size ?? 0,
               disks.Select(d => (new Guid(MD5.HashData(System.Text.Encoding.UTF8.GetBytes(f.BackingObjectId + d.Disk.VsanDiskInfo.VsanUuid))).ToString(), d.Disk, d.Host)).ToArray()))).ToArray();
      }

      /// <summary>The objects as the host's vSAN internal system writes them: each a RAID_1 of its components.</summary>
      private static string DomObjects(IEnumerable<VsanDomObject> objects) => System.Text.Json.JsonSerializer.Serialize(new
      {
         dom_objects = objects.ToDictionary(o => o.Uuid, o => new
         {
            config = new
            {
               uuid = o.Uuid,
               content = o.Components.Select((c, i) => ("child-" + (i + 1), (object)new { type = "Component", componentUuid = c.Uuid, diskUuid = c.Disk.VsanDiskInfo.VsanUuid, attributes = new { componentState = 5 } }))
                  .Append(("type", "RAID_1")).ToDictionary(p => p.Item1, p => p.Item2)
            }
         })
      });

      /// <summary>The URL of the cluster's own vSAN datastore.</summary>
      private static string VsanUrl(ClusterComputeResource cluster) => "ds:///vmfs/volumes/vsan:" + ((ClusterConfigInfoEx)cluster.ConfigurationEx).VsanConfigInfo.DefaultConfig.Uuid + "/";

      /// <summary>Turning vSAN on gives the cluster its own vSAN datastore (told by its URL) on its hosts (its capacity their vSAN capacity disks, see Refresh; its default policy the default one), and backs the home and disks of the VMs on its hosts by vSAN objects.</summary>
      private void EnableVsan(ComputeResource cluster)
      {
         var url = VsanUrl((ClusterComputeResource)cluster);
         if (!All<Datastore>().Any(s => s.Summary.Url == url))
         {
            var count = All<Datastore>().Count(s => s.Summary.Type == "vsan");
            var ds = Add(new Datastore(null, Ref("Datastore", "datastore-")) { Name = "vsanDatastore" + (count > 0 ? $" ({count})" : ""), Parent = All<Datacenter>().First(d => Under(cluster, d.MoRef)).DatastoreFolder });
            ds.Summary = new DatastoreSummary { Datastore = ds.MoRef, Name = ds.Name, Type = "vsan", Accessible = true, Url = url };
            ds.Info = new DatastoreInfo { Name = ds.Name, Url = url, ContainerId = Guid.NewGuid().ToString() };
            ds.Host = cluster.Host.Select(h => new DatastoreHostMount { Key = h }).ToArray();
            _defaultProfiles[ds.MoRef.Value] = _profiles.Values.First(p => p.Name == "Default Storage Policy").ProfileId.UniqueId;
         }
         foreach (var vm in All<VirtualMachine>().Where(v => v.LayoutEx == null && cluster.Host.Contains(v.Runtime.Host)))
         {
            var home = new VirtualMachineFileLayoutExFileInfo { Key = 0, Name = $"[{((Datastore)State(vm.Datastore[0])).Name}] {vm.Name}/{vm.Name}.vmx", Type = "config", Size = (long)vm.Config.Hardware.MemoryMB << 20 };
            vm.LayoutEx = new VirtualMachineFileLayoutEx
            {
               File = vm.Config.Hardware.Device.OfType<VirtualDisk>().Select((d, i) => new VirtualMachineFileLayoutExFileInfo { Key = i + 1, Name = ((VirtualDeviceFileBackingInfo)d.Backing).FileName, Type = "diskDescriptor", Size = d.CapacityInBytes })
                  .Prepend(home).Select(f => { f.BackingObjectId = Guid.NewGuid().ToString(); return f; }).ToArray()
            };
         }
      }

      /// <summary>The vSAN objects being resynchronized: none, as the host's objects are in sync here (the vSAN service stand-in answers the resync of a rebalance itself).</summary>
      private string QuerySyncingVsanObjects(HostVsanInternalSystem system, string[] uuids) => "{\"dom_objects\": {}}";

      /// <summary>
      /// Points the VM files of a VVol datastore at the failed-over containers (only VVol datastores have containers), and
      /// the VM config and disk vVols of the mapping at their recovered vVols (one that already holds its recovered vVol, as
      /// after a test failover, stays); a config vVol of the mapping that no VM config or disk holds fails.
      /// </summary>
      private ManagedObjectReference UpdateVVolVirtualMachineFiles_Task(Datastore datastore, DatastoreVVolContainerFailoverPair[] failoverPair) => RunTask(datastore, "UpdateVVolVirtualMachineFiles_Task", () =>
      {
         if (datastore.Summary.Type != "VVOL") throw Fault("The datastore " + datastore.Name + " is not a VVol datastore.", new InvalidArgument { InvalidProperty = "this" });
         var result = new VVolVmConfigFileUpdateResult { SucceededVmConfigFile = new KeyValue[0], FailedVmConfigFile = new VVolVmConfigFileUpdateResultFailedVmConfigFileInfo[0] };
         foreach (var p in failoverPair ?? new DatastoreVVolContainerFailoverPair[0])
         {
            if (p.SrcContainer != null)
            {
               if (!datastore.Summary.Url.Contains(p.SrcContainer)) throw Fault("The container " + p.SrcContainer + " is not the container of " + datastore.Name + ".", new InvalidArgument { InvalidProperty = "failoverPair.srcContainer" });
               datastore.Summary.Url = datastore.Summary.Url.Replace(p.SrcContainer, p.TgtContainer);
            }
            var configs = All<VirtualMachine>().Where(v => v.Config.VmStorageObjectId != null).ToDictionary(v => v.Config.VmStorageObjectId);
            var disks = All<VirtualMachine>().SelectMany(v => v.Config.Hardware.Device.OfType<VirtualDisk>()).Select(d => (VirtualDeviceFileBackingInfo)d.Backing)
               .Where(b => b.BackingObjectId != null).ToDictionary(b => b.BackingObjectId);
            foreach (var m in p.VvolMapping ?? new KeyValue[0])
            {
               if (configs.TryGetValue(m.Key, out var vm) || configs.TryGetValue(m.Value, out vm))
               {
                  vm.Config.VmStorageObjectId = m.Value;
                  result.SucceededVmConfigFile = result.SucceededVmConfigFile.Append(m).ToArray();
               }
               else if (disks.TryGetValue(m.Key, out var disk) || disks.TryGetValue(m.Value, out disk)) disk.BackingObjectId = m.Value;
               else
               {
                  var fault = new LocalizedMethodFault { Fault = new NotFound(), LocalizedMessage = "No VM config file or disk is in the vVol " + m.Key + "." };
                  result.FailedVmConfigFile = result.FailedVmConfigFile.Append(new VVolVmConfigFileUpdateResultFailedVmConfigFileInfo { TargetConfigVVolId = m.Value, Fault = fault }).ToArray();
               }
            }
         }
         return result;
      });

      // Key providers (KMS clusters), their servers and certificates.
      private KmipClusterInfo Kms(KeyProviderId id)
      {
         return _kms.FirstOrDefault(k => k.ClusterId.Id == id?.Id) ?? throw Fault("The key provider " + id?.Id + " is not registered.", new InvalidArgument { InvalidProperty = "clusterId" });
      }

      /// <summary>Lists a key provider that another service of this server made, such as a native one.</summary>
      public void AddKeyProvider(string name, string managementType)
      {
         lock (this) _kms.Add(new KmipClusterInfo { ClusterId = new KeyProviderId { Id = name }, ManagementType = managementType, UseAsDefault = _kms.Count == 0, Servers = new KmipServerInfo[0] });
      }

      private KmipClusterInfo[] ListKmsClusters(CryptoManagerKmip manager, bool? includeKmsServers, int? managementTypeFilter, int? statusFilter)
      {
         return _kms.Where(k => managementTypeFilter == null || (KmsTypeBits[k.ManagementType] & managementTypeFilter) != 0)
            .Select(k => new KmipClusterInfo
            {
               ClusterId = k.ClusterId, ManagementType = k.ManagementType, UseAsDefault = k.UseAsDefault, UseAsEntityDefault = k.UseAsEntityDefault,
               HasBackup = k.HasBackup, Servers = includeKmsServers == false ? null : k.Servers
            }).ToArray();
      }

      private KmipClusterInfo[] ListKmipServers(CryptoManagerKmip manager, int? limit) => ListKmsClusters(manager, true, 1, null).Take(limit ?? int.MaxValue).ToArray();

      private CryptoKeyResult GenerateKey(CryptoManagerKmip manager, KeyProviderId keyProvider)
      {
         var kms = keyProvider == null ? _kms.FirstOrDefault(k => k.UseAsDefault) : Kms(keyProvider);
         if (kms == null) throw Fault("No default key provider is set.", new InvalidArgument { InvalidProperty = "keyProvider" });
         // The key is a new random GUID under the chosen provider, made without reaching any key
         // server; the real method asks the key management server to generate the key.
         return new CryptoKeyResult { Success = true, KeyId = new CryptoKeyId { KeyId = Guid.NewGuid().ToString(), ProviderId = kms.ClusterId } };
      }

      private void RegisterKmipServer(CryptoManagerKmip manager, KmipServerSpec server)
      {
         var kms = _kms.FirstOrDefault(k => k.ClusterId.Id == server.ClusterId.Id);
         if (kms == null)
         {
            _kms.Add(kms = new KmipClusterInfo { ClusterId = server.ClusterId, ManagementType = "vCenter", UseAsDefault = _kms.Count == 0, Servers = new KmipServerInfo[0] });
         }
         if (kms.Servers.Any(s => s.Name == server.Info.Name)) throw Fault("The server " + server.Info.Name + " already exists.", new AlreadyExists { Name = server.Info.Name });
         kms.Servers = kms.Servers.Append(server.Info).ToArray();
      }

      private void UpdateKmipServer(CryptoManagerKmip manager, KmipServerSpec server)
      {
         var kms = Kms(server.ClusterId);
         var i = Array.FindIndex(kms.Servers, s => s.Name == server.Info.Name);
         if (i < 0) throw Fault("The server " + server.Info.Name + " does not exist.", new InvalidArgument { InvalidProperty = "server.info.name" });
         kms.Servers[i] = server.Info;
      }

      private void RemoveKmipServer(CryptoManagerKmip manager, KeyProviderId clusterId, string serverName)
      {
         var kms = Kms(clusterId);
         if (kms.Servers.All(s => s.Name != serverName)) throw Fault("The server " + serverName + " does not exist.", new InvalidArgument { InvalidProperty = "serverName" });
         kms.Servers = kms.Servers.Where(s => s.Name != serverName).ToArray();
         if (kms.Servers.Length == 0) _kms.Remove(kms);
      }

      private void MarkDefault(CryptoManagerKmip manager, KeyProviderId clusterId)
      {
         var kms = Kms(clusterId);
         foreach (var k in _kms) k.UseAsDefault = k == kms;
      }

      private void SetDefaultKmsCluster(CryptoManagerKmip manager, ManagedObjectReference entity, KeyProviderId clusterId)
      {
         if (entity == null)
         {
            if (clusterId == null) foreach (var k in _kms) k.UseAsDefault = false;
            else MarkDefault(manager, clusterId);
            return;
         }
         State(entity);
         foreach (var k in _kms) k.UseAsEntityDefault = k.UseAsEntityDefault?.Where(e => !e.Equals(entity)).ToArray();
         if (clusterId != null)
         {
            var kms = Kms(clusterId);
            kms.UseAsEntityDefault = (kms.UseAsEntityDefault ?? new ManagedObjectReference[0]).Append(entity).ToArray();
         }
      }

      private bool IsKmsClusterActive(CryptoManagerKmip manager, KeyProviderId cluster)
      {
         var kms = Kms(cluster);
         return kms.Servers.Any(s => _trustedServers.Contains(kms.ClusterId.Id + "/" + s.Name)) && _clientCert.ContainsKey(kms.ClusterId.Id);
      }

      private CryptoManagerKmipClusterStatus[] RetrieveKmipServersStatus(CryptoManagerKmip manager, KmipClusterInfo[] clusters)
      {
         return clusters.Select(c => Kms(c.ClusterId)).Select(k =>
         {
            var servers = k.Servers.Select(s =>
            {
               var trusted = _trustedServers.Contains(k.ClusterId.Id + "/" + s.Name);
               // Every server is reported as connected whatever its address; the real status check
               // tries to reach each key server.
               return new CryptoManagerKmipServerStatus
               {
                  Name = s.Name, ConnectionStatus = "connected", ClientTrustServer = trusted, ServerTrustClient = _clientCert.ContainsKey(k.ClusterId.Id),
                  Status = trusted ? ManagedEntityStatus.green : ManagedEntityStatus.yellow, CertInfo = CertInfo(ServerCert(k, s))
               };
            }).ToArray();
            return new CryptoManagerKmipClusterStatus
            {
               ClusterId = k.ClusterId, ManagementType = k.ManagementType, Servers = servers,
               OverallStatus = servers.Length > 0 && servers.All(s => s.Status == ManagedEntityStatus.green) ? ManagedEntityStatus.green : ManagedEntityStatus.yellow,
               ClientCertInfo = _clientCert.TryGetValue(k.ClusterId.Id, out var cert) ? CertInfo(cert) : null
            };
         }).ToArray();
      }

      private CryptoManagerKmipServerCertInfo RetrieveKmipServerCert(CryptoManagerKmip manager, KeyProviderId keyProvider, KmipServerInfo server)
      {
         var kms = Kms(keyProvider);
         var cert = ServerCert(kms, server);
         return new CryptoManagerKmipServerCertInfo { Certificate = cert, CertInfo = CertInfo(cert), ClientTrustServer = _trustedServers.Contains(kms.ClusterId.Id + "/" + server.Name) };
      }

      private void UploadKmipServerCert(CryptoManagerKmip manager, KeyProviderId cluster, string certificate)
      {
         var kms = Kms(cluster);
         var server = kms.Servers.FirstOrDefault(s => ServerCert(kms, s) == certificate) ?? throw Fault("The certificate is not the certificate of a server of " + cluster.Id + ".", new InvalidArgument { InvalidProperty = "certificate" });
         _trustedServers.Add(kms.ClusterId.Id + "/" + server.Name);
      }

      private string RetrieveClientCert(CryptoManagerKmip manager, KeyProviderId cluster) => _clientCert.GetValueOrDefault(Kms(cluster).ClusterId.Id);

      private void UploadClientCert(CryptoManagerKmip manager, KeyProviderId cluster, string certificate, string privateKey)
      {
         CertInfo(certificate);
         // The privateKey argument is ignored and only the certificate is stored; the real method
         // uploads the client certificate together with its private key.
         _clientCert[Kms(cluster).ClusterId.Id] = certificate;
      }

      private string GenerateClientCsr(CryptoManagerKmip manager, KeyProviderId cluster)
      {
         using var key = RSA.Create(2048);
         return _clientCsr[Kms(cluster).ClusterId.Id] = new CertificateRequest("CN=" + cluster.Id, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSigningRequestPem();
      }

      private string RetrieveClientCsr(CryptoManagerKmip manager, KeyProviderId cluster) => _clientCsr.GetValueOrDefault(Kms(cluster).ClusterId.Id);

      private string GenerateSelfSignedClientCert(CryptoManagerKmip manager, KeyProviderId cluster) => _selfSignedCert[Kms(cluster).ClusterId.Id] = NewCert(cluster.Id);

      private string RetrieveSelfSignedClientCert(CryptoManagerKmip manager, KeyProviderId cluster) => _selfSignedCert.GetValueOrDefault(Kms(cluster).ClusterId.Id);

      private void UpdateSelfSignedClientCert(CryptoManagerKmip manager, KeyProviderId cluster, string certificate) => UploadClientCert(manager, cluster, certificate, null);

      private void UpdateKmsSignedCsrClientCert(CryptoManagerKmip manager, KeyProviderId cluster, string certificate)
      {
         if (RetrieveClientCsr(manager, cluster) == null) throw Fault("No certificate request was generated for " + cluster.Id + ".", new InvalidArgument { InvalidProperty = "certificate" });
         UploadClientCert(manager, cluster, certificate, null);
      }

      private string ServerCert(KmipClusterInfo kms, KmipServerInfo server)
      {
         var key = kms.ClusterId.Id + "/" + server.Name;
         return _serverCert.TryGetValue(key, out var cert) ? cert : _serverCert[key] = NewCert(server.Address ?? server.Name);
      }

      private static string NewCert(string subject)
      {
         using var key = RSA.Create(2048);
         using var cert = new CertificateRequest("CN=" + subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
         return cert.ExportCertificatePem();
      }

      private static CryptoManagerKmipCertificateInfo CertInfo(string pem)
      {
         try
         {
            using var cert = X509Certificate2.CreateFromPem(pem);
            return new CryptoManagerKmipCertificateInfo
            {
               Subject = cert.Subject, Issuer = cert.Issuer, SerialNumber = cert.SerialNumber, NotBefore = cert.NotBefore.ToUniversalTime(),
               NotAfter = cert.NotAfter.ToUniversalTime(), Fingerprint = cert.Thumbprint, CheckTime = DateTime.UtcNow
            };
         }
         catch (CryptographicException e)
         {
            throw Fault("The certificate is not valid: " + e.Message, new InvalidArgument { InvalidProperty = "certificate" });
         }
      }

      // I/O filters installed on clusters.
      private ManagedObjectReference InstallIoFilter_Task(IoFilterManager manager, string vibUrl, ManagedObjectReference compRes)
      {
         var cluster = (ComputeResource)State(compRes);
         return RunTask(cluster, "InstallIoFilter_Task", () =>
         {
            var name = System.IO.Path.GetFileNameWithoutExtension(new Uri(vibUrl).AbsolutePath);
            if (_ioFilters.Any(f => f.Name == name && f.Cluster.Equals(compRes))) throw Fault("The filter " + name + " is already installed.", new AlreadyExists { Name = name });
            // Version, type and release date are fixed, and the vendor is the host name of the
            // URL, where real vCenter reads them from the VIB package.
            var filter = new ClusterIoFilterInfo { Id = "filter-" + _nextId++, Name = name, Vendor = new Uri(vibUrl).Host, Version = "1.0.0", Type = "cache", Summary = vibUrl, ReleaseDate = DateTime.UtcNow.ToString("s"), Cluster = compRes };
            _ioFilters.Add(filter);
            return filter;
         });
      }

      private ClusterIoFilterInfo Filter(string filterId, ManagedObjectReference compRes)
      {
         return _ioFilters.FirstOrDefault(f => f.Id == filterId && f.Cluster.Equals(compRes)) ?? throw Fault("The filter " + filterId + " is not installed on " + compRes + ".", new NotFound());
      }

      private ManagedObjectReference UpgradeIoFilter_Task(IoFilterManager manager, string filterId, ManagedObjectReference compRes, string vibUrl)
      {
         return RunTask(State(compRes), "UpgradeIoFilter_Task", () =>
         {
            var filter = Filter(filterId, compRes);
            var version = new Version(filter.Version);
            // An upgrade here only raises the minor version, so 1.0.0 becomes 1.1.0, without
            // reading the new VIB as the real upgrade does.
            filter.Version = $"{version.Major}.{version.Minor + 1}.0";
            filter.Summary = vibUrl;
            return filter;
         });
      }

      private ManagedObjectReference UninstallIoFilter_Task(IoFilterManager manager, string filterId, ManagedObjectReference compRes)
      {
         return RunTask(State(compRes), "UninstallIoFilter_Task", () =>
         {
            _ioFilters.Remove(Filter(filterId, compRes));
            return null;
         });
      }

      private ClusterIoFilterInfo[] QueryIoFilterInfo(IoFilterManager manager, ManagedObjectReference compRes) => _ioFilters.Where(f => f.Cluster.Equals(State(compRes).MoRef)).ToArray();

      private IoFilterQueryIssueResult QueryIoFilterIssues(IoFilterManager manager, string filterId, ManagedObjectReference compRes)
      {
         Filter(filterId, compRes);
         // No issues are ever returned here; the real method reports the issues that hosts hit
         // during the last operation on the filter.
         return new IoFilterQueryIssueResult { OpType = "install", HostIssue = new IoFilterHostIssue[0] };
      }

      // First class disks (virtual disks that are not attached to a VM).
      private VStorageObject Fcd(ID id, ManagedObjectReference datastore)
      {
         return id != null && _disks.TryGetValue(id.Id, out var disk) && disk.Config.Backing.Datastore.Equals(datastore) ? disk
            : throw Fault("The virtual disk " + id?.Id + " is not on datastore " + datastore + ".", new NotFound());
      }

      private VStorageObject NewFcd(string name, long capacityInMB, BaseConfigInfoFileBackingInfo backing)
      {
         var ds = (Datastore)State(backing.Datastore);
         if (ds.Summary.FreeSpace < capacityInMB << 20) throw Fault("The datastore " + ds.Name + " has not enough free space.", new InvalidArgument { InvalidProperty = "capacityInMB" });
         backing.FilePath ??= $"[{ds.Name}] fcd/{name}.vmdk";
         if (HasDiskFile(backing.FilePath)) throw Fault("The file " + backing.FilePath + " already exists.", new AlreadyExists { Name = backing.FilePath });
         var disk = new VStorageObject { Config = new VStorageObjectConfigInfo { Id = new ID { Id = Guid.NewGuid().ToString() }, Name = name, CreateTime = DateTime.UtcNow, CapacityInMB = capacityInMB, Backing = backing } };
         _disks[disk.Config.Id.Id] = disk;
         return disk;
      }

      private ManagedObjectReference CreateDisk_Task(VcenterVStorageObjectManager manager, VslmCreateSpec spec)
      {
         var ds = State(spec.BackingSpec.Datastore);
         return RunTask(ds, "CreateDisk_Task", () => NewFcd(spec.Name, spec.CapacityInMB, spec.BackingSpec is VslmCreateSpecRawDiskMappingBackingSpec raw
            ? new BaseConfigInfoRawDiskMappingBackingInfo { Datastore = ds.MoRef, LunUuid = raw.LunUuid, CompatibilityMode = raw.CompatibilityMode }
            : new BaseConfigInfoDiskFileBackingInfo { Datastore = ds.MoRef, ProvisioningType = (spec.BackingSpec as VslmCreateSpecDiskFileBackingSpec)?.ProvisioningType ?? "thin" }));
      }

      /// <summary>Registers the disk file of a VM, found by its path, as a first class disk.</summary>
      private VStorageObject RegisterDisk(VcenterVStorageObjectManager manager, string path, string name)
      {
         // Only disk files attached to a VM can be registered here; the real method can promote
         // the virtual disk file at the path whether or not a VM uses it.
         var disk = All<VirtualMachine>().SelectMany(v => v.Config.Hardware.Device.OfType<VirtualDisk>()).FirstOrDefault(d => ((VirtualDeviceFileBackingInfo)d.Backing).FileName == path)
            ?? throw Fault("The file " + path + " was not found.", new NotFound());
         var file = (VirtualDeviceFileBackingInfo)disk.Backing;
         if (HasDiskFile(path)) throw Fault("The disk " + path + " is already registered.", new AlreadyExists { Name = path });
         var fcd = new VStorageObject { Config = new VStorageObjectConfigInfo { Id = new ID { Id = Guid.NewGuid().ToString() }, Name = name ?? System.IO.Path.GetFileNameWithoutExtension(path), CreateTime = DateTime.UtcNow, CapacityInMB = disk.CapacityInKB / 1024, Backing = new BaseConfigInfoDiskFileBackingInfo { Datastore = file.Datastore, FilePath = path, ProvisioningType = "thin" } } };
         return _disks[fcd.Config.Id.Id] = fcd;
      }

      /// <summary>Whether a first class disk is on the file.</summary>
      private bool HasDiskFile(string path) => _disks.Values.Any(d => (d.Config.Backing as BaseConfigInfoFileBackingInfo)?.FilePath == path);

      private ID[] ListVStorageObject(VcenterVStorageObjectManager manager, ManagedObjectReference datastore) => _disks.Values.Where(d => d.Config.Backing.Datastore.Equals(State(datastore).MoRef)).Select(d => d.Config.Id).ToArray();

      private VStorageObject RetrieveVStorageObject(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore, string[] diskInfoFlags) => Fcd(id, datastore);

      private ManagedObjectReference DeleteVStorageObject_Task(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore)
      {
         return RunTask(State(datastore), "DeleteVStorageObject_Task", () =>
         {
            _disks.Remove(Fcd(id, datastore).Config.Id.Id);
            return null;
         });
      }

      private void RenameVStorageObject(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore, string name) => Fcd(id, datastore).Config.Name = name;

      private ManagedObjectReference InflateDisk_Task(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore)
      {
         return RunTask(State(datastore), "InflateDisk_Task", () =>
         {
            var backing = Fcd(id, datastore).Config.Backing as BaseConfigInfoDiskFileBackingInfo ?? throw Fault("Only a disk file can be inflated.", new NotSupported());
            if (backing.ProvisioningType != "thin") throw Fault("The disk " + id.Id + " is not thin provisioned.", new InvalidArgument { InvalidProperty = "id" });
            backing.ProvisioningType = "eagerZeroedThick";
            return null;
         });
      }

      private ManagedObjectReference ExtendDisk_Task(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore, long newCapacityInMB)
      {
         return RunTask(State(datastore), "ExtendDisk_Task", () =>
         {
            var config = Fcd(id, datastore).Config;
            if (newCapacityInMB <= config.CapacityInMB) throw Fault("The new capacity must be larger than " + config.CapacityInMB + " MB.", new InvalidArgument { InvalidProperty = "newCapacityInMB" });
            config.CapacityInMB = newCapacityInMB;
            return null;
         });
      }

      private ManagedObjectReference CloneVStorageObject_Task(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore, VslmCloneSpec spec)
      {
         return RunTask(State(datastore), "CloneVStorageObject_Task", () =>
         {
            var source = Fcd(id, datastore).Config;
            return NewFcd(spec.Name, source.CapacityInMB, new BaseConfigInfoDiskFileBackingInfo
            {
               Datastore = spec.BackingSpec?.Datastore ?? datastore,
               ProvisioningType = (spec.BackingSpec as VslmCreateSpecDiskFileBackingSpec)?.ProvisioningType ?? (source.Backing as BaseConfigInfoDiskFileBackingInfo)?.ProvisioningType
            });
         });
      }

      private ManagedObjectReference RelocateVStorageObject_Task(VcenterVStorageObjectManager manager, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec)
      {
         return RunTask(State(datastore), "RelocateVStorageObject_Task", () =>
         {
            var disk = Fcd(id, datastore);
            var target = (Datastore)State(spec.BackingSpec.Datastore);
            if (target.Summary.FreeSpace < disk.Config.CapacityInMB << 20) throw Fault("The datastore " + target.Name + " has not enough free space.", new InvalidArgument { InvalidProperty = "spec.backingSpec.datastore" });
            var backing = (BaseConfigInfoFileBackingInfo)disk.Config.Backing;
            var path = $"[{target.Name}] fcd/{disk.Config.Name}.vmdk";
            if (HasDiskFile(path)) throw Fault("The file " + path + " already exists.", new AlreadyExists { Name = path });
            backing.Datastore = target.MoRef;
            backing.FilePath = path;
            if (backing is BaseConfigInfoDiskFileBackingInfo flat) flat.ProvisioningType = (spec.BackingSpec as VslmCreateSpecDiskFileBackingSpec)?.ProvisioningType ?? flat.ProvisioningType;
            return disk;
         });
      }
   }
}
