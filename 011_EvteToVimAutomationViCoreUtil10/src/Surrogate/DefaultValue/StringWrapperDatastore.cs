/*
 * Presents a string as a Datastore so it can be passed where that interface is required. The
 * constructor forwards the string to StringWrapperImpl and adds no fields. Every Datastore member
 * here throws NotImplementedException, including the capacity and free-space figures in both MB
 * and GB and the LockUpdates/UnlockUpdates pair. Unlike StringWrapperCluster, this class has no
 * auto-properties, so no member returns a value of its own.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   public class StringWrapperDatastore : StringWrapperImpl, Datastore
   {
      public StringWrapperDatastore(string str) : base(str)
      {
      }

      /// <summary>
      /// Throws instead of reporting zero, so summing free space over a list that holds a wrapper
      /// fails rather than quietly undercounting.
      /// </summary>
      public decimal FreeSpaceMB
      {
         get { throw new System.NotImplementedException(); }
      }

      public decimal CapacityMB
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool Accessible
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Type
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Id
      {
         get { throw new System.NotImplementedException(); }
      }

      public string DatacenterId
      {
         get { throw new System.NotImplementedException(); }
      }

      public Datacenter Datacenter
      {
         get { throw new System.NotImplementedException(); }
      }

      public string ParentFolderId
      {
         get { throw new System.NotImplementedException(); }
      }

      public Folder ParentFolder
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Name
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Uid
      {
         get { throw new System.NotImplementedException(); }
      }

      public string DatastoreBrowserPath
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool StorageIOControlEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? CongestionThresholdMillisecond
      {
         get { throw new System.NotImplementedException(); }
      }

      public DatastoreState State
      {
         get { throw new System.NotImplementedException(); }
      }

      public object ExtensionData
      {
         get { throw new System.NotImplementedException(); }
      }

      public void LockUpdates()
      {
         throw new System.NotImplementedException();
      }

      public void UnlockUpdates()
      {
         throw new System.NotImplementedException();
      }

      /// <summary>
      /// The GB figures throw independently of the MB ones; nothing here is derived from CapacityMB
      /// or FreeSpaceMB.
      /// </summary>
      public decimal CapacityGB
      {
         get { throw new System.NotImplementedException(); }
      }

      public decimal FreeSpaceGB
      {
         get { throw new System.NotImplementedException(); }
      }

      public System.Collections.Generic.IDictionary<string, string> CustomFields
      {
         get { throw new System.NotImplementedException(); }
      }

      /// <summary>
      /// Throws instead of returning an empty array, so enumerating supported sizes on a wrapper
      /// ends in an exception rather than zero iterations.
      /// </summary>
      public VirtualDiskSectorSize[] SupportedSectorSize
      {
         get { throw new System.NotImplementedException(); }
      }
   }
}
