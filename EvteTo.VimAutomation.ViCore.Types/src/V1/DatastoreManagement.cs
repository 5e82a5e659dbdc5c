/*
 * Declares storage types; Datastore and DatastoreCluster are both StorageResources. A datastore
 * gives its capacity in both MB and GB, and reaches its datacenter and parent folder both by id
 * and by object.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement
{
   public interface StorageResource : VIObject, V1.ExtensionData
   {
   }

   public interface Datastore : StorageResource
   {
      /// <summary>
      /// MB figures sit alongside the CapacityGB and FreeSpaceGB values declared below.
      /// </summary>
      decimal FreeSpaceMB { get; }

      decimal CapacityMB { get; }

      bool Accessible { get; }

      string Type { get; }

      string DatacenterId { get; }

      V1.Inventory.Datacenter Datacenter { get; }

      string ParentFolderId { get; }

      V1.Inventory.Folder ParentFolder { get; }

      string DatastoreBrowserPath { get; }

      bool StorageIOControlEnabled { get; }

      /// <summary>
      /// Nullable, so the threshold may be absent.
      /// </summary>
      int? CongestionThresholdMillisecond { get; }

      DatastoreState State { get; }

      decimal CapacityGB { get; }

      decimal FreeSpaceGB { get; }

      System.Collections.Generic.IDictionary<string, string> CustomFields { get; }

      V1.VirtualDevice.VirtualDiskSectorSize[] SupportedSectorSize { get; }
   }

   public interface DatastoreCluster : StorageResource
   {
      decimal CapacityGB { get; }

      decimal FreeSpaceGB { get; }

      /// <summary>
      /// Reuses the cluster DrsAutomationLevel enum for storage DRS.
      /// </summary>
      V1.Cluster.DrsAutomationLevel SdrsAutomationLevel { get; }

      bool IOLoadBalanceEnabled { get; }

      int? IOLatencyThresholdMillisecond { get; }

      int? SpaceUtilizationThresholdPercent { get; }

      IDictionary<string, string> CustomFields { get; }
   }

   /// <summary>
   /// An empty marker interface.
   /// </summary>
   public interface DatastoreItem
   {
   }

   public enum DatastoreItemType
   {
   }

   public enum DatastoreState
   {
   }
}
