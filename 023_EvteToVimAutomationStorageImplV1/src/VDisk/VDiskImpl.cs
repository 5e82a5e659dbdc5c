/*
 * Base for disk objects. The constructor builds a composite id from the datastore and disk ids and
 * reads the backing file path from the storage object. It keeps the datastore, capacity, disk type
 * and raw storage object for read-only getters.
 */
using System.Diagnostics;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;

namespace EvteTo.VimAutomation.Storage.Impl.V1.VDisk
{
   class VDiskImpl : StorageObjectImpl, VDiskInterop
   {
      private string _filename;
      private decimal _capacityGB;
      private DatastoreInterop _datastore;
      private DiskType _diskType;
      private object _extensionData;

      internal VDiskImpl(string id, string name, DatastoreInterop datastore, 
         decimal sizeGB, DiskType diskType, VStorageObject vDisk, StorageClient client) :
         base(ConcatDsIdAndVdiskId(datastore.Id, id), name, "VDisk", client.VIClient.ConnectionId)
      {
         // The backing must be a BaseConfigInfoFileBackingInfo; otherwise the as cast yields null
         // and reading FilePath throws.
         _filename = (((vDisk.Config.Backing) as BaseConfigInfoFileBackingInfo).FilePath);
         _datastore = datastore;
         _capacityGB = sizeGB;
         _diskType = diskType;
         _extensionData = vDisk;
      }

      /// <summary>
      /// Joins the two ids with a colon: datastore id ds-1 and disk id abc give ds-1:abc. String
      /// concatenation treats a null part as empty, so a null disk id gives ds-1:.
      /// </summary>
      internal static string ConcatDsIdAndVdiskId(string datastoreId, string vdiskId)
      {
         return datastoreId + ":" + vdiskId;
      }

      public string Filename {
         [DebuggerStepThrough]
         get { return _filename; }
      }

      public DiskType DiskType {
         [DebuggerStepThrough]
         get { return _diskType; }
      }

      public decimal CapacityGB {
         [DebuggerStepThrough]
         get { return _capacityGB; }
      }

      public Datastore Datastore {
         [DebuggerStepThrough]
         get { return _datastore; }
      }

      public object ExtensionData {
         [DebuggerStepThrough]
         get { return _extensionData; }
      }

      public void LockUpdates()
      {
      }

      public void UnlockUpdates()
      {
      }
   }
}
