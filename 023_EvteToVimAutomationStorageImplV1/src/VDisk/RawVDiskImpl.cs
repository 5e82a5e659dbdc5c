/*
 * Represents a disk that carries a device name. Unlike the flat variant, the caller's disk type is
 * forwarded to VDiskImpl rather than fixed, and the device name is stored once for DeviceName.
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
   class RawVDiskImpl: VDiskImpl, RawVDiskInterop, RawVDisk
   {
      private string _deviceName;

      internal RawVDiskImpl(string id, string name,
            string deviceName,
            DatastoreInterop datastore,
            decimal sizeGB,
            DiskType diskType,
            VStorageObject vDisk, StorageClient client) :
         base(id, name, datastore, sizeGB, diskType, vDisk, client)
      {
         // The device name is neither checked for null nor for format, so whatever string arrives
         // is returned as is.
         _deviceName = deviceName;
      }

      public string DeviceName {
         [DebuggerStepThrough]
         get { return _deviceName; }
      }
   }
}
