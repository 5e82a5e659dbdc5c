/*
 * Represents one vSAN component as a value holder. The constructor passes the uuid, the type label
 * "VsanComponent" and the connection id to the base class, then stores the owning object, status,
 * component type, disks and cluster. Every property returns its stored field unchanged, and
 * nothing in this class writes the fields after construction.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VimType = EvteTo.Vim;
using IfcStorageType = EvteTo.VimAutomation.Storage.Types.V1;
using VsanType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VICoreType = EvteTo.VimAutomation.ViCore.Types.V1;
using VICoreHostsType = EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanComponentImpl : StorageObjectCoreImpl, VsanComponentInterop
   {
      private string _uuid;
      private VsanObject _vsanObject;
      private VsanComponentStatus _status;
      private VsanComponentType _type;
      private VsanDisk _vsanDisk;
      private VsanStoragePoolDisk _vsanStoragePoolDisk;
      private Cluster _cluster;

      /// <summary>
      /// Every argument is stored as given with no null checks, so a null disk, object or cluster
      /// passed here comes back as null from the matching property.
      /// </summary>
      public VsanComponentImpl(string uuid, VsanObject vsanObject, VsanComponentStatus status, VsanComponentType type, VsanDisk vsanDisk, 
                               VsanStoragePoolDisk vsanStoragePoolDisk, Cluster cluster, string connectionId)
         : base(uuid, "VsanComponent", connectionId)
      {
         _uuid = uuid;
         _vsanDisk = vsanDisk;
         _vsanStoragePoolDisk = vsanStoragePoolDisk;
         _vsanObject = vsanObject;
         _cluster = cluster;
         _status = status;
         _type = type;
      }

      /// <summary>
      /// Id and Uuid return the same uuid, so unlike the disk ids in this namespace, a component's
      /// id has no host prefix.
      /// </summary>
      public string Id => _uuid;

      public string Uuid => _uuid;

      public VsanObject VsanObject => _vsanObject;

      public VsanComponentStatus Status => _status;

      public VsanComponentType Type => _type;
      
      public VsanDisk VsanDisk => _vsanDisk;

      public VsanStoragePoolDisk VsanStoragePoolDisk => _vsanStoragePoolDisk;

      public Cluster Cluster => _cluster;
   }
}
