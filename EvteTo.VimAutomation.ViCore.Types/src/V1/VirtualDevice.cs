/*
 * Device interfaces, all derived from VirtualDevice and its VIObject Parent, plus the disk,
 * adapter and controller enums.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice
{
   public interface VirtualDevice : VIObject, V1.ExtensionData
   {
      VIObject Parent { get; }
   }

   public interface HardDisk : VirtualDevice
   {
   }

   public interface FlatHardDisk : HardDisk
   {
   }

   public interface RawHardDisk : HardDisk
   {
      string DeviceName { get; }
   }

   public interface ScsiController : VirtualDevice
   {
      ScsiBusSharingMode BusSharingMode { get; }
   }

   public enum ScsiBusSharingMode
   {
      NoSharing
   }

   public enum PersistencePolicy
   {
   }

   public interface NetworkAdapter : VirtualDevice
   {
   }

   public interface CDDrive : VirtualDevice
   {
   }

   public interface FloppyDrive : VirtualDevice
   {
   }

   public interface UsbDevice : VirtualDevice
   {
   }

   public interface PassThroughDevice : VirtualDevice
   {
   }

   public interface PciPassthroughDevice : PassThroughDevice
   {
   }

   public interface ScsiPassthroughDevice : PassThroughDevice
   {
   }

   /// <summary>
   /// Flat is 0 and Unset is 3, so default(DiskType) is Flat, not Unset. VirtualMode and
   /// PhysicalMode share the values 1 and 2 with RawVirtual and RawPhysical. A switch therefore
   /// cannot list both names of one value, and ToString on 1 may print either name.
   /// </summary>
   public enum DiskType
   {
      Flat,
      RawVirtual,
      RawPhysical,
      Unset,
      VirtualMode = RawVirtual,
      PhysicalMode = RawPhysical
   }

   public enum VirtualDiskSectorSize
   {
   }

   /// <summary>
   /// Thin is 0 and there is no Unset, so an unassigned format reads Thin. Thick is 1 here but 2 in
   /// VDiskStorageFormat, so convert between the two enums by name, not by number.
   /// </summary>
   public enum VirtualDiskStorageFormat
   {
      Thin,
      Thick,
      EagerZeroedThick,
      Sparse,
      Seesparse
   }

   public enum VirtualNetworkAdapterType
   {
   }

   public enum VrdmaDeviceProtocol
   {
   }

   public enum PassthroughDeviceType
   {
   }

   public enum ScsiControllerType
   {
   }
}
