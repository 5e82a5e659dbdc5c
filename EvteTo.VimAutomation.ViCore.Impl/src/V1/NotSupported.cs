// Members of the interop interfaces that nothing in the program calls: each throws NotSupportedException.
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Network;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service.Appliance;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Lcm;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.ViCore.Impl.V1
{
   /// <summary>
   /// Every member is virtual, so a subclass overrides just the services it backs and still
   /// satisfies VIAutomation2. Any member it leaves alone fails only when called, not at compile
   /// time.
   /// </summary>
   public abstract class VIAutomationBase : VIAutomation2
   {
      /// <summary>
      /// The getter itself throws, so even reading the property to test it for null raises
      /// NotSupportedException. Code that probes for a service must catch that exception.
      /// </summary>
      public virtual CisService CisService { get => throw new NotSupportedException(); }
      public virtual CertificatesService CertificatesService { get => throw new NotSupportedException(); }
      public virtual ServicesService ApplianceServicesService { get => throw new NotSupportedException(); }
      public virtual ErrorService ErrorService { get => throw new NotSupportedException(); }
      public virtual string ConnectionId { get => throw new NotSupportedException(); }
      /// <summary>
      /// Both accessors throw, so a subclass that overrides only the getter still throws on
      /// assignment.
      /// </summary>
      public virtual int RefCount { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
      public virtual string ServerUri { get => throw new NotSupportedException(); }
      public virtual ProgressReporter ProgressReporter { get => throw new NotSupportedException(); }
      public virtual ComputeResourceService ComputeResourceService { get => throw new NotSupportedException(); }
      public virtual InventoryService InventoryService { get => throw new NotSupportedException(); }
      public virtual IdentityBrokerService IdentityBrokerService { get => throw new NotSupportedException(); }
      public virtual MoCacheService MoCacheService { get => throw new NotSupportedException(); }
      public virtual MoService MoService { get => throw new NotSupportedException(); }
      public virtual TaskService TaskService { get => throw new NotSupportedException(); }
      public virtual VmService VmService { get => throw new NotSupportedException(); }
      public virtual VappService VappService { get => throw new NotSupportedException(); }
      public virtual VmGuestService VmGuestService { get => throw new NotSupportedException(); }
      public virtual DatastoreService DatastoreService { get => throw new NotSupportedException(); }
      public virtual RuntimeDataService RuntimeDataService { get => throw new NotSupportedException(); }
      public virtual StorageService StorageService { get => throw new NotSupportedException(); }
      public virtual SystemManagementService SystemManagementService { get => throw new NotSupportedException(); }
      public virtual ConnectivityService ConnectivityService { get => throw new NotSupportedException(); }
      public virtual VirtualDeviceService VirtualDeviceService { get => throw new NotSupportedException(); }
      public virtual VirtualNetworkService VirtualNetworkService { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// The same pattern applies to the server object: Id, Uid and Name throw until a subclass
   /// overrides them, so anything that reads them fails on a bare subclass.
   /// </summary>
   public abstract class VIServerInteropBase : VIServerInterop
   {
      public virtual VIAutomation GetClient() => throw new NotSupportedException();
      public virtual string Id { get => throw new NotSupportedException(); }
      public virtual string Uid { get => throw new NotSupportedException(); }
      /// <summary>
      /// IsConvertableTo throws as well, so a caller that checks it before calling ConvertToVersion
      /// gets the exception at the check.
      /// </summary>
      public virtual T ConvertToVersion<T>() => throw new NotSupportedException();
      public virtual bool IsConvertableTo(Type type) => throw new NotSupportedException();
      public virtual Uri ServiceUri { get => throw new NotSupportedException(); }
      public virtual string SessionSecret { get => throw new NotSupportedException(); }
      public virtual string User { get => throw new NotSupportedException(); }
      public virtual bool IsConnected { get => throw new NotSupportedException(); }
      public virtual string Name { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// ClusterImpl overrides VsanEnabled, VsanDiskClaimMode and ParentId. The HA, DRS, EVC, crypto
   /// and lifecycle members still throw on it.
   /// </summary>
   public abstract class ClusterInteropBase : VIObjectImpl, ClusterInterop
   {
      /// <summary>
      /// Each VIObjectImpl-derived base here has the same pair of constructors. This one forwards a
      /// prebuilt id, uid and extension data. HardDiskImpl and ScsiLunImpl use it with ids built
      /// from their parent.
      /// </summary>
      protected ClusterInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      /// <summary>
      /// This overload forwards a view and a dnKey. The inventory classes use it, passing names
      /// such as "Cluster" or "Datastore".
      /// </summary>
      protected ClusterInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual Folder ParentFolder { get => throw new NotSupportedException(); }
      public virtual bool HAEnabled { get => throw new NotSupportedException(); }
      public virtual bool HAAdmissionControlEnabled { get => throw new NotSupportedException(); }
      public virtual int HAFailoverLevel { get => throw new NotSupportedException(); }
      public virtual bool DrsEnabled { get => throw new NotSupportedException(); }
      public virtual DrsMode DrsMode { get => throw new NotSupportedException(); }
      public virtual DrsAutomationLevel DrsAutomationLevel { get => throw new NotSupportedException(); }
      public virtual int? HATotalSlots { get => throw new NotSupportedException(); }
      public virtual int? HAUsedSlots { get => throw new NotSupportedException(); }
      public virtual int? HAAvailableSlots { get => throw new NotSupportedException(); }
      public virtual int? HASlotCpuMHz { get => throw new NotSupportedException(); }
      public virtual int? HASlotMemoryMb { get => throw new NotSupportedException(); }
      public virtual decimal? HASlotMemoryGB { get => throw new NotSupportedException(); }
      public virtual int? HASlotNumVCpus { get => throw new NotSupportedException(); }
      /// <summary>
      /// Nullable here, though ClusterImpl's override returns false rather than null when vSAN info
      /// is missing.
      /// </summary>
      public virtual bool? VsanEnabled { get => throw new NotSupportedException(); }
      public virtual bool? VsanEsaEnabled { get => throw new NotSupportedException(); }
      public virtual VsanDiskClaimMode? VsanDiskClaimMode { get => throw new NotSupportedException(); }
      public virtual string ParentId { get => throw new NotSupportedException(); }
      public virtual HARestartPriority? HARestartPriority { get => throw new NotSupportedException(); }
      public virtual HAIsolationResponse? HAIsolationResponse { get => throw new NotSupportedException(); }
      public virtual VMSwapfilePolicy? VMSwapfilePolicy { get => throw new NotSupportedException(); }
      public virtual string EVCMode { get => throw new NotSupportedException(); }
      public virtual CryptoMode? CryptoMode { get => throw new NotSupportedException(); }
      public virtual bool CollectiveHostManagementEnabled { get => throw new NotSupportedException(); }
      public virtual BaseImage BaseImage { get => throw new NotSupportedException(); }
      public virtual AddOn VendorAddOn { get => throw new NotSupportedException(); }
      /// <summary>
      /// CustomFields throws for clusters, datastores, folders and datacenters alike, since none of
      /// ClusterImpl, DatastoreImpl, FolderImpl and DatacenterImpl overrides it.
      /// </summary>
      public virtual IDictionary<string, string> CustomFields { get => throw new NotSupportedException(); }
      public virtual Uri[] DepotOverrides { get => throw new NotSupportedException(); }
      public virtual Package[] FirmwareAddons { get => throw new NotSupportedException(); }
      public virtual LcmSoftwareSpecification SoftwareSpecification { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// VMHostImpl overrides ApiVersion, ConnectionState, State and Parent, so only Version throws on
   /// it.
   /// </summary>
   public abstract class VMHostInteropBase : VIObjectImpl, VMHostInterop
   {
      protected VMHostInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected VMHostInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual string ApiVersion { get => throw new NotSupportedException(); }
      public virtual string Version { get => throw new NotSupportedException(); }
      public virtual VMHostState ConnectionState { get => throw new NotSupportedException(); }
      public virtual VMHostState State { get => throw new NotSupportedException(); }
      public virtual VIContainer Parent { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// DatastoreImpl overrides the four size members, Accessible, Type, Datacenter and
   /// DatastoreBrowserPath. On it, the datacenter and folder ids, ParentFolder, the storage I/O
   /// control members, State, CustomFields and SupportedSectorSize throw.
   /// </summary>
   public abstract class DatastoreInteropBase : VIObjectImpl, DatastoreInterop
   {
      protected DatastoreInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected DatastoreInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual decimal FreeSpaceMB { get => throw new NotSupportedException(); }
      public virtual decimal CapacityMB { get => throw new NotSupportedException(); }
      public virtual bool Accessible { get => throw new NotSupportedException(); }
      public virtual string Type { get => throw new NotSupportedException(); }
      public virtual string DatacenterId { get => throw new NotSupportedException(); }
      public virtual Datacenter Datacenter { get => throw new NotSupportedException(); }
      public virtual string ParentFolderId { get => throw new NotSupportedException(); }
      public virtual Folder ParentFolder { get => throw new NotSupportedException(); }
      public virtual string DatastoreBrowserPath { get => throw new NotSupportedException(); }
      public virtual bool StorageIOControlEnabled { get => throw new NotSupportedException(); }
      public virtual int? CongestionThresholdMillisecond { get => throw new NotSupportedException(); }
      public virtual DatastoreState State { get => throw new NotSupportedException(); }
      public virtual decimal CapacityGB { get => throw new NotSupportedException(); }
      public virtual decimal FreeSpaceGB { get => throw new NotSupportedException(); }
      public virtual IDictionary<string, string> CustomFields { get => throw new NotSupportedException(); }
      public virtual VirtualDiskSectorSize[] SupportedSectorSize { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// VirtualMachineImpl overrides both PowerState and VMHost, so neither of them throws on that
   /// class.
   /// </summary>
   public abstract class VirtualMachineInteropBase : VIObjectImpl, VirtualMachineInterop
   {
      protected VirtualMachineInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected VirtualMachineInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual PowerState PowerState { get => throw new NotSupportedException(); }
      public virtual VMHost VMHost { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// FolderImpl overrides only ParentId and Type. Parent and the four IsChildType flags throw on
   /// it.
   /// </summary>
   public abstract class FolderInteropBase : VIObjectImpl, FolderInterop
   {
      protected FolderInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected FolderInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual InventoryItem Parent { get => throw new NotSupportedException(); }
      public virtual bool IsChildTypeVm { get => throw new NotSupportedException(); }
      public virtual bool IsChildTypeComputeResource { get => throw new NotSupportedException(); }
      public virtual bool IsChildTypeDatacenter { get => throw new NotSupportedException(); }
      public virtual bool IsChildTypeDatastore { get => throw new NotSupportedException(); }
      public virtual FolderType Type { get => throw new NotSupportedException(); }
      public virtual string ParentId { get => throw new NotSupportedException(); }
      public virtual IDictionary<string, string> CustomFields { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// DatacenterImpl overrides nothing declared here. GetHostFolder, GetVmFolder and each property
   /// here throw on it.
   /// </summary>
   public abstract class DatacenterInteropBase : VIObjectImpl, DatacenterInterop
   {
      protected DatacenterInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected DatacenterInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual string DatastoreFolderId { get => throw new NotSupportedException(); }
      public virtual FolderInterop GetHostFolder() => throw new NotSupportedException();
      public virtual FolderInterop GetVmFolder() => throw new NotSupportedException();
      public virtual string ParentFolderId { get => throw new NotSupportedException(); }
      public virtual Folder ParentFolder { get => throw new NotSupportedException(); }
      public virtual IDictionary<string, string> CustomFields { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// Declares no members of its own, only the constructor pair that ResourcePoolImpl uses.
   /// </summary>
   public abstract class ResourcePoolInteropBase : VIObjectImpl, ResourcePoolInterop
   {
      protected ResourcePoolInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected ResourcePoolInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
   }

   public abstract class HardDiskInteropBase : VIObjectImpl, HardDiskInterop
   {
      protected HardDiskInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected HardDiskInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      /// <summary>
      /// HardDiskImpl overrides Parent to return its VM, so on that class the disk's parent never
      /// throws.
      /// </summary>
      public virtual VIObject Parent { get => throw new NotSupportedException(); }
   }

   public abstract class ScsiLunInteropBase : VIObjectImpl, ScsiLunInterop
   {
      protected ScsiLunInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected ScsiLunInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      public virtual string CanonicalName { get => throw new NotSupportedException(); }
      public virtual VMHostInterop VMHost { get => throw new NotSupportedException(); }
      /// <summary>
      /// Forwards ScsiLun.VMHost to the virtual VMHost property. ScsiLunImpl's one override, which
      /// returns its host, therefore answers callers of either interface.
      /// </summary>
      VMHost ScsiLun.VMHost => VMHost;
      public virtual decimal CapacityGB { get => throw new NotSupportedException(); }
      /// <summary>
      /// ScsiLunImpl overrides this with a live vSAN query, so reading it on that class makes a
      /// server call instead of throwing.
      /// </summary>
      public virtual string VsanStatus { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// The base type is written with global:: so that it binds to the ViCore TaskInterop and not to
   /// the TaskInterop in the imported Sdk.Interop.V1.Task namespace.
   /// </summary>
   public abstract class TaskInteropBase : VIObjectImpl, global::EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop
   {
      protected TaskInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected TaskInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
      /// <summary>
      /// Both accessors throw, as with RefCount, so a subclass must override the setter as well to
      /// store a CmdletTaskInfo.
      /// </summary>
      public virtual CmdletTaskInfo CmdletTaskInfo { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
      public virtual string Description { get => throw new NotSupportedException(); }
      public virtual TaskState State { get => throw new NotSupportedException(); }
      public virtual bool IsCancelable { get => throw new NotSupportedException(); }
      public virtual float PercentComplete { get => throw new NotSupportedException(); }
      public virtual DateTime StartTime { get => throw new NotSupportedException(); }
      public virtual DateTime? FinishTime { get => throw new NotSupportedException(); }
      public virtual string ObjectId { get => throw new NotSupportedException(); }
      public virtual object Result { get => throw new NotSupportedException(); }
   }

   /// <summary>
   /// Declares only the constructor pair; NetworkImpl calls its view overload with "Network".
   /// </summary>
   public abstract class NetworkInteropBase : VIObjectImpl, NetworkInterop
   {
      protected NetworkInteropBase(VIAutomationImpl client, string id, string uid, object extensionData) : base(client, id, uid, extensionData) { }
      protected NetworkInteropBase(VIAutomationImpl client, global::EvteTo.Vim.ViewBase view, string dnKey) : base(client, view, dnKey) { }
   }

}
