// Stand-in for the maker's VI API binding: data objects and enums the callers use.
using System;

namespace EvteTo.Vim
{
   /// <summary>
   /// Declares virtual machine, host, network, task, crypto, key provider and vSAN data types and
   /// enums as settable properties with no logic. Many of these classes are empty subclasses of
   /// DynamicData with no properties of their own.
   /// </summary>
   public enum VimVersion { VIM_6_0_0, VIM_6_5_0, VIM_6_7_0, VIM_7_0_0, VIM_8_0_0 }
   public enum VirtualMachinePowerState { poweredOff, poweredOn, suspended }
   public enum OvfCreateImportSpecParamsDiskProvisioningType { monolithicSparse, monolithicThin, monolithicFlat, twoGbMaxExtentSparse, twoGbMaxExtentFlat, thin, thick, seSparse, eagerZeroedThick, sparse, flat }
   public enum TaskInfoState { queued, running, success, error }
   public enum HostSystemConnectionState { connected, notResponding, disconnected }
   public enum VirtualDeviceConfigSpecOperation { add, remove, edit }
   public enum VirtualDeviceConfigSpecFileOperation { create, destroy, replace }

   public class ServiceContent : DynamicData
   {
      public ManagedObjectReference RootFolder { get; set; }
      public ManagedObjectReference PropertyCollector { get; set; }
      public ManagedObjectReference ViewManager { get; set; }
      public AboutInfo About { get; set; }
      public ManagedObjectReference SessionManager { get; set; }
      public ManagedObjectReference TaskManager { get; set; }
      public ManagedObjectReference SearchIndex { get; set; }
      public ManagedObjectReference FileManager { get; set; }
      public ManagedObjectReference VirtualDiskManager { get; set; }
      public ManagedObjectReference DvSwitchManager { get; set; }
      public ManagedObjectReference CryptoManager { get; set; }
      public ManagedObjectReference VStorageObjectManager { get; set; }
      public ManagedObjectReference IoFilterManager { get; set; }
   }

   public class UserSession : DynamicData
   {
      public string Key { get; set; }
      public string UserName { get; set; }
      public string FullName { get; set; }
      public DateTime LoginTime { get; set; }
      public DateTime LastActiveTime { get; set; }
   }

   public class AboutInfo : DynamicData
   {
      public string Name { get; set; }
      public string FullName { get; set; }
      public string Vendor { get; set; }
      public string Version { get; set; }
      public string Build { get; set; }
      public string OsType { get; set; }
      public string ProductLineId { get; set; }
      public string ApiType { get; set; }
      public string ApiVersion { get; set; }
      public string InstanceUuid { get; set; }
      public string LicenseProductName { get; set; }
      public string LicenseProductVersion { get; set; }
      public string LocaleBuild { get; set; }
      public string LocaleVersion { get; set; }
      public string PatchLevel { get; set; }
   }

   public class DatastoreInfo : DynamicData
   {
      public string Name { get; set; }
      public string Url { get; set; }
      public string ContainerId { get; set; }
   }

   public class DatastoreSummary : DynamicData
   {
      public ManagedObjectReference Datastore { get; set; }
      public string Name { get; set; }
      public string Url { get; set; }
      public long Capacity { get; set; }
      public long FreeSpace { get; set; }
      public bool Accessible { get; set; }
      public string Type { get; set; }
   }

   public class VirtualMachineConfigInfo : DynamicData
   {
      public string Name { get; set; }
      public string Uuid { get; set; }
      public string InstanceUuid { get; set; }
      public string GuestId { get; set; }
      public VirtualHardware Hardware { get; set; }
      public CryptoKeyId KeyId { get; set; }
      public string VmStorageObjectId { get; set; }
   }

   public class VirtualHardware : DynamicData
   {
      public int NumCPU { get; set; }
      public int MemoryMB { get; set; }
      public VirtualDevice[] Device { get; set; }
   }

   public class VirtualMachineRuntimeInfo : DynamicData
   {
      public ManagedObjectReference Host { get; set; }
      public VirtualMachinePowerState PowerState { get; set; }
   }
   public class ObjectContent : DynamicData
   {
      public ManagedObjectReference Obj { get; set; }
      public DynamicProperty[] PropSet { get; set; }
   }
   public class TaskInfo : DynamicData
   {
      public string Key { get; set; }
      public ManagedObjectReference Task { get; set; }
      public string Name { get; set; }
      public string DescriptionId { get; set; }
      public ManagedObjectReference Entity { get; set; }
      public string EntityName { get; set; }
      public ManagedObjectReference[] Locked { get; set; }
      public TaskInfoState State { get; set; }
      public bool Cancelled { get; set; }
      public bool Cancelable { get; set; }
      public LocalizedMethodFault Error { get; set; }
      public object Result { get; set; }
      public int? Progress { get; set; }
      public TaskReason Reason { get; set; }
      public DateTime QueueTime { get; set; }
      public DateTime? StartTime { get; set; }
      public DateTime? CompleteTime { get; set; }
      public int EventChainId { get; set; }
   }
   public class ElementDescription : DynamicData { }
   public class UserSearchResult : DynamicData { }
   public class Permission : DynamicData { }
   public class PerfInterval : DynamicData { }
   public class AuthorizationRole : DynamicData { }
   public class AuthorizationPrivilege : DynamicData { }
   public class DiagnosticManagerLogDescriptor : DynamicData { }
   public class HostMultipathInfoPath : DynamicData { }
   public class HostVirtualNic : DynamicData
   {
      public string Device { get; set; }
      public string Key { get; set; }
      public string Portgroup { get; set; }
      public HostVirtualNicSpec Spec { get; set; }
      public string Port { get; set; }
   }
   public class PhysicalNic : DynamicData
   {
      public string Key { get; set; }
      public string Device { get; set; }
      public string Mac { get; set; }
   }
   public class HostPortGroup : DynamicData
   {
      public string Key { get; set; }
      public HostPortGroupPort[] Port { get; set; }
      public string Vswitch { get; set; }
      public HostPortGroupSpec Spec { get; set; }
   }
   public class HostNetworkInfo : DynamicData
   {
      public HostVirtualSwitch[] Vswitch { get; set; }
      public HostProxySwitch[] ProxySwitch { get; set; }
      public HostPortGroup[] Portgroup { get; set; }
      public PhysicalNic[] Pnic { get; set; }
      public HostVirtualNic[] Vnic { get; set; }
      public HostVirtualNic[] ConsoleVnic { get; set; }
   }
   public class HostDiagnosticPartition : DynamicData { }
   public class HostNicTeamingPolicy : DynamicData { }
   public class HostFirewallDefaultPolicy : DynamicData { }
   public class HostFirewallRuleset : DynamicData { }
   public class HostPatchManagerStatus : DynamicData { }
   public class HostService : DynamicData { }
   public class HostIpRouteEntry : DynamicData { }
   public class HostVirtualSwitch : DynamicData
   {
      public string Name { get; set; }
      public string Key { get; set; }
      public int NumPorts { get; set; }
      public string[] Pnic { get; set; }
      public string[] Portgroup { get; set; }
      public HostVirtualSwitchSpec Spec { get; set; }
   }
   public class HostHostBusAdapter : DynamicData { }
   public class HostInternetScsiHba : HostHostBusAdapter { }
   public class HostFibreChannelHba : HostHostBusAdapter { }
   public class HostInternetScsiHbaSendTarget : DynamicData { }
   public class HostInternetScsiHbaStaticTarget : DynamicData { }
   public class ScsiLun : DynamicData
   {
      public string Key { get; set; }
      public string Uuid { get; set; }
      public string CanonicalName { get; set; }
      public string DisplayName { get; set; }
      public string DeviceName { get; set; }
      public string LunType { get; set; }
   }

   public class HostScsiDisk : ScsiLun
   {
      public HostDiskDimensionsLba Capacity { get; set; }
      public bool? Ssd { get; set; }
      public string DevicePath { get; set; }
      public VsanHostVsanDiskInfo VsanDiskInfo { get; set; }
      public int? QueueDepth { get; set; }
      public string[] PhysicalLocation { get; set; }
      public bool? LocalDisk { get; set; }
      public bool? EmulatedDIXDIFEnabled { get; set; }
   }

   public class HostDiskDimensionsLba : DynamicData
   {
      public int BlockSize { get; set; }
      public long Block { get; set; }
   }

   public class HostConfigInfo : DynamicData
   {
      public AboutInfo Product { get; set; }
      public HostStorageDeviceInfo StorageDevice { get; set; }
      public VsanHostConfigInfo VsanHostConfig { get; set; }
      public HostAuthenticationManagerInfo AuthenticationManagerInfo { get; set; }
      public HostNetworkInfo Network { get; set; }
   }

   public class HostStorageDeviceInfo : DynamicData
   {
      public ScsiLun[] ScsiLun { get; set; }
   }

   public class DatastoreHostMount : DynamicData
   {
      public ManagedObjectReference Key { get; set; }
   }
   public class AutoStartPowerInfo : DynamicData { }
   public class GuestInfo : DynamicData { }
   public class VirtualMachineQuestionInfo : DynamicData { }
   public class VirtualMachineSnapshotTree : DynamicData { }
   public class VirtualMachineScsiPassthroughInfo : DynamicData { }
   public class VirtualMachinePciPassthroughInfo : DynamicData { }
   public class VirtualMachineDatastoreInfo : VirtualMachineTargetInfo
   {
      public DatastoreSummary Datastore { get; set; }
      public string Mode { get; set; }
   }
   public class ClusterRecommendation : DynamicData { }
   public class ClusterRuleInfo : DynamicData { }
   public class ClusterAffinityRuleSpec : ClusterRuleInfo { }
   public class ClusterAntiAffinityRuleSpec : ClusterRuleInfo { }
   public class ClusterVmHostRuleInfo : ClusterRuleInfo { }
   public class ComplianceResult : DynamicData { }
   public class CustomizationAdapterMapping : DynamicData { }
   public class CustomizationSpecItem : DynamicData { }

   public class TaskReason : DynamicData { }
   public class TaskReasonUser : TaskReason { public string UserName { get; set; } }
   public class Description : DynamicData { public string Label { get; set; } public string Summary { get; set; } }
   public class KmipServerInfo : DynamicData
   {
      public string Name { get; set; }
      public string Address { get; set; }
      public int Port { get; set; }
      public string ProxyAddress { get; set; }
      public int? ProxyPort { get; set; }
      public string UserName { get; set; }
   }
   public class VsanClusterConfigInfoHostDefaultInfo : DynamicData { public string Uuid { get; set; } public bool? AutoClaimStorage { get; set; } }
   public class VirtualMachineProfileRawData : DynamicData { public string ExtensionKey { get; set; } public string ObjectData { get; set; } }
   public class HostRuntimeInfo : DynamicData
   {
      public HostSystemConnectionState ConnectionState { get; set; }
      public bool InMaintenanceMode { get; set; }
      public string CryptoState { get; set; }
   }
   public class VirtualDeviceBusSlotInfo : DynamicData { }

   public class VirtualDeviceConnectInfo : DynamicData
   {
      public string MigrateConnect { get; set; }
      public bool StartConnected { get; set; }
      public bool AllowGuestControl { get; set; }
      public bool Connected { get; set; }
      public string Status { get; set; }
   }

   public class VirtualDevice : DynamicData
   {
      public int Key { get; set; }
      public Description DeviceInfo { get; set; }
      public VirtualDeviceBackingInfo Backing { get; set; }
      public VirtualDeviceConnectInfo Connectable { get; set; }
      public VirtualDeviceBusSlotInfo SlotInfo { get; set; }
      public int? ControllerKey { get; set; }
      public int? UnitNumber { get; set; }
   }
   public class VirtualDisk : VirtualDevice
   {
      public long CapacityInKB { get; set; }
      public long? CapacityInBytes { get; set; }
   }
   public class VirtualCdrom : VirtualDevice { }
   public class VirtualFloppy : VirtualDevice { }
   public class VirtualUSB : VirtualDevice { }
   public class VirtualEthernetCard : VirtualDevice { }
   public class VirtualDeviceBackingInfo : DynamicData { }
   public class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo
   {
      public string FileName { get; set; }
      public ManagedObjectReference Datastore { get; set; }
      public string BackingObjectId { get; set; }
   }
   public class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo
   {
      public string DiskMode { get; set; }
      public bool? ThinProvisioned { get; set; }
      public bool? EagerlyScrub { get; set; }
      public string Uuid { get; set; }
      public string Sharing { get; set; }
      public bool? DigestEnabled { get; set; }
      public VirtualDiskFlatVer2BackingInfo Parent { get; set; }
      public CryptoKeyId KeyId { get; set; }
   }
   public class VirtualDeviceConfigSpec : DynamicData
   {
      public VirtualDeviceConfigSpecOperation? Operation { get; set; }
      public VirtualDeviceConfigSpecFileOperation? FileOperation { get; set; }
      public VirtualDevice Device { get; set; }
      public VirtualMachineProfileSpec[] Profile { get; set; }
      public VirtualDeviceConfigSpecBackingSpec Backing { get; set; }
   }
   public class VirtualDeviceConfigSpecBackingSpec : DynamicData
   {
      public VirtualDeviceConfigSpecBackingSpec Parent { get; set; }
      public CryptoSpec Crypto { get; set; }
   }
   public class VirtualMachineConfigSpec : DynamicData
   {
      public string Name { get; set; }
      public int? NumCPUs { get; set; }
      public long? MemoryMB { get; set; }
      public VirtualDeviceConfigSpec[] DeviceChange { get; set; }
      public VirtualMachineProfileSpec[] VmProfile { get; set; }
      public CryptoSpec Crypto { get; set; }
   }
   public class VirtualMachineProfileSpec : DynamicData { }
   public class VirtualMachineEmptyProfileSpec : VirtualMachineProfileSpec { }
   public class VirtualMachineDefinedProfileSpec : VirtualMachineProfileSpec
   {
      public string ProfileId { get; set; }
      public VirtualMachineProfileRawData ProfileData { get; set; }
      public ReplicationSpec ReplicationSpec { get; set; }
   }
   public class VirtualMachineRelocateSpecDiskLocator : DynamicData
   {
      public int DiskId { get; set; }
      public ManagedObjectReference Datastore { get; set; }
      public VirtualDeviceBackingInfo DiskBackingInfo { get; set; }
      public VirtualMachineRelocateSpecDiskLocatorBackingSpec Backing { get; set; }
   }
   public class VirtualMachineRelocateSpecDiskLocatorBackingSpec : DynamicData
   {
      public VirtualMachineRelocateSpecDiskLocatorBackingSpec Parent { get; set; }
      public CryptoSpec Crypto { get; set; }
   }
   public class CryptoSpec : DynamicData { }
   public class CryptoSpecEncrypt : CryptoSpec
   {
      public CryptoKeyId CryptoKeyId { get; set; }
   }
   public class CryptoSpecDecrypt : CryptoSpec { }
   public class CryptoSpecShallowRecrypt : CryptoSpec
   {
      public CryptoKeyId NewKeyId { get; set; }
   }
   public class CryptoKeyId : DynamicData
   {
      public string KeyId { get; set; }
      public KeyProviderId ProviderId { get; set; }
   }
   public class CryptoKeyResult : DynamicData
   {
      public CryptoKeyId KeyId { get; set; }
      public bool Success { get; set; }
      public string Reason { get; set; }
   }
   public class KeyProviderId : DynamicData
   {
      public string Id { get; set; }
   }
   public class KmipClusterInfo : DynamicData
   {
      public KeyProviderId ClusterId { get; set; }
      public KmipServerInfo[] Servers { get; set; }
      public bool UseAsDefault { get; set; }
      public string ManagementType { get; set; }
      public ManagedObjectReference[] UseAsEntityDefault { get; set; }
      public bool? HasBackup { get; set; }
   }

   public class VsanUpgradeSystemPreflightCheckIssue : DynamicData
   {
      public string Msg { get; set; }
   }
   public class VsanUpgradeSystemPreflightCheckResult : DynamicData
   {
      public VsanUpgradeSystemPreflightCheckIssue[] Issues { get; set; }
   }
   public class VsanUpgradeSystemUpgradeStatus : DynamicData { }
   public class VsanUpgradeSystemUpgradeHistoryItem : DynamicData { }
   public class VsanHostDiskMapping : DynamicData
   {
      public HostScsiDisk Ssd { get; set; }
      public HostScsiDisk[] NonSsd { get; set; }
   }
   public class VsanHostDiskResult : DynamicData
   {
      public HostScsiDisk Disk { get; set; }
      public string State { get; set; }
      public string VsanUuid { get; set; }
      public LocalizedMethodFault Error { get; set; }
      public bool? Degraded { get; set; }
   }
   public class VsanHostClusterStatus : DynamicData
   {
      public string Uuid { get; set; }
      public string NodeUuid { get; set; }
      public string Health { get; set; }
      public string[] MemberUuid { get; set; }
   }
   public class VsanClusterConfigInfo : DynamicData
   {
      public bool? Enabled { get; set; }
      public bool? VsanEsaEnabled { get; set; }
      public VsanClusterConfigInfoHostDefaultInfo DefaultConfig { get; set; }
   }
   public class VsanHostConfigInfo : DynamicData
   {
      public bool? Enabled { get; set; }
      public ManagedObjectReference HostSystem { get; set; }
      public VsanHostClusterStatus ClusterInfo { get; set; }
      public VsanHostConfigInfoStorageInfo StorageInfo { get; set; }
      public VsanHostFaultDomainInfo FaultDomainInfo { get; set; }
      /// <summary>The same config, under the path older callers read it by.</summary>
      public VsanHostConfigInfo VsanHostConfig => this;
   }
   public class VsanHostConfigInfoNetworkInfoPortConfig : DynamicData { }
   public class VsanHostIpConfig : DynamicData { }
   public class HostMaintenanceSpec : DynamicData
   {
      public VsanHostDecommissionMode VsanMode { get; set; }
      public string Purpose { get; set; }
   }
   public class OptionValue : DynamicData
   {
      public string Key { get; set; }
      public object Value { get; set; }
   }
   public class OptionDef : ElementDescription { }
   public class HostConnectSpec : DynamicData { }
   public class ID : DynamicData
   {
      public string Id { get; set; }
   }
   public class DVSCreateSpec : DynamicData
   {
      public DVSConfigSpec ConfigSpec { get; set; }
      public DistributedVirtualSwitchProductSpec ProductInfo { get; set; }
   }
   public class DVPortSetting : DynamicData
   {
      public BoolPolicy Blocked { get; set; }
      public DVSTrafficShapingPolicy InShapingPolicy { get; set; }
      public DVSTrafficShapingPolicy OutShapingPolicy { get; set; }
   }
   public class EvteToDVSPortSetting : DVPortSetting
   {
      public EvtetoDistributedVirtualSwitchVlanSpec Vlan { get; set; }
      public DVSSecurityPolicy SecurityPolicy { get; set; }
      public EvtetoUplinkPortTeamingPolicy UplinkTeamingPolicy { get; set; }
      public EvteToUplinkLacpPolicy LacpPolicy { get; set; }
   }
   public class ClusterComputeResourceValidationResultBase : DynamicData { }
   public class VirtualMachineTargetInfo : DynamicData
   {
      public string Name { get; set; }
      public string[] ConfigurationTag { get; set; }
   }

   public class VirtualMachineNetworkInfo : VirtualMachineTargetInfo
   {
      public NetworkSummary Network { get; set; }
   }

   public class NetworkSummary : DynamicData
   {
      public ManagedObjectReference Network { get; set; }
      public string Name { get; set; }
      public bool Accessible { get; set; }
   }

   public class ConfigTarget : DynamicData
   {
      public int NumCpus { get; set; }
      public VirtualMachineDatastoreInfo[] Datastore { get; set; }
      public VirtualMachineNetworkInfo[] Network { get; set; }
   }
   public class VirtualDeviceOption : DynamicData { }
   public class VirtualDeviceBackingOption : DynamicData { }
   public class VirtualDeviceDeviceBackingOption : VirtualDeviceBackingOption { }
   public class VirtualDeviceDeviceBackingInfo : VirtualDeviceBackingInfo { }
   public class OvfManagerCommonParams : DynamicData { }
   public class OvfCreateImportSpecParams : OvfManagerCommonParams { }
   public class HostTpmEventDetails : DynamicData { }
   public class HostTpmBootSecurityOptionEventDetails : HostTpmEventDetails { }
   public class HostNasVolumeSpec : DynamicData { }
   public class HostHardwareElementInfo : DynamicData { }
   public class ClusterAction : DynamicData { }
   public class ClusterInitialPlacementAction : ClusterAction { }
   public class ArrayUpdateSpec : DynamicData { }
   public class SDDCBase : DynamicData { }
   public class KmipServerSpec : DynamicData
   {
      public KeyProviderId ClusterId { get; set; }
      public KmipServerInfo Info { get; set; }
      public string Password { get; set; }
   }
   public class HostMountInfo : DynamicData
   {
      public string Path { get; set; }
      public string AccessMode { get; set; }
      public bool? Mounted { get; set; }
      public bool? Accessible { get; set; }
      public string InaccessibleReason { get; set; }
      public string MountFailedReason { get; set; }
   }
   public class HostIpConfig : DynamicData
   {
      public string IpAddress { get; set; }
      public string SubnetMask { get; set; }
   }
   public class VirtualDiskSpec : DynamicData { }
   public class FileBackedVirtualDiskSpec : VirtualDiskSpec
   {
      public string DiskType { get; set; }
      public string AdapterType { get; set; }
      public long CapacityKb { get; set; }
      public VirtualMachineProfileSpec[] Profile { get; set; }
      public CryptoSpec Crypto { get; set; }
   }
   public class DiskCryptoSpec : DynamicData { }
}
