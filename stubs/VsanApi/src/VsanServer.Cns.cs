// Stand-in for the CNS volume manager of the vSAN service: the volumes of each VI server stand-in, kept by its host.
// A block volume is a first class disk of that server's datastores (one given, or one made on the datastore with the most
// free space), a file volume a vSAN file share of the file service stand-in; attaching a volume adds its disk to a VM of
// that server, detaching removes it. Changes run as tasks of that server.
using System;
using System.Collections.Generic;
using System.Linq;
using Vim = EvteTo.Vim;

namespace VsanApi
{
   internal partial class VsanServer
   {
      /// <summary>CNS volumes by server host.</summary>
      private static readonly Dictionary<string, List<CnsVolume>> CnsVolumes = new Dictionary<string, List<CnsVolume>>();

      private List<CnsVolume> Volumes
      {
         get
         {
            var key = new Uri(_factory.Url).Authority;
            return CnsVolumes.TryGetValue(key, out var volumes) ? volumes : CnsVolumes[key] = new List<CnsVolume>();
         }
      }

      private CnsQueryResult CnsQueryVolume(Vim.VimClient c, CnsQueryVolumeRequestType r)
      {
         // Only the filter's cursor is used here, so every volume is paged through whatever IDs,
         // names or datastores the filter gives, unlike CNS, which returns only the volumes that
         // match the filter.
         var (offset, limit) = ((int)(r.filter?.cursor?.offset ?? 0), (int)(r.filter?.cursor?.limit ?? int.MaxValue));
         var page = Volumes.Skip(offset).Take(limit).ToArray();
         return new CnsQueryResult { volumes = page, cursor = new CnsCursor { offset = offset + page.Length, limit = limit, totalRecords = Volumes.Count, totalRecordsSpecified = true } };
      }

      /// <summary>Each spec is checked, and its disk found or made, before the task adds the volumes.</summary>
      private ManagedObjectReference CnsCreateVolume(Vim.VimClient c, CnsCreateVolumeRequestType r)
      {
         var fcds = new Vim.VcenterVStorageObjectManager(c, c.ServiceContent.VStorageObjectManager);
         var volumes = r.createSpecs.Select(s =>
         {
            if (s.backingObjectDetails is CnsVsanFileShareBackingDetails file)
               return FileVolume(c, s, file);
            var block = (CnsBlockBackingDetails)s.backingObjectDetails;
            Vim.VStorageObject disk;
            if (block.backingDiskId != null)
            {
               disk = c.FindEntityViews(typeof(Vim.Datastore), null, null, null).SelectMany(d => fcds.ListVStorageObject(d.MoRef).Where(i => i.Id == block.backingDiskId).Select(i => fcds.RetrieveVStorageObject(i, d.MoRef, null))).FirstOrDefault()
                  ?? throw new Vim.VimException($"The virtual disk {block.backingDiskId} was not found.");
               if (Volumes.Any(v => v.volumeId.id == block.backingDiskId))
                  throw new Vim.VimException($"The virtual disk {block.backingDiskId} already backs a CNS volume.");
            }
            else
            {
               var ds = (s.datastores ?? new ManagedObjectReference[0]).Select(d => (Vim.Datastore)c.GetView(Ref(d), null)).OrderByDescending(d => d.Summary.FreeSpace).FirstOrDefault()
                  ?? throw new Vim.VimException("A datastore is required for a new block volume.");
               disk = fcds.CreateDisk(new Vim.VslmCreateSpec { Name = s.name, CapacityInMB = block.capacityInMb, BackingSpec = new Vim.VslmCreateSpecDiskFileBackingSpec { Datastore = ds.MoRef, ProvisioningType = "thin" } });
            }
            var backing = (Vim.BaseConfigInfoFileBackingInfo)disk.Config.Backing;
            return new CnsVolume
            {
               volumeId = new CnsVolumeId { id = disk.Config.Id.Id }, name = s.name, volumeType = s.volumeType, metadata = s.metadata, datastoreUrl = ((Vim.Datastore)c.GetView(backing.Datastore, null)).Info.Url,
               storagePolicyId = (s.profile?.FirstOrDefault() as VirtualMachineDefinedProfileSpec)?.profileId,
               backingObjectDetails = new CnsBlockBackingDetails { backingDiskId = disk.Config.Id.Id, backingDiskPath = backing.FilePath, capacityInMb = disk.Config.CapacityInMB, capacityInMbSpecified = true }
            };
         }).ToArray();
         // The task's result is null in this stub, whereas CNS gives a batch result holding each
         // created volume's ID or its fault.
         return RunTask(c, c.ServiceContent.RootFolder, "CnsCreateVolume", () => { Volumes.AddRange(volumes); return null; });
      }

      /// <summary>A file volume is a vSAN file share of this server: the one given, or a new one in the first file service domain of the cluster of the first datastore's hosts.</summary>
      private CnsVolume FileVolume(Vim.VimClient c, CnsVolumeCreateSpec s, CnsVsanFileShareBackingDetails file)
      {
         if (file.backingFileId == null)
         {
            var ds = (Vim.Datastore)c.GetView(Ref(s.datastores?.FirstOrDefault()), null);
            var cluster = (ManagedObjectReference)Bind(ds.Host.Select(h => Host(c, h.Key).Parent).FirstOrDefault(p => p.Type == "ClusterComputeResource")
               ?? throw new Vim.VimException($"The datastore {ds.Name} is not a datastore of a cluster."), typeof(ManagedObjectReference));
            var spec = s.createSpec as CnsVSANFileCreateSpec;
            VsanCreateFileShare(c, new VsanCreateFileShareRequestType
            {
               cluster = cluster,
               config = new VsanFileShareConfig
               {
                  name = s.name, domainName = Of(c, cluster).Files.Domains.FirstOrDefault()?.config.name, quota = file.capacityInMb + "MB", storagePolicy = s.profile?.FirstOrDefault(),
                  softQuota = spec?.softQuotaInMbSpecified == true ? spec.softQuotaInMb + "MB" : null, permission = spec?.permission
               }
            });
            file.backingFileId = Of(c, cluster).Files.Shares.Single(x => x.config.name == s.name).uuid;
         }
         var share = ServerSettings().SelectMany(f => f.Files.Shares).FirstOrDefault(x => x.uuid == file.backingFileId)
            ?? throw new Vim.VimException($"The file share {file.backingFileId} was not found.");
         if (Volumes.Any(v => v.volumeId.id == share.uuid))
            throw new Vim.VimException($"The file share {share.config.name} already backs a CNS volume.");
         return new CnsVolume
         {
            volumeId = new CnsVolumeId { id = share.uuid }, name = s.name, volumeType = s.volumeType, metadata = s.metadata,
            backingObjectDetails = new CnsVsanFileShareBackingDetails { backingFileId = share.uuid, name = share.config.name, accessPoints = share.runtime.accessPoints, capacityInMb = file.capacityInMb, capacityInMbSpecified = file.capacityInMbSpecified }
         };
      }

      private ManagedObjectReference CnsUpdateVolumeMetadata(Vim.VimClient c, CnsUpdateVolumeMetadataRequestType r)
      {
         var updates = r.updateSpecs.Select(s => (volume: Volume(s.volumeId), s.metadata)).ToArray();
         return RunTask(c, c.ServiceContent.RootFolder, "CnsUpdateVolumeMetadata", () => { foreach (var u in updates) u.volume.metadata = u.metadata; return null; });
      }

      private ManagedObjectReference CnsDeleteVolume(Vim.VimClient c, CnsDeleteVolumeRequestType r)
      {
         var volumes = r.volumeIds.Select(Volume).ToArray();
         // The request's deleteDisk flag is ignored: only the volume entries are dropped and their
         // disks or shares stay, unlike CNS, which also deletes the backing disk when deleteDisk
         // is true.
         return RunTask(c, c.ServiceContent.RootFolder, "CnsDeleteVolume", () => { Volumes.RemoveAll(volumes.Contains); return null; });
      }

      private ManagedObjectReference CnsAttachVolume(Vim.VimClient c, CnsAttachVolumeRequestType r) => Attach(c, r.attachSpecs, true);

      private ManagedObjectReference CnsDetachVolume(Vim.VimClient c, CnsDetachVolumeRequestType r) => Attach(c, r.detachSpecs, false);

      /// <summary>As a task of the first VM: adds each volume's disk to its VM, or removes it, through the VM's reconfiguration; a block volume already attached to any VM (or, to detach, not attached to the VM) fails the task.</summary>
      private ManagedObjectReference Attach(Vim.VimClient c, CnsVolumeAttachDetachSpec[] specs, bool attach) => RunTask(c, Ref(specs[0].vm), attach ? "CnsAttachVolume" : "CnsDetachVolume", () =>
      {
         foreach (var s in specs)
         {
            var block = Volume(s.volumeId).backingObjectDetails as CnsBlockBackingDetails ?? throw new Vim.VimException($"The CNS volume {s.volumeId.id} is not a block volume.");
            var vm = c.GetView(Ref(s.vm), null) as Vim.VirtualMachine ?? throw new Vim.VimException($"'{s.vm.Value}' is not a virtual machine.");
            Vim.VirtualDisk DiskOf(Vim.VirtualMachine v) => v.Config.Hardware.Device.OfType<Vim.VirtualDisk>().FirstOrDefault(d => (d.Backing as Vim.VirtualDeviceFileBackingInfo)?.FileName == block.backingDiskPath);
            var disk = DiskOf(vm);
            var holder = attach ? c.FindEntityViews(typeof(Vim.VirtualMachine), null, null, null).Cast<Vim.VirtualMachine>().FirstOrDefault(v => DiskOf(v) != null) : disk == null ? vm : null;
            if (holder != null)
               throw new Vim.VimException($"The CNS volume {s.volumeId.id} is {(attach ? "already" : "not")} attached to the virtual machine {holder.Name}.");
            c.WaitForTask(vm.ReconfigVM_Task(new Vim.VirtualMachineConfigSpec
            {
               DeviceChange = new[] { new Vim.VirtualDeviceConfigSpec
               {
                  Operation = attach ? Vim.VirtualDeviceConfigSpecOperation.add : Vim.VirtualDeviceConfigSpecOperation.remove,
                  Device = disk ?? new Vim.VirtualDisk { CapacityInKB = block.capacityInMb << 10, Backing = new Vim.VirtualDiskFlatVer2BackingInfo { FileName = block.backingDiskPath, DiskMode = "persistent" } }
               } }
            }));
         }
         // The task's result is null here, whereas CNS tasks give a batch result with a result or
         // fault per volume.
         return null;
      });

      private CnsVolume Volume(CnsVolumeId id) => Volumes.FirstOrDefault(v => v.volumeId.id == id?.id) ?? throw new Vim.VimException($"The CNS volume {id?.id} was not found.");
   }
}
