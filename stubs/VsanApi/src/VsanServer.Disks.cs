// Stand-in for the vSAN health service of the VI server (continued): silent health checks, the disks a host's vSAN
// claims outside disk groups (vSAN direct disks and the vSAN ESA storage pool), disk eligibility for vSAN ESA,
// cluster power, encryption rekey and object relayout. Disks are the VI server stand-in's: a claimed disk carries
// vSAN disk info there, so it is in use and no longer eligible; which kind of claim it is, is kept there too
// (VimService.VsanManagedDisks), where storage pool disks hold the cluster's vSAN objects.
using System;
using System.Collections.Generic;
using System.Linq;
using Vim = EvteTo.Vim;

namespace VsanApi
{
   internal partial class VsanServer
   {
      private const string DirectDiskType = Vim.VimService.VsanDirectDiskType;

      private string[] VsanHealthGetVsanClusterSilentChecks(Vim.VimClient c, VsanHealthGetVsanClusterSilentChecksRequestType r) => Of(c, r.cluster).SilentChecks.ToArray();

      private bool VsanHealthSetVsanClusterSilentChecks(Vim.VimClient c, VsanHealthSetVsanClusterSilentChecksRequestType r)
      {
         var s = Of(c, r.cluster);
         s.SilentChecks = s.SilentChecks.Union(r.addSilentChecks ?? new string[0]).Except(r.removeSilentChecks ?? new string[0]).ToList();
         return true;
      }

      /// <summary>The host's vSAN direct disks and storage pool disks; pool disks are encrypted with the key of the cluster's encryption.</summary>
      private VimVsanHostVsanManagedDisksInfo QueryVsanManagedDisks(Vim.VimClient c, QueryVsanManagedDisksRequestType r)
      {
         var host = Host(c, Ref(r.host));
         var encryption = c.GetView(host.Parent, null) is Vim.ClusterComputeResource cluster ? Of(cluster).Config.dataEncryptionConfig : null;
         var disks = ManagedDisksOf(host).Select(d => (Type: d.Value, Disk: DiskOf(host, d.Key))).ToArray();
         return new VimVsanHostVsanManagedDisksInfo
         {
            vSANDirectDisks = new[] { new VimVsanHostVsanDirectStorage { scsiDisks = disks.Where(d => d.Type == DirectDiskType).Select(d => DirectDisk(d.Disk)).ToArray() } },
            storagePools = new[] { new VimVsanHostStoragePoolInfo { storagePoolDisks = disks.Where(d => d.Type != DirectDiskType).Select(d => new VimVsanHostStoragePoolDiskInfo
            {
               disk = (HostScsiDisk)Bind(d.Disk, typeof(HostScsiDisk)), vsanUuid = d.Disk.VsanDiskInfo.VsanUuid, diskType = d.Type, isMounted = true, isMountedSpecified = true,
               isEncrypted = encryption?.encryptionEnabled == true, isEncryptedSpecified = true, dekId = encryption?.encryptionEnabled == true ? encryption.dekId : null
            }).ToArray() } }
         };
      }

      /// <summary>A vSAN direct disk holds no vSAN objects, so none of its capacity is used.</summary>
      private static VimVsanHostVsanScsiDisk DirectDisk(Vim.HostScsiDisk disk)
      {
         var direct = (VimVsanHostVsanScsiDisk)Bind(disk, typeof(VimVsanHostVsanScsiDisk));
         (direct.usedCapacity, direct.usedCapacitySpecified) = (0, true);
         return direct;
      }

      /// <summary>Claims flash disks of each host into its storage pool, as a task of the first host.</summary>
      private ManagedObjectReference VsanAddStoragePoolDisk(Vim.VimClient c, VsanAddStoragePoolDiskRequestType r) =>
         ChangeTask(c, Ref(r.specs[0].host), "VsanAddStoragePoolDisk", () => r.specs.SelectMany(s => s.disks.Select(d => Claim(Host(c, Ref(s.host)), d.diskName, d.diskType))).ToArray());

      /// <summary>Releases the storage pool disks of the given vSAN UUIDs from the cluster's hosts, as a task of the cluster.</summary>
      private ManagedObjectReference VsanDeleteStoragePoolDisk(Vim.VimClient c, VsanDeleteStoragePoolDiskRequestType r)
      {
         var hosts = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).ToArray();
         return ChangeTask(c, Ref(r.cluster), "VsanDeleteStoragePoolDisk", () => Array.ForEach(r.spec.diskUuids, uuid =>
            Release(hosts, (h, n) => ManagedDisksOf(h)[n] != DirectDiskType && DiskOf(h, n).VsanDiskInfo.VsanUuid == uuid, $"The cluster has no storage pool disk of the vSAN UUID {uuid}.")));
      }

      /// <summary>Releases the vSAN direct disks of the given names from the cluster's hosts, as a task of the cluster.</summary>
      private ManagedObjectReference RemoveDiskEx(Vim.VimClient c, RemoveDiskExRequestType r)
      {
         var hosts = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).ToArray();
         return ChangeTask(c, Ref(r.cluster), "RemoveDiskEx", () => Array.ForEach(r.disks, d =>
            Release(hosts, (h, n) => n == d.canonicalName && ManagedDisksOf(h)[n] == DirectDiskType, $"The disk {d.canonicalName} is not a vSAN direct disk of the cluster.")));
      }

      /// <summary>The flash disks of each host that no vSAN claim uses, one controller a host.</summary>
      private VsanClusterHclInfo VsanGetHclInfoForEligibleDisks(Vim.VimClient c, VsanGetHclInfoForEligibleDisksRequestType r) => new VsanClusterHclInfo
      {
         hostResults = r.querySpec.hosts.Select(h => Host(c, Ref(h))).Select(h => new VsanHostHclInfo
         {
            hostname = h.Name, hclChecked = true, host = (ManagedObjectReference)Bind(h.MoRef, typeof(ManagedObjectReference)),
            controllers = new[] { new VsanHclControllerInfo { deviceName = "vmhba0", disks = h.Config.StorageDevice.ScsiLun.OfType<Vim.HostScsiDisk>().Where(d => d.Ssd == true && d.VsanDiskInfo == null)
               .Select(d => new VsanHclDiskInfo { deviceName = d.CanonicalName, isSsd = true, isSsdSpecified = true, capacity = d.Capacity.Block * d.Capacity.BlockSize, capacitySpecified = true }).ToArray() } }
         }).ToArray()
      };

      private ClusterPowerContext QueryClusterPowerContext(Vim.VimClient c, QueryClusterPowerContextRequestType r) => Of(c, r.cluster).Power;

      /// <summary>Brings a vSAN cluster to the target power status as a task of the cluster; a cluster already there is refused.</summary>
      private ManagedObjectReference PerformClusterPowerAction(Vim.VimClient c, PerformClusterPowerActionRequestType r)
      {
         var cluster = VsanCluster(c, r.cluster);
         var power = Of(cluster).Power;
         if (power.currentClusterPowerStatus == r.spec.targetPowerStatus)
            throw new Vim.VimException($"The cluster {cluster.Name} is already in the power status {r.spec.targetPowerStatus}.");
         return power.trackingTask = ChangeTask(c, cluster.MoRef, "PerformClusterPowerAction", () => power.currentClusterPowerStatus = r.spec.targetPowerStatus);
      }

      /// <summary>A shallow rekey gives the encrypted cluster a new key encryption key; a deep one also a new data encryption key.</summary>
      private ManagedObjectReference VsanEncryptedClusterRekey_Task(Vim.VimClient c, VsanEncryptedClusterRekeyRequestType r) => ChangeTask(c, r.encryptedCluster, "VsanEncryptedClusterRekey_Task", s =>
      {
         var config = s.Config.dataEncryptionConfig;
         if (config?.encryptionEnabled != true)
            throw new Vim.VimException("Encryption is not enabled on the cluster.");
         config.kekId = Guid.NewGuid().ToString();
         if (r.deepRekey)
            (config.dekId, config.dekGenerationId, config.dekGenerationIdSpecified) = (Guid.NewGuid().ToString(), config.dekGenerationId + 1, true);
         return config.kekId;
      });

      /// <summary>Relayouts the objects of a vSAN cluster as a task of the cluster; the task's result is their UUIDs.</summary>
      private ManagedObjectReference RelayoutObjects(Vim.VimClient c, RelayoutObjectsRequestType r)
      {
         var cluster = VsanCluster(c, r.cluster);
         return ChangeTask(c, cluster.MoRef, "RelayoutObjects", () => Server(c).VsanObjects(cluster.MoRef).Select(o => o.Uuid).ToArray());
      }

      /// <summary>Claims a free disk of the host for vSAN outside disk groups; a storage pool takes flash disks only.</summary>
      private string Claim(Vim.HostSystem host, string name, string type)
      {
         var disk = DiskOf(host, name);
         if (disk.VsanDiskInfo != null)
            throw new Vim.VimException($"The disk {name} of host {host.Name} is already in use by vSAN.");
         if (type != DirectDiskType && disk.Ssd != true)
            throw new Vim.VimException($"The disk {name} of host {host.Name} is not a flash disk.");
         disk.VsanDiskInfo = new Vim.VsanHostVsanDiskInfo { VsanUuid = Guid.NewGuid().ToString(), FormatVersion = FormatVersion };
         ManagedDisksOf(host)[name] = type;
         return name;
      }

      /// <summary>Releases the first disk that a host claims outside disk groups and the test takes; none is refused with the message.</summary>
      private void Release(Vim.HostSystem[] hosts, Func<Vim.HostSystem, string, bool> test, string missing)
      {
         var (host, name) = hosts.SelectMany(h => ManagedDisksOf(h).Keys.Where(n => test(h, n)).Select(n => (h, n))).FirstOrDefault();
         if (host == null)
            throw new Vim.VimException(missing);
         ManagedDisksOf(host).Remove(name);
         DiskOf(host, name).VsanDiskInfo = null;
      }

      private static Dictionary<string, string> ManagedDisksOf(Vim.HostSystem host)
      {
         var managed = Server(host.Client).VsanManagedDisks;
         return managed.TryGetValue(host.MoRef.Value, out var disks) ? disks : managed[host.MoRef.Value] = new Dictionary<string, string>();
      }

      private static Vim.HostScsiDisk DiskOf(Vim.HostSystem host, string name) =>
         host.Config.StorageDevice.ScsiLun.OfType<Vim.HostScsiDisk>().FirstOrDefault(d => d.CanonicalName == name) ?? throw new Vim.VimException($"The disk {name} is not on host {host.Name}.");
   }
}
