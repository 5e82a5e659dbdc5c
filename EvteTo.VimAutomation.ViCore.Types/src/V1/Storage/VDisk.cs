/*
 * VDisk gives a Datastore and a DiskType; FlatVDisk adds a storage format, while RawVDisk adds
 * nothing.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk
{
   public interface VDisk : VIObject, V1.ExtensionData
   {
      V1.DatastoreManagement.Datastore Datastore { get; }

      V1.VirtualDevice.DiskType DiskType { get; }
   }

   public interface FlatVDisk : VDisk
   {
      VDiskStorageFormat StorageFormat { get; }
   }

   public interface RawVDisk : VDisk
   {
   }

   /// <summary>
   /// Unset is 0, so an unassigned format reads Unset.
   /// </summary>
   public enum VDiskStorageFormat
   {
      Unset,
      Thin,
      Thick,
      LazyZeroedThick,
      EagerZeroedThick
   }
}
