/*
 * Interop faces for virtual disks; flat and raw disks extend the shared disk face.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk
{
   public interface VDiskInterop : V1.VIObjectInterop, Types.V1.Storage.VDisk.VDisk
   {
   }

   public interface FlatVDiskInterop : VDiskInterop
   {
   }

   public interface RawVDiskInterop : VDiskInterop
   {
   }

   public interface VDiskCnsVolumeInterop
   {
   }
}
