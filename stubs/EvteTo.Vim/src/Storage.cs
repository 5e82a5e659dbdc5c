// Stand-in for the maker's VI API binding: the storage, vSAN, key management and property collector types the callers use.
using System;

namespace EvteTo.Vim
{
   /// <summary>
   /// Declares storage, vSAN, vStorage object, I/O filter, key management and property collector
   /// data types as settable properties with no logic. A property collector request nests as a
   /// filter spec holding property specs and object specs, and traversal specs chain further
   /// selections through SelectSet.
   /// </summary>
   public enum VsanHostDiskResultState { inUse, eligible, ineligible }
   public enum VsanHostDecommissionModeObjectAction { noAction, ensureObjectAccessibility, evacuateAllData }
   public enum ManagedEntityStatus { gray, green, yellow, red }

   public class PropertySpec : DynamicData
   {
      public string Type { get; set; }
      public bool? All { get; set; }
      public string[] PathSet { get; set; }
   }

   public class SelectionSpec : DynamicData
   {
      public string Name { get; set; }
   }

   public class TraversalSpec : SelectionSpec
   {
      public string Type { get; set; }
      public string Path { get; set; }
      public bool? Skip { get; set; }
      public SelectionSpec[] SelectSet { get; set; }
   }

   public class ObjectSpec : DynamicData
   {
      public ManagedObjectReference Obj { get; set; }
      public bool? Skip { get; set; }
      public SelectionSpec[] SelectSet { get; set; }
   }

   public class PropertyFilterSpec : DynamicData
   {
      public PropertySpec[] PropSet { get; set; }
      public ObjectSpec[] ObjectSet { get; set; }
      public bool? ReportMissingObjectsInResults { get; set; }
   }

   public class RetrieveOptions : DynamicData
   {
      public int? MaxObjects { get; set; }
   }

   public class RetrieveResult : DynamicData
   {
      public string Token { get; set; }
      public ObjectContent[] Objects { get; set; }
   }

   public class TaskFilterSpec : DynamicData
   {
      public ManagedObjectReference[] Entity { get; set; }
      public TaskInfoState[] State { get; set; }
      public string[] RootTaskKey { get; set; }
   }

   public class HostConfigManager : DynamicData
   {
      public ManagedObjectReference StorageSystem { get; set; }
      public ManagedObjectReference NetworkSystem { get; set; }
      public ManagedObjectReference VsanSystem { get; set; }
      public ManagedObjectReference VsanInternalSystem { get; set; }
      public HostConfigManager_LinkedView LinkedView { get; set; }
   }

   public class HostConfigManager_LinkedView
   {
      public HostNetworkSystem NetworkSystem { get; set; }
      public HostStorageSystem StorageSystem { get; set; }
   }

   public class HostNasVolumeUserInfo : DynamicData
   {
      public string User { get; set; }
   }

   public class HostAuthenticationManagerInfo : DynamicData
   {
      public HostAuthenticationStoreInfo[] AuthConfig { get; set; }
   }

   public class HostAuthenticationStoreInfo : DynamicData
   {
      public bool Enabled { get; set; }
   }

   public class HostDirectoryStoreInfo : HostAuthenticationStoreInfo { }

   public class HostActiveDirectoryInfo : HostDirectoryStoreInfo
   {
      public string JoinedDomain { get; set; }
      public string[] TrustedDomain { get; set; }
      public string DomainMembershipStatus { get; set; }
   }

   public class VsanHostVsanDiskInfo : DynamicData
   {
      public string VsanUuid { get; set; }
      public int FormatVersion { get; set; }
   }

   public class VsanHostConfigInfoStorageInfo : DynamicData
   {
      public bool? AutoClaimStorage { get; set; }
      public VsanHostDiskMapping[] DiskMapping { get; set; }
   }

   public class VsanHostFaultDomainInfo : DynamicData
   {
      public string Name { get; set; }
   }

   public class VsanHostDecommissionMode : DynamicData
   {
      public string ObjectAction { get; set; }
   }

   public class VsanHostDiskMapResult : DynamicData
   {
      public VsanHostDiskMapping Mapping { get; set; }
      public VsanHostDiskResult[] DiskResult { get; set; }
      public LocalizedMethodFault Error { get; set; }
   }

   public class ComputeResourceConfigInfo : DynamicData
   {
      public string VmSwapPlacement { get; set; }
   }

   public class ClusterConfigInfoEx : ComputeResourceConfigInfo
   {
      public VsanClusterConfigInfo VsanConfigInfo { get; set; }
   }

   public class ComputeResourceConfigSpec : DynamicData { }

   public class ClusterConfigSpecEx : ComputeResourceConfigSpec
   {
      public VsanClusterConfigInfo VsanConfig { get; set; }
      public VsanHostConfigInfo[] VsanHostConfigSpec { get; set; }
   }

   public class ReplicationSpec : DynamicData
   {
      public ReplicationGroupId ReplicationGroupId { get; set; }
   }

   public class ReplicationGroupId : DynamicData
   {
      public FaultDomainId FaultDomainId { get; set; }
      public DeviceGroupId DeviceGroupId { get; set; }
   }

   public class FaultDomainId : DynamicData
   {
      public string Id { get; set; }
   }

   public class DeviceGroupId : DynamicData
   {
      public string Id { get; set; }
   }

   public class VVolVmConfigFileUpdateResult : DynamicData
   {
      public KeyValue[] SucceededVmConfigFile { get; set; }
      public VVolVmConfigFileUpdateResultFailedVmConfigFileInfo[] FailedVmConfigFile { get; set; }
   }

   public class VVolVmConfigFileUpdateResultFailedVmConfigFileInfo : DynamicData
   {
      public string TargetConfigVVolId { get; set; }
      public LocalizedMethodFault Fault { get; set; }
   }

   public class DatastoreVVolContainerFailoverPair : DynamicData
   {
      public string SrcContainer { get; set; }
      public string TgtContainer { get; set; }
      public KeyValue[] VvolMapping { get; set; }
   }

   public class VirtualMachineFileLayoutEx : DynamicData
   {
      public VirtualMachineFileLayoutExFileInfo[] File { get; set; }
   }

   public class VirtualMachineFileLayoutExFileInfo : DynamicData
   {
      public int Key { get; set; }
      public string Name { get; set; }
      public string Type { get; set; }
      public long? Size { get; set; }
      public string BackingObjectId { get; set; }
   }

   public class ClusterIoFilterInfo : DynamicData
   {
      public string Id { get; set; }
      public string Name { get; set; }
      public string Vendor { get; set; }
      public string Version { get; set; }
      public string Type { get; set; }
      public string Summary { get; set; }
      public string ReleaseDate { get; set; }
      public ManagedObjectReference Cluster { get; set; }
   }

   public class IoFilterQueryIssueResult : DynamicData
   {
      public string OpType { get; set; }
      public IoFilterHostIssue[] HostIssue { get; set; }
   }

   public class IoFilterHostIssue : DynamicData
   {
      public ManagedObjectReference Host { get; set; }
      public LocalizedMethodFault[] Issue { get; set; }
   }

   public class CryptoManagerKmipCertificateInfo : DynamicData
   {
      public string Subject { get; set; }
      public string Issuer { get; set; }
      public string SerialNumber { get; set; }
      public DateTime NotBefore { get; set; }
      public DateTime NotAfter { get; set; }
      public string Fingerprint { get; set; }
      public DateTime CheckTime { get; set; }
   }

   public class CryptoManagerKmipServerCertInfo : DynamicData
   {
      public string Certificate { get; set; }
      public CryptoManagerKmipCertificateInfo CertInfo { get; set; }
      public bool? ClientTrustServer { get; set; }
   }

   public class CryptoManagerKmipServerStatus : DynamicData
   {
      public string Name { get; set; }
      public ManagedEntityStatus Status { get; set; }
      public string ConnectionStatus { get; set; }
      public CryptoManagerKmipCertificateInfo CertInfo { get; set; }
      public bool? ClientTrustServer { get; set; }
      public bool? ServerTrustClient { get; set; }
   }

   public class CryptoManagerKmipClusterStatus : DynamicData
   {
      public KeyProviderId ClusterId { get; set; }
      public ManagedEntityStatus OverallStatus { get; set; }
      public string ManagementType { get; set; }
      public CryptoManagerKmipServerStatus[] Servers { get; set; }
      public CryptoManagerKmipCertificateInfo ClientCertInfo { get; set; }
   }

   public class VStorageObject : DynamicData
   {
      public VStorageObjectConfigInfo Config { get; set; }
   }

   public class VStorageObjectConfigInfo : DynamicData
   {
      public ID Id { get; set; }
      public string Name { get; set; }
      public DateTime CreateTime { get; set; }
      public long CapacityInMB { get; set; }
      public BaseConfigInfoBackingInfo Backing { get; set; }
   }

   public class BaseConfigInfoBackingInfo : DynamicData
   {
      public ManagedObjectReference Datastore { get; set; }
   }

   public class BaseConfigInfoFileBackingInfo : BaseConfigInfoBackingInfo
   {
      public string FilePath { get; set; }
   }

   public class BaseConfigInfoDiskFileBackingInfo : BaseConfigInfoFileBackingInfo
   {
      public string ProvisioningType { get; set; }
   }

   public class BaseConfigInfoRawDiskMappingBackingInfo : BaseConfigInfoFileBackingInfo
   {
      public string LunUuid { get; set; }
      public string CompatibilityMode { get; set; }
   }

   public class VslmCreateSpecBackingSpec : DynamicData
   {
      public ManagedObjectReference Datastore { get; set; }
      public string Path { get; set; }
   }

   public class VslmCreateSpecDiskFileBackingSpec : VslmCreateSpecBackingSpec
   {
      public string ProvisioningType { get; set; }
   }

   public class VslmCreateSpecRawDiskMappingBackingSpec : VslmCreateSpecBackingSpec
   {
      public string LunUuid { get; set; }
      public string CompatibilityMode { get; set; }
   }

   public class VslmCreateSpec : DynamicData
   {
      public string Name { get; set; }
      public bool? KeepAfterDeleteVm { get; set; }
      public VslmCreateSpecBackingSpec BackingSpec { get; set; }
      public long CapacityInMB { get; set; }
      public VirtualMachineProfileSpec[] Profile { get; set; }
      public CryptoSpec Crypto { get; set; }
   }

   public class VslmMigrateSpec : DynamicData
   {
      public VslmCreateSpecBackingSpec BackingSpec { get; set; }
      public VirtualMachineProfileSpec[] Profile { get; set; }
      public bool? Consolidate { get; set; }
   }

   public class VslmRelocateSpec : VslmMigrateSpec { }

   public class VslmCloneSpec : VslmMigrateSpec
   {
      public string Name { get; set; }
      public bool? KeepAfterDeleteVm { get; set; }
   }

   public class VirtualDiskConfigSpec : VirtualDeviceConfigSpec
   {
      public bool? MigrateCache { get; set; }
   }
}
