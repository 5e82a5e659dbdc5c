/*
 * Represents a disk whose type is always DiskType.Flat, since that value is passed to VDiskImpl
 * rather than taken from the caller. The class adds only the storage format, which the
 * StorageFormat getter returns unchanged.
 */
using System.Diagnostics;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.Storage.Impl.V1.VDisk
{
   class FlatVDiskImpl: VDiskImpl, FlatVDiskInterop, FlatVDisk
   {
      private VDiskStorageFormat _storageFormat;

      internal FlatVDiskImpl(string id, string name,
            DatastoreInterop datastore, 
            decimal sizeGB,
            VDiskStorageFormat storageFormat,
            VStorageObject vDisk, StorageClient client) :
         base(id, name, datastore, sizeGB, DiskType.Flat, vDisk, client)
      {
         // Set only here and never reassigned, so StorageFormat keeps the value supplied when the
         // object was built.
         _storageFormat = storageFormat;
      }

      public VDiskStorageFormat StorageFormat {
         [DebuggerStepThrough]
         get { return _storageFormat; }
      }
   }
}
