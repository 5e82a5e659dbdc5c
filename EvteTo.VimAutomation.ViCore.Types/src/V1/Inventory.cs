/*
 * Inventory interfaces for folders, datacenters, clusters, hosts, virtual machines and related
 * items, with the enums they report; every interface except VIContainer and InventoryItem itself
 * extends InventoryItem. Parents come as objects, and for folders, datacenters and clusters also
 * as id strings. Those three types each declare their own CustomFields dictionary.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Inventory
{
   public interface InventoryItem : VIObject, V1.ExtensionData
   {
   }

   public interface VIContainer : VIObject, V1.ExtensionData
   {
   }

   public interface Folder : InventoryItem
   {
      InventoryItem Parent { get; }

      bool IsChildTypeVm { get; }

      bool IsChildTypeComputeResource { get; }

      bool IsChildTypeDatacenter { get; }

      bool IsChildTypeDatastore { get; }

      FolderType Type { get; }

      string ParentId { get; }

      System.Collections.Generic.IDictionary<string, string> CustomFields { get; }
   }

   public interface Datacenter : InventoryItem
   {
      string ParentFolderId { get; }

      Folder ParentFolder { get; }

      System.Collections.Generic.IDictionary<string, string> CustomFields { get; }
   }

   public interface Cluster : InventoryItem
   {
      Folder ParentFolder { get; }

      bool HAEnabled { get; }

      bool HAAdmissionControlEnabled { get; }

      int HAFailoverLevel { get; }

      bool DrsEnabled { get; }

      /// <summary>
      /// Reading DrsMode compiles with an obsolete warning, since the attribute does not set the
      /// error flag.
      /// </summary>
      [System.Obsolete("Use 'DrsAutomationLevel' instead.")]
      V1.Cluster.DrsMode DrsMode { get; }

      V1.Cluster.DrsAutomationLevel DrsAutomationLevel { get; }

      /// <summary>
      /// The HA slot members are all nullable, so a cluster may carry no slot data; check HasValue
      /// before use.
      /// </summary>
      int? HATotalSlots { get; }

      int? HAUsedSlots { get; }

      int? HAAvailableSlots { get; }

      int? HASlotCpuMHz { get; }

      int? HASlotMemoryMb { get; }

      decimal? HASlotMemoryGB { get; }

      int? HASlotNumVCpus { get; }

      bool? VsanEnabled { get; }

      bool? VsanEsaEnabled { get; }

      V1.Vsan.VsanDiskClaimMode? VsanDiskClaimMode { get; }

      string ParentId { get; }

      V1.Cluster.HARestartPriority? HARestartPriority { get; }

      V1.Cluster.HAIsolationResponse? HAIsolationResponse { get; }

      V1.VMSwapfilePolicy? VMSwapfilePolicy { get; }

      string EVCMode { get; }

      V1.Security.CryptoMode? CryptoMode { get; }

      bool CollectiveHostManagementEnabled { get; }

      V1.Lcm.BaseImage BaseImage { get; }

      V1.Lcm.AddOn VendorAddOn { get; }

      System.Collections.Generic.IDictionary<string, string> CustomFields { get; }

      System.Uri[] DepotOverrides { get; }

      V1.Lcm.Package[] FirmwareAddons { get; }

      V1.Lcm.LcmSoftwareSpecification SoftwareSpecification { get; }
   }

   public interface VMHost : InventoryItem
   {
      string Version { get; }

      /// <summary>
      /// ConnectionState and State share the VMHostState type, and both read Connected when
      /// unassigned because that member is 0.
      /// </summary>
      V1.Host.VMHostState ConnectionState { get; }

      V1.Host.VMHostState State { get; }

      /// <summary>
      /// Parent is a VIContainer, which does not extend InventoryItem, so it cannot be used where
      /// an InventoryItem is expected without a type test.
      /// </summary>
      VIContainer Parent { get; }
   }

   public interface VirtualMachine : InventoryItem
   {
      PowerState PowerState { get; }

      VMHost VMHost { get; }
   }

   /// <summary>
   /// PoweredOff is 0, so an unassigned PowerState reads as powered off.
   /// </summary>
   public enum PowerState
   {
      PoweredOff,
      PoweredOn,
      Suspended
   }

   public interface ResourcePool : InventoryItem
   {
   }

   public interface VApp : InventoryItem
   {
   }

   public interface Template : InventoryItem
   {
   }

   /// <summary>
   /// Datacenter is 0, so default(FolderType) reads Datacenter, not RootFolder.
   /// </summary>
   public enum FolderType
   {
      Datacenter,
      Datastore,
      Host,
      Network,
      RootFolder,
      VM
   }

   /// <summary>
   /// Green is 0, so an unassigned status reads Green.
   /// </summary>
   public enum InventoryItemStatus
   {
      Green,
      Yellow,
      Red
   }
}
