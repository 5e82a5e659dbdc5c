using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Inventory
{
   /// <summary>
   /// A virtual disk of a VM.
   /// </summary>
   public class HardDiskImpl : HardDiskInteropBase
   {
      public HardDiskImpl(VIAutomationImpl client, VirtualMachineImpl vm, VirtualDisk disk)
         : base(client, vm.Id + "/" + disk.Key, DistinguishedName.AppendRdn(vm.Uid, "HardDisk", disk.Key.ToString()), disk)
      {
         VM = vm;
         Disk = disk;
      }

      internal VirtualMachineImpl VM { get; }

      internal VirtualDisk Disk { get; }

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
         VMHost = host;
         Lun = lun;
      }

      internal VMHostImpl VMHost { get; }

      internal ScsiLun Lun { get; }

      public override string Name => Lun.DisplayName;

      public override string CanonicalName => Lun.CanonicalName;
   }
}
