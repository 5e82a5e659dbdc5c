/*
 * Interop faces for VM devices: hard disks, CD and floppy drives, network adapters, pass-through
 * and USB devices all extend the shared device face, and only the hard disk also joins a public
 * device type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice
{
   public interface VirtualDeviceInterop : V1.VIObjectInterop, Types.V1.VirtualDevice.VirtualDevice
   {
   }

   public interface HardDiskInterop : VirtualDeviceInterop, Types.V1.VirtualDevice.HardDisk
   {
   }

   public interface CDDriveInterop : VirtualDeviceInterop
   {
   }

   public interface FloppyDriveInterop : VirtualDeviceInterop
   {
   }

   public interface NetworkAdapterInterop : VirtualDeviceInterop
   {
      /// <summary>
      /// Network adapters alone expose the id of their parent, as a string.
      /// </summary>
      string ParentId { get; }
   }

   public interface PassThroughDeviceInterop : VirtualDeviceInterop
   {
   }

   public interface UsbDeviceInterop : VirtualDeviceInterop
   {
   }

   public interface VirtualNetworkAdapterExtensionParametersInterop
   {
   }
}
