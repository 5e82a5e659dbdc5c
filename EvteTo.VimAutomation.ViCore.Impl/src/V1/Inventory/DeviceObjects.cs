/*
 * Wraps a VM's virtual disk and a host's SCSI LUN as inventory objects whose ids and distinguished
 * names come from their parent's. Each keeps its parent and the raw server object and reads its
 * properties from that object. VsanStatus alone queries the host's vSAN system, and it does so on
 * every read.
 */
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Inventory
{
   /// <summary>
   /// A virtual disk of a VM.
   /// </summary>
   public class HardDiskImpl : HardDiskInteropBase
   {
      /// <summary>
      /// The id is the VM id, a slash and the disk key, so vm-1 with key 2000 gives vm-1/2000.
      /// </summary>
      public HardDiskImpl(VIAutomationImpl client, VirtualMachineImpl vm, VirtualDisk disk)
         : base(client, vm.Id + "/" + disk.Key, DistinguishedName.AppendRdn(vm.Uid, "HardDisk", disk.Key.ToString()), disk)
      {
         VM = vm;
         Disk = disk;
      }

      internal VirtualMachineImpl VM { get; }

      internal VirtualDisk Disk { get; }

      /// <summary>
      /// Null when the disk's backing is not file-based.
      /// </summary>
      internal VirtualDeviceFileBackingInfo Backing => Disk.Backing as VirtualDeviceFileBackingInfo;

      public override string Name => Disk.DeviceInfo?.Label;

      public override VIObject Parent => VM;
   }

   /// <summary>
   /// A SCSI device that a host sees.
   /// </summary>
   public class ScsiLunImpl : ScsiLunInteropBase
   {
      public ScsiLunImpl(VIAutomationImpl client, VMHostImpl host, ScsiLun lun)
         : base(client, host.Id + "/" + lun.Key, DistinguishedName.AppendRdn(host.Uid, "ScsiLun", lun.Key), lun)
      {
         Host = host;
         Lun = lun;
      }

      private const decimal GB = 1024 * 1024 * 1024;

      internal VMHostImpl Host { get; }

      internal ScsiLun Lun { get; }

      public override string Name => Lun.DisplayName;

      public override string CanonicalName => Lun.CanonicalName;

      public override ViCore.Interop.V1.Inventory.VMHostInterop VMHost => Host;

      /// <summary>
      /// Blocks times block size over 2^30: 2,097,152 blocks of 512 bytes give 1 GB. A LUN that is
      /// not a HostScsiDisk reports 0.
      /// </summary>
      public override decimal CapacityGB => Lun is HostScsiDisk disk ? (decimal)disk.Capacity.Block * disk.Capacity.BlockSize / GB : 0;

      /// <summary>
      /// The disk's state for vSAN ("inUse", "eligible", "ineligible") as the host's vSAN system reports it.
      /// </summary>
      public override string VsanStatus =>
         ((HostVsanSystem)Client.Connectivity.ViNetClient.GetView(Host.View.ConfigManager.VsanSystem, null))
            .QueryDisksForVsan(new[] { CanonicalName })?.FirstOrDefault()?.State;
   }
}
