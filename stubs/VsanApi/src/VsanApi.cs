// Stand-in for the maker's vSAN SOAP binding (port type, request and response messages, data objects)
// in its two namespaces; the data objects carry the properties the vSAN views copy to and from them.

namespace VsanApi
{
   public class BoolPolicy : InheritablePolicy
   {
      public bool value { get; set; }
      public bool valueSpecified { get; set; }
   }
   public class ClusterComputeResourceValidationResultBase : DynamicData { }
   public class ClusterPowerContext : DynamicData
   {
      public string currentClusterPowerStatus { get; set; }
      public string[] orderedClusterPowerStatus { get; set; }
      public ManagedObjectReference trackingTask { get; set; }
      public LocalizableMessage lastErrorMessage { get; set; }
      public ManagedObjectReference[] lastErrorMOs { get; set; }
   }
   public class ClusterRuntimeInfo : DynamicData
   {
      public string clusterUuid { get; set; }
      public int totalComponentsCount { get; set; }
      public ManagedObjectReference cluster { get; set; }
   }
   public class CnsAccessControlSpec : DynamicData { }
   public class CnsBackingObjectDetails : DynamicData
   {
      public long capacityInMb { get; set; }
      public bool capacityInMbSpecified { get; set; }
   }
   public class CnsBaseCreateSpec : DynamicData { }
   public class CnsBlockBackingDetails : CnsBackingObjectDetails
   {
      public string backingDiskId { get; set; }
      public string backingDiskPath { get; set; }
   }
   public class CnsContainerCluster : DynamicData
   {
      public string clusterType { get; set; }
      public string clusterId { get; set; }
      public string vSphereUser { get; set; }
      public string clusterFlavor { get; set; }
      public string clusterDistribution { get; set; }
      public bool delete { get; set; }
      public bool deleteSpecified { get; set; }
   }
   public class CnsCursor : DynamicData
   {
      public System.Int64 offset { get; set; }
      public System.Int64 limit { get; set; }
      public System.Int64 totalRecords { get; set; }
      public bool totalRecordsSpecified { get; set; }
   }
   public class CnsEntityMetadata : DynamicData
   {
      public string entityName { get; set; }
      public KeyValue[] labels { get; set; }
      public System.Boolean delete { get; set; }
      public bool deleteSpecified { get; set; }
      public string clusterId { get; set; }
   }
   public class CnsFileBackingDetails : CnsBackingObjectDetails
   {
      public string backingFileId { get; set; }
   }
   public class CnsFileCreateSpec : CnsBaseCreateSpec { }
   public class CnsKubernetesEntityMetadata : CnsEntityMetadata
   {
      public string entityType { get; set; }
      public string @namespace { get; set; }
      public CnsKubernetesEntityReference[] referredEntity { get; set; }
   }
   public class CnsKubernetesEntityReference : DynamicData
   {
      public string entityType { get; set; }
      public string entityName { get; set; }
      public string @namespace { get; set; }
      public string clusterId { get; set; }
   }
   public class CnsQueryFilter : DynamicData
   {
      public CnsVolumeId[] volumeIds { get; set; }
      public System.String[] names { get; set; }
      public System.String[] containerClusterIds { get; set; }
      public System.String storagePolicyId { get; set; }
      public ManagedObjectReference[] datastores { get; set; }
      public KeyValue[] labels { get; set; }
      public System.String complianceStatus { get; set; }
      public System.String datastoreAccessibilityStatus { get; set; }
      public CnsCursor cursor { get; set; }
      public System.String healthStatus { get; set; }
   }
   public class CnsQueryResult : DynamicData
   {
      public CnsVolume[] volumes { get; set; }
      public CnsCursor cursor { get; set; }
   }
   public class CnsQuerySelection : DynamicData
   {
      public string[] names { get; set; }
   }
   public class CnsSnapshotCreateSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public System.String description { get; set; }
      public CnsSnapshotId snapshotId { get; set; }
   }
   public class CnsSnapshotDeleteSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public CnsSnapshotId snapshotId { get; set; }
   }
   public class CnsSnapshotId : DynamicData
   {
      public System.String id { get; set; }
   }
   public class CnsSyncVolumeSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public ManagedObjectReference datastore { get; set; }
      public string[] syncMode { get; set; }
   }
   public class CnsUnregisterVolumeSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public string targetVolumeType { get; set; }
   }
   public class CnsVSANFileCreateSpec : CnsFileCreateSpec
   {
      public long softQuotaInMb { get; set; }
      public bool softQuotaInMbSpecified { get; set; }
      public VsanFileShareNetPermission[] permission { get; set; }
   }
   public class CnsVolume : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public string datastoreUrl { get; set; }
      public string name { get; set; }
      public string volumeType { get; set; }
      public string storagePolicyId { get; set; }
      public CnsVolumeMetadata metadata { get; set; }
      public CnsBackingObjectDetails backingObjectDetails { get; set; }
      public string complianceStatus { get; set; }
      public string datastoreAccessibilityStatus { get; set; }
      public string healthStatus { get; set; }
   }
   public class CnsVolumeACLConfigureSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public CnsAccessControlSpec[] accessControlSpecList { get; set; }
   }
   public class CnsVolumeAttachDetachSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public ManagedObjectReference vm { get; set; }
      public string diskMode { get; set; }
      public string sharing { get; set; }
      public int controllerKey { get; set; }
      public bool controllerKeySpecified { get; set; }
      public int unitNumber { get; set; }
      public bool unitNumberSpecified { get; set; }
      public string backingTypeName { get; set; }
      public bool volumeEncrypted { get; set; }
      public bool volumeEncryptedSpecified { get; set; }
   }
   public class CnsVolumeCreateSpec : DynamicData
   {
      public string name { get; set; }
      public string volumeType { get; set; }
      public CnsVolumeId volumeId { get; set; }
      public ManagedObjectReference[] datastores { get; set; }
      public CnsVolumeMetadata metadata { get; set; }
      public CnsBackingObjectDetails backingObjectDetails { get; set; }
      public VirtualMachineProfileSpec[] profile { get; set; }
      public ManagedObjectReference[] activeClusters { get; set; }
      public CnsBaseCreateSpec createSpec { get; set; }
      public CnsVolumeSource volumeSource { get; set; }
   }
   public class CnsVolumeCryptoUpdateSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public VirtualMachineProfileSpec[] profile { get; set; }
      public DiskCryptoSpec disksCrypto { get; set; }
   }
   public class CnsVolumeExtendSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public System.Int64 capacityInMb { get; set; }
   }
   public class CnsVolumeId : DynamicData
   {
      public string id { get; set; }
   }
   public class CnsVolumeMetadata : DynamicData
   {
      public CnsContainerCluster containerCluster { get; set; }
      public CnsEntityMetadata[] entityMetadata { get; set; }
      public CnsContainerCluster[] containerClusterArray { get; set; }
   }
   public class CnsVolumeMetadataUpdateSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public CnsVolumeMetadata metadata { get; set; }
   }
   public class CnsVolumePolicyReconfigSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public VirtualMachineProfileSpec[] profile { get; set; }
   }
   public class CnsVolumeRelocateSpec : DynamicData
   {
      public CnsVolumeId volumeId { get; set; }
      public ManagedObjectReference datastore { get; set; }
      public VirtualMachineProfileSpec[] profile { get; set; }
   }
   public class CnsVsanFileShareBackingDetails : CnsFileBackingDetails
   {
      public string name { get; set; }
      public KeyValue[] accessPoints { get; set; }
   }
   public class CnsVolumeSource : DynamicData { }
   public class CryptoSpec : DynamicData { }
   public class DVPortSetting : DynamicData
   {
      public BoolPolicy blocked { get; set; }
      public DVSTrafficShapingPolicy inShapingPolicy { get; set; }
      public DVSTrafficShapingPolicy outShapingPolicy { get; set; }
   }
   public class DVSConfigSpec : DynamicData
   {
      public string configVersion { get; set; }
      public string name { get; set; }
      public int maxPorts { get; set; }
      public bool maxPortsSpecified { get; set; }
      public DVSUplinkPortPolicy uplinkPortPolicy { get; set; }
      public DVPortSetting defaultPortConfig { get; set; }
      public DistributedVirtualSwitchHostMemberConfigSpec[] host { get; set; }
      public DVSContactInfo contact { get; set; }
      public string description { get; set; }
   }
   public class DVSContactInfo : DynamicData
   {
      public string name { get; set; }
      public string contact { get; set; }
   }
   public class DVSCreateSpec : DynamicData
   {
      public DVSConfigSpec configSpec { get; set; }
      public DistributedVirtualSwitchProductSpec productInfo { get; set; }
   }
   public class DVSFailureCriteria : InheritablePolicy
   {
      public StringPolicy checkSpeed { get; set; }
      public IntPolicy speed { get; set; }
      public BoolPolicy checkDuplex { get; set; }
      public BoolPolicy fullDuplex { get; set; }
      public BoolPolicy checkErrorPercent { get; set; }
      public IntPolicy percentage { get; set; }
      public BoolPolicy checkBeacon { get; set; }
   }
   public class DVSSecurityPolicy : InheritablePolicy
   {
      public BoolPolicy allowPromiscuous { get; set; }
      public BoolPolicy macChanges { get; set; }
      public BoolPolicy forgedTransmits { get; set; }
   }
   public class DVSTrafficShapingPolicy : InheritablePolicy
   {
      public BoolPolicy enabled { get; set; }
      public LongPolicy averageBandwidth { get; set; }
      public LongPolicy peakBandwidth { get; set; }
      public LongPolicy burstSize { get; set; }
   }
   public class DVSUplinkPortPolicy : DynamicData { }
   public class DevicePciId : DynamicData
   {
      public System.Int64 vendorId { get; set; }
      public System.Int64 deviceId { get; set; }
      public System.Int64 subVendorId { get; set; }
      public System.Int64 subDeviceId { get; set; }
   }
   public class DiskClaimConfiguration : DynamicData
   {
      public string diskType { get; set; }
      public string diskNamePrefix { get; set; }
      public int numberOfDisks { get; set; }
      public bool numberOfDisksSpecified { get; set; }
      public string diskModel { get; set; }
      public string vendor { get; set; }
      public long diskCapacity { get; set; }
      public bool diskCapacitySpecified { get; set; }
   }
   public class DiskCryptoSpec : DynamicData { }
   public class DiskInfo : DynamicData
   {
      public string diskUuid { get; set; }
      public string diskName { get; set; }
      public System.Boolean isSsd { get; set; }
      public bool isSsdSpecified { get; set; }
   }
   public class DistributedVirtualSwitchHostMemberBacking : DynamicData { }
   public class DistributedVirtualSwitchHostMemberConfigSpec : DynamicData
   {
      public string operation { get; set; }
      public ManagedObjectReference host { get; set; }
      public DistributedVirtualSwitchHostMemberBacking backing { get; set; }
      public int maxProxySwitchPorts { get; set; }
      public bool maxProxySwitchPortsSpecified { get; set; }
   }
   public class DistributedVirtualSwitchPortConnection : DynamicData
   {
      public string switchUuid { get; set; }
      public string portgroupKey { get; set; }
      public string portKey { get; set; }
      public int connectionCookie { get; set; }
      public bool connectionCookieSpecified { get; set; }
   }
   public class DistributedVirtualSwitchProductSpec : DynamicData
   {
      public string name { get; set; }
      public string vendor { get; set; }
      public string version { get; set; }
      public string build { get; set; }
   }
   public class DynamicArray : DynamicData
   {
      public string dynamicType { get; set; }
      public object[] val { get; set; }
   }
   public class DynamicData { }
   public class DynamicProperty : DynamicData
   {
      public string name { get; set; }
      public object val { get; set; }
   }
   public class EntityResourceCheckDetails : DynamicData
   {
      public System.String name { get; set; }
      public System.String uuid { get; set; }
      public System.Boolean isNew { get; set; }
      public bool isNewSpecified { get; set; }
      public System.Int64 capacity { get; set; }
      public bool capacitySpecified { get; set; }
      public System.Int64 postOperationCapacity { get; set; }
      public bool postOperationCapacitySpecified { get; set; }
      public System.Int64 usedCapacity { get; set; }
      public bool usedCapacitySpecified { get; set; }
      public System.Int64 postOperationUsedCapacity { get; set; }
      public bool postOperationUsedCapacitySpecified { get; set; }
      public System.Int64 additionalRequiredCapacity { get; set; }
      public bool additionalRequiredCapacitySpecified { get; set; }
      public System.Int64 maxComponents { get; set; }
      public bool maxComponentsSpecified { get; set; }
      public System.Int64 components { get; set; }
      public bool componentsSpecified { get; set; }
   }
   public class EvteToDVSPortSetting : DVPortSetting
   {
      public EvtetoDistributedVirtualSwitchVlanSpec vlan { get; set; }
      public DVSSecurityPolicy securityPolicy { get; set; }
      public EvtetoUplinkPortTeamingPolicy uplinkTeamingPolicy { get; set; }
      public EvteToUplinkLacpPolicy lacpPolicy { get; set; }
   }
   public class EvteToUplinkLacpPolicy : InheritablePolicy
   {
      public BoolPolicy enable { get; set; }
      public StringPolicy mode { get; set; }
   }
   public class EvteToUplinkPortOrderPolicy : InheritablePolicy
   {
      public string[] activeUplinkPort { get; set; }
      public string[] standbyUplinkPort { get; set; }
   }
   public class EvtetoDistributedVirtualSwitchVlanSpec : InheritablePolicy { }
   public class EvtetoUplinkPortTeamingPolicy : InheritablePolicy
   {
      public StringPolicy policy { get; set; }
      public BoolPolicy reversePolicy { get; set; }
      public BoolPolicy notifySwitches { get; set; }
      public BoolPolicy rollingOrder { get; set; }
      public DVSFailureCriteria failureCriteria { get; set; }
      public EvteToUplinkPortOrderPolicy uplinkPortOrder { get; set; }
   }
   public class FileBackedVirtualDiskSpec : VirtualDiskSpec
   {
      public string diskType { get; set; }
      public string adapterType { get; set; }
      public long capacityKb { get; set; }
      public VirtualMachineProfileSpec[] profile { get; set; }
      public CryptoSpec crypto { get; set; }
   }
   public class FileShareQueryResult : DynamicData
   {
      public VsanFileShare[] fileShares { get; set; }
      public string nextOffset { get; set; }
      public long totalShareCount { get; set; }
      public bool totalShareCountSpecified { get; set; }
      public long maxShareCount { get; set; }
      public bool maxShareCountSpecified { get; set; }
   }
   public class HostConnectSpec : DynamicData { }
   public class HostDiskDimensionsLba : DynamicData
   {
      public int blockSize { get; set; }
      public long block { get; set; }
   }
   public class HostIpConfig : DynamicData
   {
      public string ipAddress { get; set; }
      public string subnetMask { get; set; }
   }
   public class HostMaintenanceSpec : DynamicData
   {
      public VsanHostDecommissionMode vsanMode { get; set; }
      public string purpose { get; set; }
   }
   public class HostMountInfo : DynamicData { }
   public class HostScsiDisk : ScsiLun
   {
      public HostDiskDimensionsLba capacity { get; set; }
      public bool ssd { get; set; }
      public bool ssdSpecified { get; set; }
      public string devicePath { get; set; }
      public VsanHostVsanDiskInfo vsanDiskInfo { get; set; }
      public int queueDepth { get; set; }
      public bool queueDepthSpecified { get; set; }
      public string[] physicalLocation { get; set; }
      public bool localDisk { get; set; }
      public bool localDiskSpecified { get; set; }
      public bool emulatedDIXDIFEnabled { get; set; }
      public bool emulatedDIXDIFEnabledSpecified { get; set; }
   }
   public class HostVirtualNic : DynamicData
   {
      public string device { get; set; }
      public string key { get; set; }
      public string portgroup { get; set; }
      public HostVirtualNicSpec spec { get; set; }
      public string port { get; set; }
   }
   public class HostVirtualNicSpec : DynamicData
   {
      public string mac { get; set; }
      public string portgroup { get; set; }
      public DistributedVirtualSwitchPortConnection distributedVirtualPort { get; set; }
      public int mtu { get; set; }
      public bool mtuSpecified { get; set; }
   }
   public class InheritablePolicy : DynamicData
   {
      public bool inherited { get; set; }
   }
   public class IntPolicy : InheritablePolicy
   {
      public int value { get; set; }
      public bool valueSpecified { get; set; }
   }
   public class KeyAnyValue : DynamicData
   {
      public string key { get; set; }
      public object value { get; set; }
   }
   public class KeyProviderId : DynamicData
   {
      public string id { get; set; }
   }
   public class KeyValue : DynamicData
   {
      public string key { get; set; }
      public string value { get; set; }
   }
   public class KmipServerInfo : DynamicData
   {
      public string name { get; set; }
      public string address { get; set; }
      public int port { get; set; }
      public string proxyAddress { get; set; }
      public int proxyPort { get; set; }
      public bool proxyPortSpecified { get; set; }
      public string userName { get; set; }
   }
   public class KmipServerSpec : DynamicData
   {
      public KeyProviderId clusterId { get; set; }
      public KmipServerInfo info { get; set; }
      public string password { get; set; }
   }
   public class LACPInfo : DynamicData
   {
      public string dvsName { get; set; }
      public LAGInfo[] lags { get; set; }
   }
   public class LAGInfo : DynamicData
   {
      public string lagName { get; set; }
      public int groupState { get; set; }
      public string[] vnics { get; set; }
      public LAGUplinkInfo[] uplinks { get; set; }
   }
   public class LAGUplinkInfo : DynamicData
   {
      public string uplinkName { get; set; }
      public int portState { get; set; }
      public string bundleState { get; set; }
   }
   public class LifecycleConfigDetails : DynamicData
   {
      public string clusterType { get; set; }
      public LifecycleFaultDomainDetails[] faultDomainsDetails { get; set; }
      public LifecycleWitnessDetails[] witnessHostsDetails { get; set; }
   }
   public class LifecycleFaultDomainDetails : DynamicData
   {
      public bool isPreferredFaultDomain { get; set; }
      public bool isPreferredFaultDomainSpecified { get; set; }
      public string name { get; set; }
      public ManagedObjectReference[] hosts { get; set; }
   }
   public class LifecyclePreCheckResult : DynamicData
   {
      public string type { get; set; }
      public LocalizableMessage description { get; set; }
      public string status { get; set; }
      public LocalizableMessage reason { get; set; }
   }
   public class LifecycleWitnessDetails : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public bool isVirtualAppliance { get; set; }
      public ManagedObjectReference[] sharedClusters { get; set; }
   }
   public class LocalizableMessage : DynamicData
   {
      public string key { get; set; }
      public KeyAnyValue[] arg { get; set; }
      public string message { get; set; }
   }
   public class LocalizedMethodFault : DynamicData
   {
      public MethodFault fault { get; set; }
      public string localizedMessage { get; set; }
   }
   public class LongPolicy : InheritablePolicy
   {
      public long value { get; set; }
      public bool valueSpecified { get; set; }
   }
   public class ManagedObjectReference : DynamicData
   {
      public string type { get; set; }
      public string Value { get; set; }
   }
   public class MethodFault : DynamicData
   {
      public LocalizedMethodFault faultCause { get; set; }
      public LocalizableMessage[] faultMessage { get; set; }
   }
   public class ObjectContent : DynamicData
   {
      public ManagedObjectReference obj { get; set; }
      public DynamicProperty[] propSet { get; set; }
   }
   public class OptionValue : DynamicData
   {
      public string key { get; set; }
      public object value { get; set; }
   }
   public class PerformClusterPowerActionSpec : DynamicData
   {
      public string targetPowerStatus { get; set; }
      public System.Boolean isOrchestration { get; set; }
      public bool isOrchestrationSpecified { get; set; }
      public string initialPowerStatus { get; set; }
      public string powerOffReason { get; set; }
      public ManagedObjectReference[] infraVMs { get; set; }
      public string[] infraVMUuids { get; set; }
   }
   public class PnicTSOInfo : DynamicData
   {
      public string nicName { get; set; }
      public bool isSupported { get; set; }
      public bool isEnabled { get; set; }
   }
   public class QueryVsanManagedStorageSpaceUsageSpec : DynamicData
   {
      public string[] datastoreTypes { get; set; }
   }
   public class RemoteVsanSite : DynamicData
   {
      public string name { get; set; }
   }
   public class RemoteVsanSiteAffinity : DynamicData
   {
      public RemoteVsanSite clientSite { get; set; }
      public RemoteVsanSite serverSite { get; set; }
   }
   public class RepairTimerInfo : DynamicData
   {
      public int maxTimeToRepair { get; set; }
      public int minTimeToRepair { get; set; }
      public int objectCount { get; set; }
      public int objectCountWithRepairTimer { get; set; }
      public bool objectCountWithRepairTimerSpecified { get; set; }
   }
   public class ResyncIopsInfo : DynamicData
   {
      public System.Int32 resyncIops { get; set; }
   }
   public class SDDCBase : DynamicData { }
   public class ScsiLun : DynamicData
   {
      public string key { get; set; }
      public string uuid { get; set; }
      public string canonicalName { get; set; }
      public string displayName { get; set; }
      public string deviceName { get; set; }
      public string lunType { get; set; }
   }
   public class StringPolicy : InheritablePolicy
   {
      public string value { get; set; }
   }
   public class VSANEntityCompatibilityResult : DynamicData
   {
      public ManagedObjectReference entity { get; set; }
      public bool compatible { get; set; }
      public LocalizableMessage[] incompatibleReasons { get; set; }
      public KeyAnyValue[] extendedAttributes { get; set; }
   }
   public class VSANSharedWitnessCompatibilityResult : DynamicData
   {
      public VSANEntityCompatibilityResult witnessHostCompatibility { get; set; }
      public VSANEntityCompatibilityResult[] roboClusterCompatibility { get; set; }
   }
   public class VcRemoteVsanServerClusterConfig : DynamicData
   {
      public VcRemoteVsanServerClusterInfo[] serverClusters { get; set; }
   }
   public class VcRemoteVsanServerClusterInfo : DynamicData
   {
      public string clusterUuid { get; set; }
      public string networkTopology { get; set; }
      public RemoteVsanSiteAffinity[] siteAffinity { get; set; }
      public string ownerVc { get; set; }
      public VsanDataInTransitEncryptionConfig ditConfig { get; set; }
   }
   public class VimClusterVSANPreferredFaultDomainInfo : DynamicData
   {
      public string preferredFaultDomainName { get; set; }
      public string preferredFaultDomainId { get; set; }
   }
   public class VimClusterVSANStretchedClusterCapability : DynamicData
   {
      public string hostMoId { get; set; }
      public string connStatus { get; set; }
      public System.Boolean isSupported { get; set; }
      public bool isSupportedSpecified { get; set; }
      public VimHostVSANStretchedClusterHostCapability hostCapability { get; set; }
   }
   public class VimClusterVSANStretchedClusterFaultDomainConfig : DynamicData
   {
      public System.String firstFdName { get; set; }
      public ManagedObjectReference[] firstFdHosts { get; set; }
      public System.String secondFdName { get; set; }
      public ManagedObjectReference[] secondFdHosts { get; set; }
   }
   public class VimClusterVSANWitnessHostInfo : DynamicData
   {
      public string nodeUuid { get; set; }
      public string faultDomainName { get; set; }
      public string preferredFdName { get; set; }
      public string preferredFdUuid { get; set; }
      public string unicastAgentAddr { get; set; }
      public ManagedObjectReference host { get; set; }
      public System.Boolean metadataMode { get; set; }
      public bool metadataModeSpecified { get; set; }
   }
   public class VimClusterVsanDiskMappingsConfigSpec : DynamicData
   {
      public VimClusterVsanHostDiskMapping[] hostDiskMappings { get; set; }
   }
   public class VimClusterVsanFaultDomainSpec : DynamicData
   {
      public ManagedObjectReference[] hosts { get; set; }
      public System.String name { get; set; }
   }
   public class VimClusterVsanFaultDomainsConfigSpec : DynamicData
   {
      public VimClusterVsanFaultDomainSpec[] faultDomains { get; set; }
      public VimClusterVsanWitnessSpec witness { get; set; }
   }
   public class VimClusterVsanHostDiskMapping : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public HostScsiDisk[] cacheDisks { get; set; }
      public HostScsiDisk[] capacityDisks { get; set; }
      public string type { get; set; }
   }
   public class VimClusterVsanWitnessSpec : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string preferredFaultDomainName { get; set; }
      public VsanHostDiskMapping diskMapping { get; set; }
      public VsanAddStoragePoolDiskSpec storagePoolSpec { get; set; }
   }
   public class VimHostVSANStretchedClusterHostCapability : DynamicData
   {
      public System.String featureVersion { get; set; }
   }
   public class VimVsanDataEfficiencyCapacityState : DynamicData
   {
      public long logicalCapacity { get; set; }
      public bool logicalCapacitySpecified { get; set; }
      public long logicalCapacityUsed { get; set; }
      public bool logicalCapacityUsedSpecified { get; set; }
      public long physicalCapacity { get; set; }
      public bool physicalCapacitySpecified { get; set; }
      public long physicalCapacityUsed { get; set; }
      public bool physicalCapacityUsedSpecified { get; set; }
      public long dedupMetadataSize { get; set; }
      public bool dedupMetadataSizeSpecified { get; set; }
      public VsanSpaceEfficiencyMetadataSize spaceEfficiencyMetadataSize { get; set; }
      public long esaDedupSpaceSaving { get; set; }
      public bool esaDedupSpaceSavingSpecified { get; set; }
      public long esaCompressionSpaceSaving { get; set; }
      public bool esaCompressionSpaceSavingSpecified { get; set; }
      public long totalSpaceUsedWithoutOverhead { get; set; }
      public bool totalSpaceUsedWithoutOverheadSpecified { get; set; }
      public long dedupEnabledObjectSpaceUsed { get; set; }
      public bool dedupEnabledObjectSpaceUsedSpecified { get; set; }
   }
   public class VimVsanHostDiskMapInfoEx : DynamicData
   {
      public VsanHostDiskMapping mapping { get; set; }
      public bool isMounted { get; set; }
      public bool unlockedEncrypted { get; set; }
      public bool unlockedEncryptedSpecified { get; set; }
      public bool isAllFlash { get; set; }
      public bool isDataEfficiency { get; set; }
      public bool isDataEfficiencySpecified { get; set; }
      public VsanDataEncryptionConfig encryptionInfo { get; set; }
      public VsanDataEfficiencyConfig dataEfficiencyConfig { get; set; }
      public string[] diskgroupCapability { get; set; }
   }
   public class VimVsanHostDiskMappingCreationSpec : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public HostScsiDisk[] cacheDisks { get; set; }
      public HostScsiDisk[] capacityDisks { get; set; }
      public string creationType { get; set; }
   }
   public class VimVsanHostQueryVsanDisksSpec : DynamicData
   {
      public string diskName { get; set; }
      public string vsanDiskType { get; set; }
   }
   public class VimVsanHostStoragePoolDiskInfo : DynamicData
   {
      public HostScsiDisk disk { get; set; }
      public string vsanUuid { get; set; }
      public LocalizedMethodFault error { get; set; }
      public bool isMounted { get; set; }
      public bool isMountedSpecified { get; set; }
      public bool isEncrypted { get; set; }
      public bool isEncryptedSpecified { get; set; }
      public string dekId { get; set; }
      public string diskType { get; set; }
   }
   public class VimVsanHostStoragePoolInfo : DynamicData
   {
      public VimVsanHostStoragePoolDiskInfo[] storagePoolDisks { get; set; }
   }
   public class VimVsanHostVsanDirectStorage : DynamicData
   {
      public VimVsanHostVsanScsiDisk[] scsiDisks { get; set; }
      public string tier { get; set; }
   }
   public class VimVsanHostVsanHostCapability : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public bool isSupported { get; set; }
      public bool isLicensed { get; set; }
   }
   public class VimVsanHostVsanManagedDisksInfo : DynamicData
   {
      public VimVsanHostVsanDirectStorage[] vSANDirectDisks { get; set; }
      public VimVsanHostDiskMapInfoEx[] vSANDiskMapInfo { get; set; }
      public VimVsanHostVsanManagedPMemInfo vSANPMemInfo { get; set; }
      public VimVsanHostStoragePoolInfo[] storagePools { get; set; }
   }
   public class VimVsanHostVsanManagedPMemInfo : DynamicData
   {
      public ManagedObjectReference[] localPMemDatastores { get; set; }
   }
   public class VimVsanHostVsanScsiDisk : DynamicData
   {
      public HostDiskDimensionsLba capacity { get; set; }
      public long usedCapacity { get; set; }
      public bool usedCapacitySpecified { get; set; }
      public string devicePath { get; set; }
      public bool ssd { get; set; }
      public bool ssdSpecified { get; set; }
      public bool localDisk { get; set; }
      public bool localDiskSpecified { get; set; }
      public string scsiDiskType { get; set; }
      public string uuid { get; set; }
      public string[] operationalState { get; set; }
      public string canonicalName { get; set; }
      public string displayName { get; set; }
      public string lunType { get; set; }
      public string vendor { get; set; }
      public string model { get; set; }
      public HostMountInfo mountInfo { get; set; }
   }
   public class VimVsanReconfigSpec : SDDCBase
   {
      public VsanClusterConfigInfo vsanClusterConfig { get; set; }
      public VsanDataEfficiencyConfig dataEfficiencyConfig { get; set; }
      public VimClusterVsanDiskMappingsConfigSpec diskMappingSpec { get; set; }
      public VimClusterVsanFaultDomainsConfigSpec faultDomainsSpec { get; set; }
      public bool modify { get; set; }
      public bool allowReducedRedundancy { get; set; }
      public bool allowReducedRedundancySpecified { get; set; }
      public ResyncIopsInfo resyncIopsLimitConfig { get; set; }
      public VsanIscsiTargetServiceSpec iscsiSpec { get; set; }
      public VsanDataEncryptionConfig dataEncryptionConfig { get; set; }
      public VsanExtendedConfig extendedConfig { get; set; }
      public VsanDatastoreConfig datastoreConfig { get; set; }
      public VsanPerfsvcConfig perfsvcConfig { get; set; }
      public VsanUnmapConfig unmapConfig { get; set; }
      public VsanVumConfig vumConfig { get; set; }
      public VsanMetricsConfig metricsConfig { get; set; }
      public VsanFileServiceConfig fileServiceConfig { get; set; }
      public VsanRdmaConfig rdmaConfig { get; set; }
      public VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfig { get; set; }
      public string mode { get; set; }
      public VsanHealthConfigSpec vsanHealthConfig { get; set; }
      public VsanEsaConfig vsanEsaConfig { get; set; }
      public VsanXVCDatastoreConfig xvcDatastoreConfig { get; set; }
      public VcRemoteVsanServerClusterConfig serverClusterConfig { get; set; }
      public VsanSnapServiceConfig snapServiceConfig { get; set; }
      public VsanDeconvergedNetConfig deconvergedNetConfig { get; set; }
      public VsanVbossClusterConfig vbossClusterConfig { get; set; }
   }
   public class VimVsanVsanPMemConfig : DynamicData
   {
      public bool enabled { get; set; }
   }
   public class VirtualDeviceBackingInfo : DynamicData { }
   public class VirtualDiskSpec : DynamicData { }
   public class VirtualMachineDefinedProfileSpec : VirtualMachineProfileSpec
   {
      public string profileId { get; set; }
      public VirtualMachineProfileRawData profileData { get; set; }
   }
   public class VirtualMachineProfileRawData : DynamicData
   {
      public string extensionKey { get; set; }
      public string objectData { get; set; }
   }
   public class VirtualMachineProfileSpec : DynamicData { }
   public class VsanAddStoragePoolDiskSpec : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public VsanStoragePoolDisk[] disks { get; set; }
   }
   public class VsanAdvancedDatastoreConfig : VsanDatastoreConfig
   {
      public ManagedObjectReference[] remoteDatastores { get; set; }
   }
   public class VsanAttachToSrOperation : DynamicData
   {
      public ManagedObjectReference task { get; set; }
      public System.Boolean success { get; set; }
      public bool successSpecified { get; set; }
      public System.DateTime timestamp { get; set; }
      public bool timestampSpecified { get; set; }
      public System.String srNumber { get; set; }
   }
   public class VsanAutoRAIDConfig : DynamicData
   {
      public bool assumeAutoManagedRAID { get; set; }
   }
   public class VsanAutoRAIDInfo : DynamicData
   {
      public long hostFailuresToTolerate { get; set; }
      public long subFailuresToTolerate { get; set; }
      public bool subFailuresToTolerateSpecified { get; set; }
   }
   public class VsanBasicDeviceInfo : DynamicData
   {
      public string deviceName { get; set; }
      public string pciId { get; set; }
      public string fwVersion { get; set; }
      public string[] features { get; set; }
   }
   public class VsanBurnInTest : DynamicData
   {
      public System.String testname { get; set; }
      public System.String workload { get; set; }
      public System.Int64 duration { get; set; }
      public System.String result { get; set; }
   }
   public class VsanBurnInTestCheckResult : DynamicData
   {
      public VsanBurnInTest[] passedTests { get; set; }
      public VsanBurnInTest[] notPerformedTests { get; set; }
      public VsanBurnInTest[] failedTests { get; set; }
   }
   public class VsanCapability : DynamicData
   {
      public ManagedObjectReference target { get; set; }
      public string[] capabilities { get; set; }
      public string[] statuses { get; set; }
   }
   public class VsanCapacityReservationInfo : DynamicData
   {
      public string hostRebuildThreshold { get; set; }
      public string vsanOpSpaceThreshold { get; set; }
   }
   public class VsanClientServerHciMeshDitEncryptionHealthSummary : DynamicData
   {
      public string clusterUuid { get; set; }
      public string clusterName { get; set; }
      public string ownerVc { get; set; }
      public bool isLocalOwnerVc { get; set; }
      public bool isLocalOwnerVcSpecified { get; set; }
      public string health { get; set; }
      public string[] issues { get; set; }
   }
   public class VsanCloudHealthStatus : DynamicData
   {
      public bool collectorRunning { get; set; }
      public bool collectorRunningSpecified { get; set; }
      public string lastSentTimestamp { get; set; }
      public bool internetConnectivity { get; set; }
      public bool internetConnectivitySpecified { get; set; }
   }
   public class VsanClusterAdvCfgSyncHostResult : DynamicData
   {
      public System.String hostname { get; set; }
      public System.String value { get; set; }
      public System.Boolean isDefault { get; set; }
      public bool isDefaultSpecified { get; set; }
   }
   public class VsanClusterAdvCfgSyncResult : DynamicData
   {
      public bool inSync { get; set; }
      public string name { get; set; }
      public VsanClusterAdvCfgSyncHostResult[] hostValues { get; set; }
   }
   public class VsanClusterBalancePerDiskInfo : DynamicData
   {
      public System.String uuid { get; set; }
      public System.Int64 fullness { get; set; }
      public System.Int64 variance { get; set; }
      public System.Int64 fullnessAboveThreshold { get; set; }
      public System.Int64 dataToMoveB { get; set; }
      public System.Int64 compFullness { get; set; }
      public bool compFullnessSpecified { get; set; }
      public System.Int64 compVariance { get; set; }
      public bool compVarianceSpecified { get; set; }
   }
   public class VsanClusterBalanceSummary : DynamicData
   {
      public long varianceThreshold { get; set; }
      public VsanClusterBalancePerDiskInfo[] disks { get; set; }
   }
   public class VsanClusterClomdLivenessResult : DynamicData
   {
      public VsanHostClomdLivenessResult[] clomdLivenessResult { get; set; }
      public bool issueFound { get; set; }
   }
   public class VsanClusterConfigInfo : DynamicData
   {
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public VsanClusterConfigInfoHostDefaultInfo defaultConfig { get; set; }
      public bool vsanEsaEnabled { get; set; }
      public bool vsanEsaEnabledSpecified { get; set; }
   }
   public class VsanClusterConfigInfoHostDefaultInfo : DynamicData
   {
      public string uuid { get; set; }
      public bool autoClaimStorage { get; set; }
      public bool autoClaimStorageSpecified { get; set; }
   }
   public class VsanClusterCreateVmHealthTestResult : DynamicData
   {
      public VsanClusterProactiveTestResult clusterResult { get; set; }
      public VsanHostCreateVmHealthTestResult[] hostResults { get; set; }
   }
   public class VsanClusterDitEncryptionHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public VsanDitEncryptionHealthSummary[] hostResults { get; set; }
   }
   public class VsanClusterEncryptionHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public string configHealth { get; set; }
      public string kmsHealth { get; set; }
      public VsanVcKmipServersHealth vcKmsResult { get; set; }
      public VsanEncryptionHealthSummary[] hostResults { get; set; }
      public string aesniHealth { get; set; }
   }
   public class VsanClusterFileServiceHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public VsanFileServiceHealthSummary[] hostResults { get; set; }
   }
   public class VsanClusterGlobalDedupHealthSummary : DynamicData
   {
      public VsanHostGlobalDedupConfigHealthSummary[] dedupConfigHealth { get; set; }
      public string dedupStoreHealth { get; set; }
   }
   public class VsanClusterHciMeshDitEncryptionHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public VsanHostHciMeshDitEncryptionHealthSummary[] hostClientClusterSummary { get; set; }
      public VsanHostHciMeshDitEncryptionHealthSummary[] hostServerClusterSummary { get; set; }
      public VsanClientServerHciMeshDitEncryptionHealthSummary[] serverClusterSummary { get; set; }
   }
   public class VsanClusterHclInfo : DynamicData
   {
      public System.DateTime hclDbLastUpdate { get; set; }
      public bool hclDbLastUpdateSpecified { get; set; }
      public string hclDbAgeHealth { get; set; }
      public VsanHostHclInfo[] hostResults { get; set; }
      public VsanUpdateItem[] updateItems { get; set; }
      public bool hclDbAbsent { get; set; }
      public bool hclDbAbsentSpecified { get; set; }
   }
   public class VsanClusterHealthAction : DynamicData
   {
      public string actionId { get; set; }
      public LocalizableMessage actionLabel { get; set; }
      public LocalizableMessage actionDescription { get; set; }
      public bool enabled { get; set; }
      public KeyValue[] parameters { get; set; }
   }
   public class VsanClusterHealthCheckInfo : DynamicData
   {
      public string testId { get; set; }
      public string testName { get; set; }
      public string groupId { get; set; }
      public string groupName { get; set; }
   }
   public class VsanClusterHealthConfigs : DynamicData
   {
      public bool enableVsanTelemetry { get; set; }
      public bool enableVsanTelemetrySpecified { get; set; }
      public int vsanTelemetryInterval { get; set; }
      public bool vsanTelemetryIntervalSpecified { get; set; }
      public VsanClusterTelemetryProxyConfig vsanTelemetryProxy { get; set; }
      public VsanClusterHealthResultKeyValuePair[] configs { get; set; }
   }
   public class VsanClusterHealthGroup : DynamicData
   {
      public string groupId { get; set; }
      public string groupName { get; set; }
      public string groupHealth { get; set; }
      public VsanClusterHealthTest[] groupTests { get; set; }
      public VsanClusterHealthResultBase[] groupDetails { get; set; }
      public bool inProgress { get; set; }
      public bool inProgressSpecified { get; set; }
   }
   public class VsanClusterHealthQuerySpec : DynamicData
   {
      public ManagedObjectReference task { get; set; }
      public string[] diskNames { get; set; }
      public bool includeHealthRemediation { get; set; }
      public bool includeHealthRemediationSpecified { get; set; }
      public string[] excludeChecks { get; set; }
   }
   public class VsanClusterHealthResultBase : DynamicData
   {
      public string label { get; set; }
   }
   public class VsanClusterHealthResultKeyValuePair : DynamicData
   {
      public string key { get; set; }
      public string value { get; set; }
   }
   public class VsanClusterHealthSummary : DynamicData
   {
      public VsanClusterHealthSystemStatusResult clusterStatus { get; set; }
      public System.DateTime timestamp { get; set; }
      public bool timestampSpecified { get; set; }
      public VsanClusterHealthSystemVersionResult clusterVersions { get; set; }
      public VsanObjectOverallHealth objectHealth { get; set; }
      public VsanClusterVMsHealthOverallResult vmHealth { get; set; }
      public VsanClusterNetworkHealthResult networkHealth { get; set; }
      public VsanClusterLimitHealthResult limitHealth { get; set; }
      public VsanClusterAdvCfgSyncResult[] advCfgSync { get; set; }
      public VsanHostCreateVmHealthTestResult[] createVmHealth { get; set; }
      public VsanPhysicalDiskHealthSummary[] physicalDisksHealth { get; set; }
      public VsanClusterEncryptionHealthSummary encryptionHealth { get; set; }
      public VsanClusterHclInfo hclInfo { get; set; }
      public VsanClusterHealthGroup[] groups { get; set; }
      public string overallHealth { get; set; }
      public string overallHealthDescription { get; set; }
      public VsanClusterClomdLivenessResult clomdLiveness { get; set; }
      public VsanClusterBalanceSummary diskBalance { get; set; }
      public VsanGenericClusterBestPracticeHealth genericCluster { get; set; }
      public VsanNetworkConfigBestPracticeHealth networkConfig { get; set; }
      public VsanConfigCheckResult vsanConfig { get; set; }
      public VsanBurnInTestCheckResult burnInTest { get; set; }
      public VsanPerfsvcHealthResult perfsvcHealth { get; set; }
      public ManagedObjectReference cluster { get; set; }
      public VsanClusterFileServiceHealthSummary fileServiceHealth { get; set; }
      public VsanClusterDitEncryptionHealthSummary ditEncryptionHealth { get; set; }
      public int healthScore { get; set; }
      public bool healthScoreSpecified { get; set; }
      public VsanClusterGlobalDedupHealthSummary globalDedupHealth { get; set; }
      public VsanClusterHciMeshDitEncryptionHealthSummary hciMeshDitEncryptionHealth { get; set; }
      public VsanHealthStatusCounts healthStatusCounts { get; set; }
   }
   public class VsanClusterHealthSystemObjectsRepairResult : DynamicData
   {
      public string[] inRepairingQueueObjects { get; set; }
      public VsanFailedRepairObjectResult[] failedRepairObjects { get; set; }
      public bool issueFound { get; set; }
   }
   public class VsanClusterHealthSystemStatusResult : DynamicData
   {
      public string status { get; set; }
      public string goalState { get; set; }
      public string[] untrackedHosts { get; set; }
      public VsanHostHealthSystemStatusResult[] trackedHostsStatus { get; set; }
   }
   public class VsanClusterHealthSystemVersionResult : DynamicData
   {
      public VsanHostHealthSystemVersionResult[] hostResults { get; set; }
      public System.String vcVersion { get; set; }
      public System.Boolean issueFound { get; set; }
      public System.Boolean upgradePossible { get; set; }
      public bool upgradePossibleSpecified { get; set; }
      public System.String vcBuild { get; set; }
   }
   public class VsanClusterHealthTest : DynamicData
   {
      public string testId { get; set; }
      public string testName { get; set; }
      public string testDescription { get; set; }
      public string testShortDescription { get; set; }
      public System.Int32 testHealthyEntities { get; set; }
      public bool testHealthyEntitiesSpecified { get; set; }
      public System.Int32 testAllEntities { get; set; }
      public bool testAllEntitiesSpecified { get; set; }
      public string testHealth { get; set; }
      public VsanClusterHealthResultBase[] testDetails { get; set; }
      public VsanClusterHealthAction[] testActions { get; set; }
      public VsanHistoricalHealthTest[] historicalResults { get; set; }
      public VsanHealthCorrelation testCorrelation { get; set; }
      public System.Int32 reducedScore { get; set; }
      public bool reducedScoreSpecified { get; set; }
      public string category { get; set; }
      public string riskIfNotFix { get; set; }
      public System.DateTime lastStatusChangeTime { get; set; }
      public bool lastStatusChangeTimeSpecified { get; set; }
   }
   public class VsanClusterHostVmknicMapping : DynamicData
   {
      public string host { get; set; }
      public string vmknic { get; set; }
   }
   public class VsanClusterLimitHealthResult : DynamicData
   {
      public bool issueFound { get; set; }
      public string componentLimitHealth { get; set; }
      public string diskFreeSpaceHealth { get; set; }
      public string rcFreeReservationHealth { get; set; }
      public VsanLimitHealthResult[] hostResults { get; set; }
      public VsanClusterWhatifHostFailuresResult[] whatifHostFailures { get; set; }
      public string[] hostsCommFailure { get; set; }
   }
   public class VsanClusterMembershipInfo : DynamicData
   {
      public string clusterUuid { get; set; }
      public string health { get; set; }
      public string membershipUuid { get; set; }
      public string[] memberUuid { get; set; }
   }
   public class VsanClusterNetworkHealthResult : DynamicData
   {
      public VsanNetworkHealthResult[] hostResults { get; set; }
      public System.Boolean issueFound { get; set; }
      public bool issueFoundSpecified { get; set; }
      public System.Boolean vsanVmknicPresent { get; set; }
      public bool vsanVmknicPresentSpecified { get; set; }
      public System.Boolean matchingMulticastConfig { get; set; }
      public bool matchingMulticastConfigSpecified { get; set; }
      public System.Boolean matchingIpSubnets { get; set; }
      public bool matchingIpSubnetsSpecified { get; set; }
      public System.Boolean pingTestSuccess { get; set; }
      public bool pingTestSuccessSpecified { get; set; }
      public System.Boolean largePingTestSuccess { get; set; }
      public bool largePingTestSuccessSpecified { get; set; }
      public System.Boolean hostLatencyCheckSuccess { get; set; }
      public bool hostLatencyCheckSuccessSpecified { get; set; }
      public System.Boolean potentialMulticastIssue { get; set; }
      public bool potentialMulticastIssueSpecified { get; set; }
      public System.String[] otherHostsInVsanCluster { get; set; }
      public VsanClusterNetworkPartitionInfo[] partitions { get; set; }
      public System.String[] hostsWithVsanDisabled { get; set; }
      public System.String[] hostsDisconnected { get; set; }
      public System.String[] hostsCommFailure { get; set; }
      public System.String[] hostsInEsxMaintenanceMode { get; set; }
      public System.String[] hostsInVsanMaintenanceMode { get; set; }
      public VsanQueryResultHostInfo[] infoAboutUnexpectedHosts { get; set; }
      public System.Boolean clusterInUnicastMode { get; set; }
      public bool clusterInUnicastModeSpecified { get; set; }
      public System.Boolean clusterInRDMAMode { get; set; }
      public bool clusterInRDMAModeSpecified { get; set; }
   }
   public class VsanClusterNetworkLoadTestResult : DynamicData
   {
      public VsanClusterProactiveTestResult clusterResult { get; set; }
      public VsanNetworkLoadTestResult[] hostResults { get; set; }
   }
   public class VsanClusterNetworkPartitionInfo : DynamicData
   {
      public string[] hosts { get; set; }
      public bool partitionUnknown { get; set; }
      public bool partitionUnknownSpecified { get; set; }
   }
   public class VsanClusterNetworkPerfTaskSpec : DynamicData
   {
      public ManagedObjectReference cluster { get; set; }
      public int durationSec { get; set; }
      public bool durationSecSpecified { get; set; }
      public string ownerVc { get; set; }
   }
   public class VsanClusterObjectExtAttrs : DynamicData
   {
      public string uuid { get; set; }
      public string objectType { get; set; }
      public string objectPath { get; set; }
      public string groupUuid { get; set; }
      public string directoryName { get; set; }
   }
   public class VsanClusterProactiveTestResult : DynamicData
   {
      public string overallStatus { get; set; }
      public string overallStatusDescription { get; set; }
      public System.DateTime timestamp { get; set; }
      public VsanClusterHealthTest healthTest { get; set; }
   }
   public class VsanClusterTelemetryProxyConfig : DynamicData
   {
      public string host { get; set; }
      public int port { get; set; }
      public bool portSpecified { get; set; }
      public string user { get; set; }
      public string password { get; set; }
      public bool autoDiscovered { get; set; }
      public bool autoDiscoveredSpecified { get; set; }
   }
   public class VsanClusterVMsHealthOverallResult : DynamicData
   {
      public VsanClusterVMsHealthSummaryResult[] healthStateList { get; set; }
      public System.String overallHealthState { get; set; }
   }
   public class VsanClusterVMsHealthSummaryResult : DynamicData
   {
      public int numVMs { get; set; }
      public string state { get; set; }
      public string health { get; set; }
      public string[] vmInstanceUuids { get; set; }
   }
   public class VsanClusterVmdkLoadTestResult : DynamicData
   {
      public ManagedObjectReference task { get; set; }
      public VsanClusterProactiveTestResult clusterResult { get; set; }
      public VsanHostVmdkLoadTestResult[] hostResults { get; set; }
   }
   public class VsanClusterWhatifHostFailuresResult : DynamicData
   {
      public long numFailures { get; set; }
      public long totalUsedCapacityB { get; set; }
      public long totalCapacityB { get; set; }
      public long totalRcReservationB { get; set; }
      public long totalRcSizeB { get; set; }
      public long usedComponents { get; set; }
      public long totalComponents { get; set; }
      public string componentLimitHealth { get; set; }
      public string diskFreeSpaceHealth { get; set; }
      public string rcFreeReservationHealth { get; set; }
      public long slackSpaceCapRequired { get; set; }
      public bool slackSpaceCapRequiredSpecified { get; set; }
      public VsanHealthThreshold diskSpaceThreshold { get; set; }
      public VsanCapacityReservationInfo capacityReservationInfo { get; set; }
   }
   public class VsanCompliantDriver : DynamicData
   {
      public string driverName { get; set; }
      public string driverVersion { get; set; }
      public string[] supportedFeatures { get; set; }
   }
   public class VsanCompliantFirmware : DynamicData
   {
      public string firmwareVersion { get; set; }
      public VsanCompliantDriver[] compliantDrivers { get; set; }
   }
   public class VsanComponentBasicInfo : DynamicData
   {
      public string uuid { get; set; }
      public string componentState { get; set; }
      public string hostName { get; set; }
      public string hostNodeUuid { get; set; }
      public string faultDomainUuid { get; set; }
      public string faultDomainName { get; set; }
      public DiskInfo cacheDiskInfo { get; set; }
      public DiskInfo capacityDiskInfo { get; set; }
   }
   public class VsanComponentPlacement : DynamicData
   {
      public string type { get; set; }
      public VsanComponentPlacement[] children { get; set; }
      public VsanComponentBasicInfo basicInfo { get; set; }
   }
   public class VsanConfigBaseIssue : DynamicData { }
   public class VsanConfigCheckResult : DynamicData
   {
      public bool vsanEnabled { get; set; }
      public VsanConfigBaseIssue[] issues { get; set; }
   }
   public class VsanConfigGeneration : DynamicData
   {
      public System.String vcUuid { get; set; }
      public System.Int64 genNum { get; set; }
      public System.Int64 genTime { get; set; }
   }
   public class VsanConfigInfoEx : VsanClusterConfigInfo
   {
      public VsanDataEfficiencyConfig dataEfficiencyConfig { get; set; }
      public ResyncIopsInfo resyncIopsLimitConfig { get; set; }
      public VsanIscsiTargetServiceConfig iscsiConfig { get; set; }
      public VsanDataEncryptionConfig dataEncryptionConfig { get; set; }
      public VsanExtendedConfig extendedConfig { get; set; }
      public VsanDatastoreConfig datastoreConfig { get; set; }
      public VsanPerfsvcConfig perfsvcConfig { get; set; }
      public VsanUnmapConfig unmapConfig { get; set; }
      public VsanVumConfig vumConfig { get; set; }
      public VsanFileServiceConfig fileServiceConfig { get; set; }
      public VsanMetricsConfig metricsConfig { get; set; }
      public VsanRdmaConfig rdmaConfig { get; set; }
      public VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfig { get; set; }
      public VsanHealthConfigSpec vsanHealthConfig { get; set; }
      public string mode { get; set; }
      public VimVsanVsanPMemConfig vsanPMemConfig { get; set; }
      public VsanEsaConfigInfo vsanEsaConfigInfo { get; set; }
      public VsanXVCDatastoreConfig xvcDatastoreConfig { get; set; }
      public VcRemoteVsanServerClusterConfig serverClusterConfig { get; set; }
      public VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfig { get; set; }
      public VsanSnapServiceConfig snapServiceConfig { get; set; }
      public VsanDeconvergedNetConfig deconvergedNetConfig { get; set; }
      public VsanSiteFaultDomainConfig siteFaultDomainConfig { get; set; }
      public VsanVbossClusterConfig vbossClusterConfig { get; set; }
   }
   public class VsanDataEfficiencyConfig : DynamicData
   {
      public bool dedupEnabled { get; set; }
      public bool compressionEnabled { get; set; }
      public bool compressionEnabledSpecified { get; set; }
   }
   public class VsanDataEncryptionConfig : DynamicData
   {
      public System.Boolean encryptionEnabled { get; set; }
      public KeyProviderId kmsProviderId { get; set; }
      public string kekId { get; set; }
      public string hostKeyId { get; set; }
      public System.Int64 dekGenerationId { get; set; }
      public bool dekGenerationIdSpecified { get; set; }
      public System.Boolean changing { get; set; }
      public bool changingSpecified { get; set; }
      public System.Boolean eraseDisksBeforeUse { get; set; }
      public bool eraseDisksBeforeUseSpecified { get; set; }
      public string wrappedDek { get; set; }
      public string dekId { get; set; }
      public string oldWrappedDek { get; set; }
      public string oldDekId { get; set; }
      public string kekVerifier { get; set; }
      public string dekVerifier { get; set; }
      public string oldDekVerifier { get; set; }
      public string iv { get; set; }
      public System.Boolean syncing { get; set; }
      public bool syncingSpecified { get; set; }
   }
   public class VsanDataInTransitEncryptionConfig : DynamicData
   {
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public int rekeyInterval { get; set; }
      public bool rekeyIntervalSpecified { get; set; }
      public string state { get; set; }
   }
   public class VsanDatastoreConfig : DynamicData
   {
      public VsanDatastoreSpec[] datastores { get; set; }
   }
   public class VsanDatastoreDefaultPolicySelectionConfig : DynamicData
   {
      public bool enabled { get; set; }
   }
   public class VsanDatastoreSourcePrecheckResult : VsanMountPrecheckResult { }
   public class VsanDatastoreSpec : DynamicData
   {
      public string uuid { get; set; }
      public string name { get; set; }
   }
   public class VsanDeconvergedNetConfig : DynamicData
   {
      public bool enabled { get; set; }
   }
   public class VsanDeleteStoragePoolDiskSpec : DynamicData
   {
      public System.String[] diskUuids { get; set; }
      public HostMaintenanceSpec maintenanceSpec { get; set; }
   }
   public class VsanDiagnosticsThreshold : DynamicData
   {
      public System.String entityType { get; set; }
      public System.String metric { get; set; }
      public System.Int32 yellow { get; set; }
      public bool yellowSpecified { get; set; }
      public System.Int32 red { get; set; }
      public bool redSpecified { get; set; }
   }
   public class VsanDirectoryServerConfig : DynamicData { }
   public class VsanDiskEncryptionHealth : DynamicData
   {
      public VsanPhysicalDiskHealth diskHealth { get; set; }
      public string[] encryptionIssues { get; set; }
   }
   public class VsanDiskFormatConversionCheckResult : VsanUpgradeSystemPreflightCheckResult
   {
      public bool isSupported { get; set; }
      public int targetVersion { get; set; }
      public bool targetVersionSpecified { get; set; }
      public bool isDataMovementRequired { get; set; }
      public bool isDataMovementRequiredSpecified { get; set; }
      public string storagePoolDisk { get; set; }
   }
   public class VsanDiskFormatConversionSpec : DynamicData
   {
      public VsanDataEfficiencyConfig dataEfficiencyConfig { get; set; }
      public VsanDataEncryptionConfig dataEncryptionConfig { get; set; }
      public bool skipHostRemediation { get; set; }
      public bool skipHostRemediationSpecified { get; set; }
      public bool allowDataMovement { get; set; }
      public bool allowDataMovementSpecified { get; set; }
   }
   public class VsanDiskGroupResourceCheckResult : EntityResourceCheckDetails
   {
      public VsanDiskResourceCheckResult cacheTierDisk { get; set; }
      public VsanDiskResourceCheckResult[] capacityTierDisks { get; set; }
   }
   public class VsanDiskModelInfo : DynamicData
   {
      public string productId { get; set; }
      public string vendor { get; set; }
      public string partNumber { get; set; }
   }
   public class VsanDiskRebalanceResult : DynamicData
   {
      public string status { get; set; }
      public long bytesMoving { get; set; }
      public bool bytesMovingSpecified { get; set; }
      public long remainingBytesToMove { get; set; }
      public bool remainingBytesToMoveSpecified { get; set; }
      public float diskUsage { get; set; }
      public bool diskUsageSpecified { get; set; }
      public float maxDiskUsage { get; set; }
      public bool maxDiskUsageSpecified { get; set; }
      public float minDiskUsage { get; set; }
      public bool minDiskUsageSpecified { get; set; }
      public float avgDiskUsage { get; set; }
      public bool avgDiskUsageSpecified { get; set; }
      public float diskCompUsage { get; set; }
      public bool diskCompUsageSpecified { get; set; }
      public float maxDiskCompUsage { get; set; }
      public bool maxDiskCompUsageSpecified { get; set; }
      public float minDiskCompUsage { get; set; }
      public bool minDiskCompUsageSpecified { get; set; }
      public float avgDiskCompUsage { get; set; }
      public bool avgDiskCompUsageSpecified { get; set; }
   }
   public class VsanDiskResourceCheckResult : EntityResourceCheckDetails { }
   public class VsanDitEncryptionHealthSummary : DynamicData
   {
      public System.String hostname { get; set; }
      public System.String health { get; set; }
      public LocalizableMessage reason { get; set; }
      public VsanInTransitEncryptionInfo ditEncryptionInfo { get; set; }
   }
   public class VsanDownloadItem : DynamicData
   {
      public string url { get; set; }
      public string sha1sum { get; set; }
      public string formatType { get; set; }
      public string itemId { get; set; }
   }
   public class VsanESAConversionPolicyMapping : DynamicData
   {
      public string policyType { get; set; }
      public string originalProfileId { get; set; }
   }
   public class VsanESAConversionPrecheckResult : DynamicData
   {
      public VsanEsaConversionPrecheckItem[] preCheckResult { get; set; }
      public System.DateTime timestamp { get; set; }
      public string status { get; set; }
      public LocalizableMessage[] messages { get; set; }
      public string recommendedReplicaPreference { get; set; }
      public long recommendedHostFailuresToTolerate { get; set; }
      public bool recommendedHostFailuresToTolerateSpecified { get; set; }
      public long recommendedSubFailuresToTolerate { get; set; }
      public bool recommendedSubFailuresToTolerateSpecified { get; set; }
      public VsanFaultDomainResourceCheckResult[] faultDomains { get; set; }
      public long dataToMove { get; set; }
      public bool dataToMoveSpecified { get; set; }
      public string[] objWithDedupDatastoreList { get; set; }
      public string[] hostLocalObjList { get; set; }
      public string[] objCannotConvertToZdomList { get; set; }
      public long capUsageWithoutRaidOverhead { get; set; }
      public bool capUsageWithoutRaidOverheadSpecified { get; set; }
      public long raidOverheadBeforeConversion { get; set; }
      public bool raidOverheadBeforeConversionSpecified { get; set; }
      public long raidOverheadAfterConversion { get; set; }
      public bool raidOverheadAfterConversionSpecified { get; set; }
   }
   public class VsanESAConversionPrecheckSpec : VsanESAConversionSpec
   {
      public VsanHostResourceConfigSpec hostResourceConfig { get; set; }
      public ManagedObjectReference parent { get; set; }
   }
   public class VsanESAConversionPrecheckSpecForHost : VsanESAConversionPrecheckSpec
   {
      public string[] hostsToRemove { get; set; }
   }
   public class VsanESAConversionPrecheckStatus : DynamicData
   {
      public string status { get; set; }
      public VsanESAConversionPrecheckResult result { get; set; }
      public ManagedObjectReference task { get; set; }
      public ManagedObjectReference parentTask { get; set; }
   }
   public class VsanESAConversionSpec : DynamicData
   {
      public bool allowReducedRedundency { get; set; }
      public bool allowReducedRedundencySpecified { get; set; }
      public ManagedObjectReference witnessHost { get; set; }
      public ManagedObjectReference[] hostToRemove { get; set; }
      public long capacityUsageThreshold { get; set; }
      public bool capacityUsageThresholdSpecified { get; set; }
      public bool useCacheDisk { get; set; }
      public bool useCacheDiskSpecified { get; set; }
      public string defaultPolicy { get; set; }
      public VsanESAConversionPolicyMapping[] policyMapping { get; set; }
   }
   public class VsanEffectiveSpaceUsage : DynamicData
   {
      public long totalUsableB { get; set; }
      public long freeUsableB { get; set; }
      public long actualWrittenB { get; set; }
      public bool actualWrittenBSpecified { get; set; }
      public long overReservedB { get; set; }
      public bool overReservedBSpecified { get; set; }
      public long totalProvisionB { get; set; }
      public bool totalProvisionBSpecified { get; set; }
      public VsanSnapshotSpace snapshotSpace { get; set; }
   }
   public class VsanEncryptionHealthSummary : DynamicData
   {
      public string hostname { get; set; }
      public VsanHostEncryptionInfo encryptionInfo { get; set; }
      public string overallKmsHealth { get; set; }
      public VsanKmsHealth[] kmsHealth { get; set; }
      public string[] encryptionIssues { get; set; }
      public VsanDiskEncryptionHealth[] diskResults { get; set; }
      public LocalizedMethodFault error { get; set; }
      public bool aesniEnabled { get; set; }
      public bool aesniEnabledSpecified { get; set; }
      public long inconsistentlyEncryptedObjectCount { get; set; }
      public bool inconsistentlyEncryptedObjectCountSpecified { get; set; }
      public string hostEncryptionDekId { get; set; }
      public bool kekVerifierHealth { get; set; }
      public bool kekVerifierHealthSpecified { get; set; }
      public bool dekVerifierHealth { get; set; }
      public bool dekVerifierHealthSpecified { get; set; }
   }
   public class VsanEntitySpaceUsage : DynamicData
   {
      public string entityId { get; set; }
      public VsanObjectSpaceSummary[] spaceUsageByObjectType { get; set; }
      public long totalCapacityB { get; set; }
      public bool totalCapacityBSpecified { get; set; }
      public long freeCapacityB { get; set; }
      public bool freeCapacityBSpecified { get; set; }
      public VimVsanDataEfficiencyCapacityState efficientCapacity { get; set; }
   }
   public class VsanEsaConfig : DynamicData
   {
      public VsanAddStoragePoolDiskSpec[] storagePoolSpecs { get; set; }
      public bool hclDiskClaimEnabled { get; set; }
      public bool hclDiskClaimEnabledSpecified { get; set; }
      public VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfig { get; set; }
      public VsanEsaDiskConfiguration diskConfiguration { get; set; }
      public VsanAutoRAIDConfig autoRAIDConfig { get; set; }
      public VsanDeleteStoragePoolDiskSpec deleteStoragePoolDiskSpec { get; set; }
   }
   public class VsanEsaConfigInfo : DynamicData
   {
      public bool hclDiskClaimEnabled { get; set; }
      public bool hclDiskClaimEnabledSpecified { get; set; }
      public VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfig { get; set; }
      public VsanEsaDiskConfiguration diskConfiguration { get; set; }
      public VsanAutoRAIDConfig autoRAIDConfig { get; set; }
   }
   public class VsanEsaConversionPrecheckItem : DynamicData
   {
      public string type { get; set; }
      public LocalizableMessage description { get; set; }
      public string status { get; set; }
      public LocalizableMessage[] reason { get; set; }
   }
   public class VsanEsaDiskConfiguration : DynamicData
   {
      public DiskClaimConfiguration[] diskClaimConfiguration { get; set; }
   }
   public class VsanExtendedConfig : DynamicData
   {
      public long objectRepairTimer { get; set; }
      public bool objectRepairTimerSpecified { get; set; }
      public bool disableSiteReadLocality { get; set; }
      public bool disableSiteReadLocalitySpecified { get; set; }
      public bool enableCustomizedSwapObject { get; set; }
      public bool enableCustomizedSwapObjectSpecified { get; set; }
      public bool largeScaleClusterSupport { get; set; }
      public bool largeScaleClusterSupportSpecified { get; set; }
      public VsanProactiveRebalanceInfo proactiveRebalanceInfo { get; set; }
      public VsanCapacityReservationInfo capacityReservationInfo { get; set; }
   }
   public class VsanFailedRepairObjectResult : DynamicData
   {
      public string uuid { get; set; }
      public string errMessage { get; set; }
   }
   public class VsanFaultDomainResourceCheckResult : EntityResourceCheckDetails
   {
      public VsanHostResourceCheckResult[] hosts { get; set; }
   }
   public class VsanFileAnalyticsFileShareDetails : DynamicData
   {
      public string shareName { get; set; }
      public string[] protocols { get; set; }
      public long currentUsage { get; set; }
      public long quota { get; set; }
      public long growth { get; set; }
      public long accessCount { get; set; }
      public System.DateTime lastOperationTime { get; set; }
      public bool lastOperationTimeSpecified { get; set; }
      public string lastOperation { get; set; }
      public string shareUuid { get; set; }
   }
   public class VsanFileAnalyticsRecentActivity : DynamicData
   {
      public string fileName { get; set; }
      public string fileLocation { get; set; }
      public string fileShareUuid { get; set; }
      public System.DateTime lastOperationTime { get; set; }
      public string lastOperation { get; set; }
   }
   public class VsanFileAnalyticsReport : DynamicData
   {
      public string reportGroupedBy { get; set; }
      public string[] categories { get; set; }
      public VsanFileAnalyticsReportData[] reportData { get; set; }
   }
   public class VsanFileAnalyticsReportData : DynamicData
   {
      public string label { get; set; }
      public string[] values { get; set; }
   }
   public class VsanFileAnalyticsReportQuerySpec : DynamicData
   {
      public System.DateTime startTime { get; set; }
      public bool startTimeSpecified { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
      public string queryReportType { get; set; }
      public string[] fileShareUuid { get; set; }
   }
   public class VsanFileServerHealthSummary : DynamicData
   {
      public string domainName { get; set; }
      public string fileServerIp { get; set; }
      public string nfsdHealth { get; set; }
      public string networkHealth { get; set; }
      public string rootfsHealth { get; set; }
      public string description { get; set; }
      public int smbConnections { get; set; }
      public bool smbConnectionsSpecified { get; set; }
      public string smbDaemonHealth { get; set; }
      public string adTestJoinHealth { get; set; }
      public string dnsLookupHealth { get; set; }
   }
   public class VsanFileServiceBalanceHealth : DynamicData
   {
      public string health { get; set; }
      public string description { get; set; }
   }
   public class VsanFileServiceConfig : DynamicData
   {
      public bool enabled { get; set; }
      public long fileServerMemoryMB { get; set; }
      public bool fileServerMemoryMBSpecified { get; set; }
      public long fileServerCPUMhz { get; set; }
      public bool fileServerCPUMhzSpecified { get; set; }
      public long fsvmMemoryMB { get; set; }
      public bool fsvmMemoryMBSpecified { get; set; }
      public long fsvmCPU { get; set; }
      public bool fsvmCPUSpecified { get; set; }
      public ManagedObjectReference network { get; set; }
      public VsanFileServiceDomainConfig[] domains { get; set; }
      public bool fileAnalyticsEnabled { get; set; }
      public bool fileAnalyticsEnabledSpecified { get; set; }
   }
   public class VsanFileServiceDomain : DynamicData
   {
      public System.String uuid { get; set; }
      public VsanFileServiceDomainConfig config { get; set; }
   }
   public class VsanFileServiceDomainConfig : DynamicData
   {
      public string name { get; set; }
      public string[] dnsServerAddresses { get; set; }
      public string[] dnsSuffixes { get; set; }
      public VsanFileServiceIpConfig[] fileServerIpConfig { get; set; }
      public VsanDirectoryServerConfig directoryServerConfig { get; set; }
      public string version { get; set; }
   }
   public class VsanFileServiceDomainQuerySpec : DynamicData
   {
      public string[] uuids { get; set; }
      public string[] names { get; set; }
   }
   public class VsanFileServiceHealthSummary : DynamicData
   {
      public string hostname { get; set; }
      public string overallHealth { get; set; }
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public VsanResourceHealth vdfsdStatus { get; set; }
      public VsanResourceHealth fsvmStatus { get; set; }
      public VsanFileServiceRootFsHealth rootFsStatus { get; set; }
      public VsanFileServerHealthSummary[] fileServerHealth { get; set; }
      public VsanFileServiceShareHealthSummary[] fileShareHealth { get; set; }
      public VsanFileServiceBalanceHealth balanceStatus { get; set; }
      public VsanResourceHealth hostLoadStatus { get; set; }
   }
   public class VsanFileServiceIpConfig : HostIpConfig
   {
      public string fqdn { get; set; }
      public bool isPrimary { get; set; }
      public bool isPrimarySpecified { get; set; }
      public string gateway { get; set; }
      public string affinityLocation { get; set; }
      public string ipv6Gateway { get; set; }
   }
   public class VsanFileServiceOvfSpec : DynamicData
   {
      public string version { get; set; }
      public System.DateTime updateTime { get; set; }
      public bool updateTimeSpecified { get; set; }
      public ManagedObjectReference task { get; set; }
   }
   public class VsanFileServicePreflightCheckResult : DynamicData
   {
      public string ovfInstalled { get; set; }
      public string fsvmVersion { get; set; }
      public System.DateTime lastUpgradeDate { get; set; }
      public bool lastUpgradeDateSpecified { get; set; }
      public string ovfMixedModeIssue { get; set; }
      public string hostVersion { get; set; }
      public string mixedModeIssue { get; set; }
      public string networkPartitionIssue { get; set; }
      public string vsanDatastoreIssue { get; set; }
      public string domainConfigIssue { get; set; }
      public string fileServiceVersion { get; set; }
      public string dvsConfigIssue { get; set; }
      public string domainConfigWarning { get; set; }
      public string ntpConfigWarning { get; set; }
      public string svsConfigIssue { get; set; }
      public string nsxConfigIssue { get; set; }
   }
   public class VsanFileServiceRootFsHealth : DynamicData
   {
      public System.Boolean created { get; set; }
      public bool createdSpecified { get; set; }
      public string health { get; set; }
      public string description { get; set; }
   }
   public class VsanFileServiceShareHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public string domainName { get; set; }
      public string shareUuid { get; set; }
      public string shareName { get; set; }
      public VsanObjectOverallHealth objectHealth { get; set; }
      public string description { get; set; }
      public bool extensible { get; set; }
      public bool extensibleSpecified { get; set; }
      public string spbmProfileUuid { get; set; }
      public string spbmProfileGenerationId { get; set; }
      public bool sharePolicyMismatch { get; set; }
      public bool sharePolicyMismatchSpecified { get; set; }
   }
   public class VsanFileShare : DynamicData
   {
      public string uuid { get; set; }
      public VsanFileShareConfig config { get; set; }
      public VsanFileShareRuntimeInfo runtime { get; set; }
   }
   public class VsanFileShareConfig : DynamicData
   {
      public string name { get; set; }
      public string domainName { get; set; }
      public string quota { get; set; }
      public string softQuota { get; set; }
      public KeyValue[] labels { get; set; }
      public VirtualMachineProfileSpec storagePolicy { get; set; }
      public VsanFileShareNetPermission[] permission { get; set; }
      public string[] protocols { get; set; }
      public VsanFileShareSmbOptions smbOptions { get; set; }
      public string nfsSecType { get; set; }
      public string affinityLocation { get; set; }
   }
   public class VsanFileShareNetPermission : DynamicData
   {
      public string ips { get; set; }
      public string permissions { get; set; }
      public bool allowRoot { get; set; }
      public bool allowRootSpecified { get; set; }
   }
   public class VsanFileShareQueryProperties : DynamicData
   {
      public bool includeBasic { get; set; }
      public bool includeBasicSpecified { get; set; }
      public bool includeUsedCapacity { get; set; }
      public bool includeUsedCapacitySpecified { get; set; }
      public bool includeVsanObjectUuids { get; set; }
      public bool includeVsanObjectUuidsSpecified { get; set; }
      public bool includeAllLabels { get; set; }
      public bool includeAllLabelsSpecified { get; set; }
      public string[] labelKeys { get; set; }
   }
   public class VsanFileShareQuerySpec : DynamicData
   {
      public string domainName { get; set; }
      public string[] uuids { get; set; }
      public string[] names { get; set; }
      public string offset { get; set; }
      public long limit { get; set; }
      public bool limitSpecified { get; set; }
      public string[] managedBy { get; set; }
      public string[] protocols { get; set; }
      public long pageNumber { get; set; }
      public bool pageNumberSpecified { get; set; }
      public VsanFileShareQueryProperties properties { get; set; }
   }
   public class VsanFileShareRuntimeInfo : DynamicData
   {
      public System.Int64 usedCapacity { get; set; }
      public bool usedCapacitySpecified { get; set; }
      public System.String hostname { get; set; }
      public System.String address { get; set; }
      public System.String[] vsanObjectUuids { get; set; }
      public KeyValue[] accessPoints { get; set; }
      public System.String managedBy { get; set; }
      public System.String fileServerFQDN { get; set; }
   }
   public class VsanFileShareSmbOptions : DynamicData
   {
      public string encryption { get; set; }
      public System.Boolean accessBasedEnumeration { get; set; }
      public bool accessBasedEnumerationSpecified { get; set; }
   }
   public class VsanFileShareSnapshot : DynamicData
   {
      public VsanFileShareSnapshotConfig config { get; set; }
      public System.DateTime creationTime { get; set; }
      public bool creationTimeSpecified { get; set; }
      public long usedCapacity { get; set; }
      public bool usedCapacitySpecified { get; set; }
   }
   public class VsanFileShareSnapshotConfig : DynamicData
   {
      public string shareUuid { get; set; }
      public string name { get; set; }
   }
   public class VsanFileShareSnapshotQueryResult : DynamicData
   {
      public VsanFileShareSnapshot[] snapshots { get; set; }
      public int totalCount { get; set; }
      public bool totalCountSpecified { get; set; }
   }
   public class VsanFileShareSnapshotQuerySpec : DynamicData
   {
      public string shareUuid { get; set; }
      public string[] snapshotNames { get; set; }
      public System.DateTime startTime { get; set; }
      public bool startTimeSpecified { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
      public System.Int32 pageSize { get; set; }
      public bool pageSizeSpecified { get; set; }
      public System.Int32 pageNumber { get; set; }
      public bool pageNumberSpecified { get; set; }
   }
   public class VsanGenericClusterBaseIssue : DynamicData { }
   public class VsanGenericClusterBestPracticeHealth : DynamicData
   {
      public bool drsEnabled { get; set; }
      public bool haEnabled { get; set; }
      public VsanGenericClusterBaseIssue[] issues { get; set; }
   }
   public class VsanHciMeshDatastoreSource : DynamicData
   {
      public VsanRemoteVcInfo vcInfo { get; set; }
   }
   public class VsanHclCommonDeviceInfo : DynamicData
   {
      public string deviceName { get; set; }
      public string displayName { get; set; }
      public string driverName { get; set; }
      public string driverVersion { get; set; }
      public System.Int64 vendorId { get; set; }
      public bool vendorIdSpecified { get; set; }
      public System.Int64 deviceId { get; set; }
      public bool deviceIdSpecified { get; set; }
      public System.Int64 subVendorId { get; set; }
      public bool subVendorIdSpecified { get; set; }
      public System.Int64 subDeviceId { get; set; }
      public bool subDeviceIdSpecified { get; set; }
      public KeyValue[] extraInfo { get; set; }
      public System.Boolean deviceOnHcl { get; set; }
      public bool deviceOnHclSpecified { get; set; }
      public System.Boolean releaseSupported { get; set; }
      public bool releaseSupportedSpecified { get; set; }
      public string[] releasesOnHcl { get; set; }
      public string[] driverVersionsOnHcl { get; set; }
      public System.Boolean driverVersionSupported { get; set; }
      public bool driverVersionSupportedSpecified { get; set; }
      public System.Boolean fwVersionSupported { get; set; }
      public bool fwVersionSupportedSpecified { get; set; }
      public string[] fwVersionOnHcl { get; set; }
      public string fwVersion { get; set; }
      public VsanHclDriverInfo[] driversOnHcl { get; set; }
   }
   public class VsanHclComputeResource : DynamicData
   {
      public VsanHclMemInfo memory { get; set; }
   }
   public class VsanHclControllerInfo : DynamicData
   {
      public string deviceName { get; set; }
      public string deviceDisplayName { get; set; }
      public string driverName { get; set; }
      public string driverVersion { get; set; }
      public long vendorId { get; set; }
      public bool vendorIdSpecified { get; set; }
      public long deviceId { get; set; }
      public bool deviceIdSpecified { get; set; }
      public long subVendorId { get; set; }
      public bool subVendorIdSpecified { get; set; }
      public long subDeviceId { get; set; }
      public bool subDeviceIdSpecified { get; set; }
      public KeyValue[] extraInfo { get; set; }
      public bool deviceOnHcl { get; set; }
      public bool deviceOnHclSpecified { get; set; }
      public bool releaseSupported { get; set; }
      public bool releaseSupportedSpecified { get; set; }
      public string[] releasesOnHcl { get; set; }
      public string[] driverVersionsOnHcl { get; set; }
      public bool driverVersionSupported { get; set; }
      public bool driverVersionSupportedSpecified { get; set; }
      public bool fwVersionSupported { get; set; }
      public bool fwVersionSupportedSpecified { get; set; }
      public string[] fwVersionOnHcl { get; set; }
      public bool cacheConfigSupported { get; set; }
      public bool cacheConfigSupportedSpecified { get; set; }
      public string[] cacheConfigOnHcl { get; set; }
      public bool raidConfigSupported { get; set; }
      public bool raidConfigSupportedSpecified { get; set; }
      public string[] raidConfigOnHcl { get; set; }
      public string fwVersion { get; set; }
      public string raidConfig { get; set; }
      public string cacheConfig { get; set; }
      public VsanHostCimProviderInfo cimProviderInfo { get; set; }
      public bool usedByVsan { get; set; }
      public bool usedByVsanSpecified { get; set; }
      public VsanHclDiskInfo[] disks { get; set; }
      public LocalizedMethodFault[] issues { get; set; }
      public string[] remediableIssues { get; set; }
      public VsanHclDriverInfo[] driversOnHcl { get; set; }
      public string fwAuxVersion { get; set; }
      public long queueDepth { get; set; }
      public bool queueDepthSpecified { get; set; }
      public long queueDepthOnHcl { get; set; }
      public bool queueDepthOnHclSpecified { get; set; }
      public bool queueDepthSupported { get; set; }
      public bool queueDepthSupportedSpecified { get; set; }
      public string diskMode { get; set; }
      public string[] diskModeOnHcl { get; set; }
      public bool diskModeSupported { get; set; }
      public bool diskModeSupportedSpecified { get; set; }
      public string toolName { get; set; }
      public string toolVersion { get; set; }
      public string productId { get; set; }
      public long diskCapacity { get; set; }
      public bool diskCapacitySpecified { get; set; }
      public VsanVcgDeviceInfo[] vcgEntryInfo { get; set; }
      public string controllerType { get; set; }
      public int userSelectedVcgId { get; set; }
      public bool userSelectedVcgIdSpecified { get; set; }
      public string[] vsanCompatibility { get; set; }
   }
   public class VsanHclDeviceConstraint : DynamicData
   {
      public string pciId { get; set; }
      public string vcgLink { get; set; }
      public string[] similarVcgLinks { get; set; }
      public VsanCompliantFirmware[] compliantFirmwares { get; set; }
      public int vcgId { get; set; }
      public bool vcgIdSpecified { get; set; }
      public string model { get; set; }
      public string partner { get; set; }
      public string partNumber { get; set; }
      public string release { get; set; }
   }
   public class VsanHclDiskConstraint : DynamicData
   {
      public string productId { get; set; }
      public string vendor { get; set; }
      public VsanHclMinFwConstraint[] constraints { get; set; }
      public VsanHclDeviceConstraint[] pcieConstraints { get; set; }
      public string partNumber { get; set; }
   }
   public class VsanHclDiskInfo : DynamicData
   {
      public string deviceName { get; set; }
      public string model { get; set; }
      public bool isSsd { get; set; }
      public bool isSsdSpecified { get; set; }
      public bool vsanDisk { get; set; }
      public LocalizedMethodFault[] issues { get; set; }
      public string[] remediableIssues { get; set; }
      public string uuid { get; set; }
      public long capacity { get; set; }
      public bool capacitySpecified { get; set; }
      public string[] vsanCompatibility { get; set; }
   }
   public class VsanHclDriverInfo : DynamicData
   {
      public string driverVersion { get; set; }
      public VsanDownloadItem driverLink { get; set; }
      public string fwVersion { get; set; }
      public VsanDownloadItem[] fwLinks { get; set; }
      public VsanDownloadItem[] toolsLinks { get; set; }
      public string eula { get; set; }
      public string driverType { get; set; }
      public string driverName { get; set; }
      public string[] diskModes { get; set; }
      public string[] supportedFeatures { get; set; }
   }
   public class VsanHclFirmwareFile : DynamicData
   {
      public System.String fileType { get; set; }
      public System.String filenameOrUrl { get; set; }
      public System.String sha1sum { get; set; }
   }
   public class VsanHclFirmwareUpdateSpec : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string hbaDevice { get; set; }
      public VsanHclFirmwareFile[] fwFiles { get; set; }
      public bool allowDowngrade { get; set; }
      public bool allowDowngradeSpecified { get; set; }
      public VsanHostFwComponent[] firmwareComponent { get; set; }
   }
   public class VsanHclMemInfo : DynamicData
   {
      public long memorySize { get; set; }
      public bool memorySizeSpecified { get; set; }
      public string[] vsanHostCompatibility { get; set; }
   }
   public class VsanHclMinFwConstraint : DynamicData
   {
      public int vcgId { get; set; }
      public string vcgLink { get; set; }
      public string model { get; set; }
      public string partner { get; set; }
      public string partNumber { get; set; }
      public string release { get; set; }
      public string firmware { get; set; }
   }
   public class VsanHclNicInfo : VsanHclCommonDeviceInfo
   {
      public string vmknic { get; set; }
      public System.Boolean useByVsan { get; set; }
      public bool useByVsanSpecified { get; set; }
      public VsanNicRdmaInfo rdmaConfig { get; set; }
      public string[] vsanHostCompatibility { get; set; }
      public System.Int32 nicLinkSpeedInMbps { get; set; }
      public bool nicLinkSpeedInMbpsSpecified { get; set; }
   }
   public class VsanHclQuerySpec : DynamicData
   {
      public bool includeOnlyVsanControllers { get; set; }
      public bool includeOnlyVsanControllersSpecified { get; set; }
      public ManagedObjectReference cluster { get; set; }
      public ManagedObjectReference[] hosts { get; set; }
      public bool vsanStoragePoolEligibleDisksOnly { get; set; }
      public bool vsanStoragePoolEligibleDisksOnlySpecified { get; set; }
   }
   public class VsanHclReleaseConstraint : DynamicData
   {
      public ManagedObjectReference cluster { get; set; }
      public string release { get; set; }
      public VsanHostDeviceInfo[] hostDevices { get; set; }
      public VsanHclDeviceConstraint[] constraints { get; set; }
   }
   public class VsanHealthConfigSpec : DynamicData
   {
      public VsanHealthThreshold[] healthCheckThresholdSpec { get; set; }
      public VsanHistoricalHealthConfig historicalHealthConfig { get; set; }
   }
   public class VsanHealthCorrelation : DynamicData
   {
      public string[] primaryHealthTests { get; set; }
      public string[] relatedHealthTests { get; set; }
      public string[] skippedHealthTests { get; set; }
   }
   public class VsanHealthObjectStats : DynamicData
   {
      public System.Int64 numAutoManagedObjects { get; set; }
      public System.Int64 numFTT3ManagedObjects { get; set; }
   }
   public class VsanHealthQuerySpec : DynamicData
   {
      public System.Boolean includeAllRemoteClusters { get; set; }
      public bool includeAllRemoteClustersSpecified { get; set; }
      public string[] remoteClusterUuids { get; set; }
      public System.Boolean latencyOnly { get; set; }
      public bool latencyOnlySpecified { get; set; }
      public string mode { get; set; }
   }
   public class VsanHealthStatusCounts : DynamicData
   {
      public int error { get; set; }
      public int warning { get; set; }
      public int info { get; set; }
   }
   public class VsanHealthThreshold : DynamicData
   {
      public System.Int64 yellowValue { get; set; }
      public System.Int64 redValue { get; set; }
      public string target { get; set; }
      public System.Boolean enabled { get; set; }
      public bool enabledSpecified { get; set; }
   }
   public class VsanHistoricalHealthConfig : DynamicData
   {
      public System.Boolean enabled { get; set; }
   }
   public class VsanHistoricalHealthQuerySpec : DynamicData
   {
      public ManagedObjectReference[] clusters { get; set; }
      public System.DateTime start { get; set; }
      public System.DateTime end { get; set; }
      public bool endSpecified { get; set; }
      public string testId { get; set; }
      public string groupId { get; set; }
      public bool includeHealthRemediation { get; set; }
      public bool includeHealthRemediationSpecified { get; set; }
   }
   public class VsanHistoricalHealthTest : DynamicData
   {
      public System.DateTime timestamp { get; set; }
      public string health { get; set; }
      public VsanClusterHealthResultBase[] testDetails { get; set; }
      public VsanHealthCorrelation testCorrelation { get; set; }
   }
   public class VsanHostAbortWipeDiskStatus : DynamicData
   {
      public string disk { get; set; }
      public bool success { get; set; }
      public LocalizableMessage[] reason { get; set; }
   }
   public class VsanHostAboutInfoEx : DynamicData
   {
      public string name { get; set; }
      public string version { get; set; }
      public string build { get; set; }
      public string buildType { get; set; }
      public string apiVersion { get; set; }
   }
   public class VsanHostCimProviderInfo : DynamicData
   {
      public bool cimProviderSupported { get; set; }
      public bool cimProviderSupportedSpecified { get; set; }
      public string installedCIMProvider { get; set; }
      public string[] cimProviderOnHcl { get; set; }
      public VsanDownloadItem[] cimProviderLinksOnHcl { get; set; }
   }
   public class VsanHostClomdLivenessResult : DynamicData
   {
      public string hostname { get; set; }
      public string clomdStat { get; set; }
      public LocalizedMethodFault error { get; set; }
   }
   public class VsanHostClusterStatus : DynamicData
   {
      public string uuid { get; set; }
      public string nodeUuid { get; set; }
      public string health { get; set; }
      public string[] memberUuid { get; set; }
   }
   public class VsanHostComponentSyncState : DynamicData
   {
      public string uuid { get; set; }
      public string diskUuid { get; set; }
      public string hostUuid { get; set; }
      public System.Int64 bytesToSync { get; set; }
      public System.Int64 recoveryETA { get; set; }
      public bool recoveryETASpecified { get; set; }
      public string[] reasons { get; set; }
   }
   public class VsanHostCreateNativeKeyProviderSpec : DynamicData
   {
      public string provider { get; set; }
      public string keyId { get; set; }
      public string keyDerivationKey { get; set; }
      public bool tpmRequired { get; set; }
      public bool tpmRequiredSpecified { get; set; }
   }
   public class VsanHostCreateVmHealthTestResult : DynamicData
   {
      public string hostname { get; set; }
      public string state { get; set; }
      public LocalizedMethodFault fault { get; set; }
   }
   public class VsanHostDecommissionMode : DynamicData
   {
      public string objectAction { get; set; }
   }
   public class VsanHostDeviceInfo : DynamicData
   {
      public string hostname { get; set; }
      public VsanBasicDeviceInfo[] devices { get; set; }
   }
   public class VsanHostDiskMapping : DynamicData
   {
      public HostScsiDisk ssd { get; set; }
      public HostScsiDisk[] nonSsd { get; set; }
   }
   public class VsanHostDrsStats : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public byte[] stats { get; set; }
      public bool readLocalityPresented { get; set; }
      public bool readLocalityPresentedSpecified { get; set; }
   }
   public class VsanHostEMMSummary : DynamicData
   {
      public string hostname { get; set; }
      public bool inMaintenanceMode { get; set; }
      public bool inMaintenanceModeSpecified { get; set; }
      public bool inDecomState { get; set; }
      public bool inDecomStateSpecified { get; set; }
   }
   public class VsanHostEncryptionInfo : DynamicData
   {
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public string kekId { get; set; }
      public string hostKeyId { get; set; }
      public KmipServerSpec[] kmipServers { get; set; }
      public string[] kmsServerCerts { get; set; }
      public string clientKey { get; set; }
      public string clientCert { get; set; }
      public long dekGenerationId { get; set; }
      public bool dekGenerationIdSpecified { get; set; }
      public bool changing { get; set; }
      public bool changingSpecified { get; set; }
      public bool eraseDisksBeforeUse { get; set; }
      public bool eraseDisksBeforeUseSpecified { get; set; }
      public string wrappedDek { get; set; }
      public string dekId { get; set; }
      public string oldWrappedDek { get; set; }
      public string oldDekId { get; set; }
      public string kekVerifier { get; set; }
      public string dekVerifier { get; set; }
      public string oldDekVerifier { get; set; }
      public string iv { get; set; }
      public bool syncing { get; set; }
      public bool syncingSpecified { get; set; }
   }
   public class VsanHostFwComponent : DynamicData
   {
      public System.String name { get; set; }
      public System.String url { get; set; }
      public System.String sha1sum { get; set; }
      public System.String currentVersion { get; set; }
      public System.String suggestedVersion { get; set; }
      public System.String[] componentID { get; set; }
   }
   public class VsanHostGlobalDedupConfigHealthSummary : DynamicData
   {
      public string hostname { get; set; }
      public string health { get; set; }
   }
   public class VsanHostHciMeshDitEncryptionHealth : DynamicData
   {
      public System.String clusterUuid { get; set; }
      public System.String clusterName { get; set; }
      public System.String ownerVc { get; set; }
      public System.Boolean isLocalOwnerVc { get; set; }
      public bool isLocalOwnerVcSpecified { get; set; }
      public System.String health { get; set; }
      public System.String[] issues { get; set; }
   }
   public class VsanHostHciMeshDitEncryptionHealthSummary : DynamicData
   {
      public string hostname { get; set; }
      public string clusterUuid { get; set; }
      public string clusterName { get; set; }
      public string ownerVc { get; set; }
      public bool isLocalOwnerVc { get; set; }
      public bool isLocalOwnerVcSpecified { get; set; }
      public bool capable { get; set; }
      public bool capableSpecified { get; set; }
      public VsanHostHciMeshDitEncryptionHealth[] clusterHealths { get; set; }
   }
   public class VsanHostHclInfo : DynamicData
   {
      public string hostname { get; set; }
      public bool hclChecked { get; set; }
      public string releaseName { get; set; }
      public LocalizedMethodFault error { get; set; }
      public VsanHclControllerInfo[] controllers { get; set; }
      public VsanHclNicInfo[] pnics { get; set; }
      public ManagedObjectReference host { get; set; }
      public VsanHclComputeResource computeResource { get; set; }
      public string[] vsanHostCompatibility { get; set; }
   }
   public class VsanHostHealthSystemStatusResult : DynamicData
   {
      public string hostname { get; set; }
      public string status { get; set; }
      public string[] issues { get; set; }
   }
   public class VsanHostHealthSystemVersionResult : DynamicData
   {
      public string hostname { get; set; }
      public string version { get; set; }
      public LocalizedMethodFault error { get; set; }
      public string build { get; set; }
   }
   public class VsanHostHwDeviceId : DynamicData
   {
      public DevicePciId pciId { get; set; }
      public string productId { get; set; }
      public System.Int64 diskCapacity { get; set; }
      public bool diskCapacitySpecified { get; set; }
   }
   public class VsanHostIoInsightInfo : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public long ioinsightWorldId { get; set; }
      public bool ioinsightWorldIdSpecified { get; set; }
      public string faultMessage { get; set; }
      public VsanIoInsightInfo ioinsightInfo { get; set; }
   }
   public class VsanHostQueryCheckLimitsSpec : DynamicData
   {
      public string[] optionTypes { get; set; }
      public System.Boolean fetchAll { get; set; }
   }
   public class VsanHostResourceCheckResult : EntityResourceCheckDetails
   {
      public ManagedObjectReference host { get; set; }
      public VsanDiskGroupResourceCheckResult[] diskGroups { get; set; }
      public VsanStoragePoolResourceCheckResult[] storagePools { get; set; }
   }
   public class VsanHostResourceConfigSpec : DynamicData
   {
      public long targetNumberOfHosts { get; set; }
      public bool targetNumberOfHostsSpecified { get; set; }
      public long disksPerHost { get; set; }
      public bool disksPerHostSpecified { get; set; }
      public long capacityPerDisk { get; set; }
      public bool capacityPerDiskSpecified { get; set; }
   }
   public class VsanHostRuntimeStats : DynamicData
   {
      public ResyncIopsInfo resyncIopsInfo { get; set; }
      public VsanConfigGeneration configGeneration { get; set; }
      public System.Int32 supportedClusterSize { get; set; }
      public bool supportedClusterSizeSpecified { get; set; }
      public RepairTimerInfo repairTimerInfo { get; set; }
      public System.Int32 componentLimitPerCluster { get; set; }
      public bool componentLimitPerClusterSpecified { get; set; }
      public System.Int32 maxWitnessClusters { get; set; }
      public bool maxWitnessClustersSpecified { get; set; }
   }
   public class VsanHostSiteMaintenanceStatus : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public System.String state { get; set; }
      public System.DateTime startTime { get; set; }
      public bool startTimeSpecified { get; set; }
      public System.Int64 hostCount { get; set; }
      public bool hostCountSpecified { get; set; }
      public System.String[] hosts { get; set; }
      public System.Int64 statusUpdateTime { get; set; }
      public bool statusUpdateTimeSpecified { get; set; }
   }
   public class VsanHostVirtualApplianceInfo : DynamicData
   {
      public ManagedObjectReference hostKey { get; set; }
      public bool isVirtualApp { get; set; }
      public bool isDeployedFromOVF { get; set; }
      public bool isDeployedFromOVFSpecified { get; set; }
   }
   public class VsanHostVmdkLoadTestResult : DynamicData
   {
      public string hostname { get; set; }
      public System.Boolean issueFound { get; set; }
      public string faultMessage { get; set; }
      public VsanVmdkLoadTestResult[] vmdkResults { get; set; }
   }
   public class VsanHostVsanDiskInfo : DynamicData
   {
      public string vsanUuid { get; set; }
      public int formatVersion { get; set; }
   }
   public class VsanHostVsanObjectSyncQueryResult : DynamicData
   {
      public long totalObjectsToSync { get; set; }
      public bool totalObjectsToSyncSpecified { get; set; }
      public long totalBytesToSync { get; set; }
      public bool totalBytesToSyncSpecified { get; set; }
      public long totalRecoveryETA { get; set; }
      public bool totalRecoveryETASpecified { get; set; }
      public VsanHostVsanObjectSyncState[] objects { get; set; }
      public VsanSyncingObjectRecoveryDetails syncingObjectRecoveryDetails { get; set; }
   }
   public class VsanHostVsanObjectSyncState : DynamicData
   {
      public string uuid { get; set; }
      public VsanHostComponentSyncState[] components { get; set; }
   }
   public class VsanHostWipeDiskStatus : DynamicData
   {
      public string disk { get; set; }
      public string eligible { get; set; }
      public LocalizableMessage[] ineligibleReason { get; set; }
      public string wipeState { get; set; }
      public int percentageCompleted { get; set; }
      public bool percentageCompletedSpecified { get; set; }
      public long estimatedTime { get; set; }
      public bool estimatedTimeSpecified { get; set; }
      public System.DateTime wipeStartTime { get; set; }
      public bool wipeStartTimeSpecified { get; set; }
      public System.DateTime wipeCompleteTime { get; set; }
      public bool wipeCompleteTimeSpecified { get; set; }
   }
   public class VsanHwToVcgInfoMapping : DynamicData
   {
      public VsanHostHwDeviceId vsanHostHwDeviceId { get; set; }
      public int vcgId { get; set; }
   }
   public class VsanHwToVcgInfoMappingSpec : DynamicData
   {
      public string entity { get; set; }
      public VsanHwToVcgInfoMapping[] vsanHwToVcgInfoMappings { get; set; }
   }
   public class VsanIODiagnosticsInstance : DynamicData
   {
      public string name { get; set; }
      public string state { get; set; }
      public VsanIODiagnosticsInstanceEvent[] events { get; set; }
      public VsanIODiagnosticsTarget[] targets { get; set; }
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
      public string recurrenceName { get; set; }
   }
   public class VsanIODiagnosticsInstanceEvent : DynamicData
   {
      public string eventType { get; set; }
      public System.DateTime eventTime { get; set; }
      public VsanIODiagnosticsTarget[] eventTargets { get; set; }
   }
   public class VsanIODiagnosticsInstanceQuerySpec : DynamicData
   {
      public VsanIODiagnosticsTarget[] targets { get; set; }
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
   }
   public class VsanIODiagnosticsObjectLayout : DynamicData
   {
      public string layout { get; set; }
   }
   public class VsanIODiagnosticsStats : DynamicData
   {
      public VsanObjectIOStats[] objectsIOStats { get; set; }
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
   }
   public class VsanIODiagnosticsTarget : DynamicData
   {
      public System.String type { get; set; }
      public System.String entityId { get; set; }
      public System.String[] objUuids { get; set; }
   }
   public class VsanIODiagnosticsTargetStats : DynamicData
   {
      public VsanIODiagnosticsTarget target { get; set; }
      public VsanIODiagnosticsStats[] objectsIODiagnosticsStats { get; set; }
   }
   public class VsanIOLatency : DynamicData
   {
      public System.String latencyType { get; set; }
      public System.String sourceEntityUuid { get; set; }
      public System.String destEntityUuid { get; set; }
      public VsanIOLatencyMetrics readLatencyStats { get; set; }
      public VsanIOLatencyMetrics writeLatencyStats { get; set; }
      public KeyAnyValue[] detailedInfo { get; set; }
   }
   public class VsanIOLatencyMetrics : DynamicData
   {
      public System.Int32 totalCount { get; set; }
      public System.Single averageLatency { get; set; }
      public System.Single stddevLatency { get; set; }
      public bool stddevLatencySpecified { get; set; }
   }
   public class VsanIOTripAnalyzerConfig : DynamicData
   {
      public VsanIOTripAnalyzerRecurrence[] recurrences { get; set; }
   }
   public class VsanIOTripAnalyzerRecurrence : DynamicData
   {
      public System.String name { get; set; }
      public VsanIODiagnosticsTarget[] targets { get; set; }
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
      public System.Int64 duration { get; set; }
      public System.Int64 interval { get; set; }
      public System.String status { get; set; }
   }
   public class VsanInTransitEncryptionInfo : DynamicData
   {
      public System.Boolean enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public System.Int32 rekeyInterval { get; set; }
      public bool rekeyIntervalSpecified { get; set; }
      public System.String transitionState { get; set; }
      public System.String serverClusterUuid { get; set; }
      public System.String clientClusterUuid { get; set; }
   }
   public class VsanIoInsightInfo : DynamicData
   {
      public string state { get; set; }
      public ManagedObjectReference[] monitoredVMs { get; set; }
   }
   public class VsanIoInsightInstance : DynamicData
   {
      public string runName { get; set; }
      public string state { get; set; }
      public System.DateTime startTime { get; set; }
      public bool startTimeSpecified { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
      public VsanHostIoInsightInfo[] hostsIoInsightInfo { get; set; }
      public string[] hostUuids { get; set; }
      public string[] vmUuids { get; set; }
   }
   public class VsanIoInsightInstanceQuerySpec : DynamicData
   {
      public string state { get; set; }
      public string entityRefId { get; set; }
   }
   public class VsanIperfClientSpec : DynamicData
   {
      public System.Boolean reverse { get; set; }
   }
   public class VsanIscsiInitiatorGroup : DynamicData
   {
      public string name { get; set; }
      public string[] initiators { get; set; }
      public VsanIscsiTargetBasicInfo[] targets { get; set; }
   }
   public class VsanIscsiLUN : VsanIscsiLUNCommonInfo
   {
      public string targetAlias { get; set; }
      public string uuid { get; set; }
      public System.Int64 actualSize { get; set; }
      public VsanObjectInformation objectInformation { get; set; }
   }
   public class VsanIscsiLUNCommonInfo : DynamicData
   {
      public int lunId { get; set; }
      public bool lunIdSpecified { get; set; }
      public string alias { get; set; }
      public long lunSize { get; set; }
      public string status { get; set; }
   }
   public class VsanIscsiLUNSpec : VsanIscsiLUNCommonInfo
   {
      public VirtualMachineProfileSpec storagePolicy { get; set; }
      public int newLunId { get; set; }
      public bool newLunIdSpecified { get; set; }
   }
   public class VsanIscsiTarget : VsanIscsiTargetCommonInfo
   {
      public int lunCount { get; set; }
      public bool lunCountSpecified { get; set; }
      public VsanObjectInformation objectInformation { get; set; }
      public string ioOwnerHost { get; set; }
      public string[] initiators { get; set; }
      public string[] initiatorGroups { get; set; }
   }
   public class VsanIscsiTargetAuthSpec : DynamicData
   {
      public string authType { get; set; }
      public string userNameAttachToTarget { get; set; }
      public string userSecretAttachToTarget { get; set; }
      public string userNameAttachToInitiator { get; set; }
      public string userSecretAttachToInitiator { get; set; }
   }
   public class VsanIscsiTargetBasicInfo : DynamicData
   {
      public string alias { get; set; }
      public string iqn { get; set; }
   }
   public class VsanIscsiTargetCommonInfo : VsanIscsiTargetBasicInfo
   {
      public VsanIscsiTargetAuthSpec authSpec { get; set; }
      public System.Int32 port { get; set; }
      public bool portSpecified { get; set; }
      public string networkInterface { get; set; }
      public string affinityLocation { get; set; }
   }
   public class VsanIscsiTargetServiceConfig : DynamicData
   {
      public VsanIscsiTargetServiceDefaultConfigSpec defaultConfig { get; set; }
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public VsanIscsiVipConfigSpec[] vipConfigs { get; set; }
   }
   public class VsanIscsiTargetServiceDefaultConfigSpec : DynamicData
   {
      public string networkInterface { get; set; }
      public System.Int32 port { get; set; }
      public bool portSpecified { get; set; }
      public VsanIscsiTargetAuthSpec iscsiTargetAuthSpec { get; set; }
   }
   public class VsanIscsiTargetServiceSpec : VsanIscsiTargetServiceConfig
   {
      public VirtualMachineProfileSpec homeObjectStoragePolicy { get; set; }
   }
   public class VsanIscsiTargetSpec : VsanIscsiTargetCommonInfo
   {
      public VirtualMachineProfileSpec storagePolicy { get; set; }
      public string newAlias { get; set; }
   }
   public class VsanIscsiVipConfigSpec : DynamicData
   {
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public VsanVipNetworkConfig v4NetworkConfig { get; set; }
      public VsanVipNetworkConfig v6NetworkConfig { get; set; }
      public VsanIscsiVipVswitchConfig vswitchConfig { get; set; }
      public VsanIscsiVipDVswitchConfig distributedSwitchConfig { get; set; }
   }
   public class VsanIscsiVipDVswitchConfig : DynamicData
   {
      public ManagedObjectReference portGroup { get; set; }
      public string dvsUuid { get; set; }
   }
   public class VsanIscsiVipVswitchConfig : DynamicData
   {
      public string vswitchName { get; set; }
      public int vlanId { get; set; }
      public bool vlanIdSpecified { get; set; }
   }
   public class VsanKmsHealth : DynamicData
   {
      public string serverName { get; set; }
      public string health { get; set; }
      public LocalizedMethodFault error { get; set; }
      public string trustHealth { get; set; }
      public string certHealth { get; set; }
      public System.DateTime certExpireDate { get; set; }
      public bool certExpireDateSpecified { get; set; }
   }
   public class VsanLicensedDiskResult : DynamicData
   {
      public string uuid { get; set; }
      public string name { get; set; }
      public long capacity { get; set; }
   }
   public class VsanLimitHealthResult : DynamicData
   {
      public string hostname { get; set; }
      public bool issueFound { get; set; }
      public int maxComponents { get; set; }
      public int freeComponents { get; set; }
      public string componentLimitHealth { get; set; }
      public int lowestFreeDiskSpacePct { get; set; }
      public long usedDiskSpaceB { get; set; }
      public long totalDiskSpaceB { get; set; }
      public string diskFreeSpaceHealth { get; set; }
      public long reservedRcSizeB { get; set; }
      public long totalRcSizeB { get; set; }
      public string rcFreeReservationHealth { get; set; }
      public long totalLogicalSpaceB { get; set; }
      public bool totalLogicalSpaceBSpecified { get; set; }
      public long logicalSpaceUsedB { get; set; }
      public bool logicalSpaceUsedBSpecified { get; set; }
      public long dedupMetadataSizeB { get; set; }
      public bool dedupMetadataSizeBSpecified { get; set; }
      public long diskTransientCapacityUsedB { get; set; }
      public bool diskTransientCapacityUsedBSpecified { get; set; }
      public long dgTransientCapacityUsedB { get; set; }
      public bool dgTransientCapacityUsedBSpecified { get; set; }
      public long slackSpaceCapRequired { get; set; }
      public bool slackSpaceCapRequiredSpecified { get; set; }
      public long resyncPauseThreshold { get; set; }
      public bool resyncPauseThresholdSpecified { get; set; }
      public VsanSpaceEfficiencyMetadataSize spaceEfficiencyMetadataSizeB { get; set; }
      public long hostRebuildCapacity { get; set; }
      public bool hostRebuildCapacitySpecified { get; set; }
      public long minSpaceRequiredForVsanOp { get; set; }
      public bool minSpaceRequiredForVsanOpSpecified { get; set; }
      public long enforceCapResrvSpace { get; set; }
      public bool enforceCapResrvSpaceSpecified { get; set; }
      public long cdReservedSizeB { get; set; }
      public bool cdReservedSizeBSpecified { get; set; }
   }
   public class VsanMassCollectorPropertyParams : DynamicData
   {
      public string propertyName { get; set; }
      public KeyAnyValue[] propertyParams { get; set; }
   }
   public class VsanMassCollectorSpec : DynamicData
   {
      public ManagedObjectReference[] objects { get; set; }
      public string objectCollection { get; set; }
      public string[] properties { get; set; }
      public VsanMassCollectorPropertyParams[] propertiesParams { get; set; }
      public VsanResourceConstraint constraint { get; set; }
   }
   public class VsanMetricProfile : DynamicData
   {
      public string authToken { get; set; }
   }
   public class VsanMetricsConfig : DynamicData
   {
      public VsanMetricProfile[] profiles { get; set; }
   }
   public class VsanMountPrecheckItem : DynamicData
   {
      public string type { get; set; }
      public LocalizableMessage description { get; set; }
      public string status { get; set; }
      public LocalizableMessage[] reason { get; set; }
      public LocalizableMessage[] ignoreMessage { get; set; }
   }
   public class VsanMountPrecheckResult : DynamicData
   {
      public VsanMountPrecheckItem[] result { get; set; }
   }
   public class VsanNetworkConfigBaseIssue : DynamicData { }
   public class VsanNetworkConfigBestPracticeHealth : DynamicData
   {
      public System.Boolean vdsPresent { get; set; }
      public VsanNetworkConfigBaseIssue[] issues { get; set; }
   }
   public class VsanNetworkDiagnostics : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string eventTypeId { get; set; }
      public string severity { get; set; }
      public System.DateTime createdTime { get; set; }
      public KeyAnyValue[] arguments { get; set; }
   }
   public class VsanNetworkDiagnosticsHealthInfo : DynamicData
   {
      public HostVirtualNic[] vnicInfo { get; set; }
      public PnicTSOInfo[] pnicTSOInfo { get; set; }
      public LACPInfo[] lACPInfo { get; set; }
   }
   public class VsanNetworkHealthResult : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string hostname { get; set; }
      public bool vsanVmknicPresent { get; set; }
      public bool vsanVmknicPresentSpecified { get; set; }
      public string[] ipSubnets { get; set; }
      public bool issueFound { get; set; }
      public bool issueFoundSpecified { get; set; }
      public VsanNetworkPeerHealthResult[] peerHealth { get; set; }
      public VsanNetworkPeerHealthResult[] vMotionHealth { get; set; }
      public string multicastConfig { get; set; }
      public string unicastConfig { get; set; }
      public bool inUnicast { get; set; }
      public bool inUnicastSpecified { get; set; }
      public bool rdmaEnabled { get; set; }
      public bool rdmaEnabledSpecified { get; set; }
      public string rdtConnProtocol { get; set; }
      public VsanServerClusterInfo[] serverClusters { get; set; }
      public VsanNetworkPeerHealthResult[] externalPeerHealth { get; set; }
   }
   public class VsanNetworkLoadTestResult : DynamicData
   {
      public string hostname { get; set; }
      public string status { get; set; }
      public bool client { get; set; }
      public long bandwidthBps { get; set; }
      public long totalBytes { get; set; }
      public long lostDatagrams { get; set; }
      public bool lostDatagramsSpecified { get; set; }
      public long lossPct { get; set; }
      public bool lossPctSpecified { get; set; }
      public long sentDatagrams { get; set; }
      public bool sentDatagramsSpecified { get; set; }
      public float jitterMs { get; set; }
      public bool jitterMsSpecified { get; set; }
   }
   public class VsanNetworkPeerHealthResult : DynamicData
   {
      public System.String peer { get; set; }
      public System.String peerHostname { get; set; }
      public System.String peerVmknicName { get; set; }
      public System.Int32 smallPingTestSuccessPct { get; set; }
      public bool smallPingTestSuccessPctSpecified { get; set; }
      public System.Int32 largePingTestSuccessPct { get; set; }
      public bool largePingTestSuccessPctSpecified { get; set; }
      public System.Int64 maxLatencyUs { get; set; }
      public bool maxLatencyUsSpecified { get; set; }
      public System.Boolean onSameIpSubnet { get; set; }
      public bool onSameIpSubnetSpecified { get; set; }
      public System.String sourceVmknicName { get; set; }
      public System.String connectivityHealthState { get; set; }
      public System.Int32 missingHeartBeatCount { get; set; }
      public bool missingHeartBeatCountSpecified { get; set; }
   }
   public class VsanNicRdmaInfo : DynamicData
   {
      public bool rdmaCapable { get; set; }
      public bool rdmaCapableSpecified { get; set; }
      public string rdmaProtocolCapable { get; set; }
      public bool dcbEnabled { get; set; }
      public bool dcbEnabledSpecified { get; set; }
      public string dcbMode { get; set; }
      public bool pfcEnabled { get; set; }
      public bool pfcEnabledSpecified { get; set; }
      public string pfcConfig { get; set; }
   }
   public class VsanObjIdentityQuerySpec : DynamicData
   {
      public string[] knownSpbmProfileUuids { get; set; }
      public bool includeEffectiveCapacity { get; set; }
      public bool includeEffectiveCapacitySpecified { get; set; }
   }
   public class VsanObjectHealth : DynamicData
   {
      public int numObjects { get; set; }
      public string health { get; set; }
      public string[] objUuids { get; set; }
      public string vsanClusterUuid { get; set; }
   }
   public class VsanObjectIOStats : DynamicData
   {
      public string backingObjectId { get; set; }
      public VsanIOLatency[] ioLatencyStats { get; set; }
      public VsanIODiagnosticsObjectLayout objectLayout { get; set; }
   }
   public class VsanObjectIdentity : DynamicData
   {
      public string uuid { get; set; }
      public string type { get; set; }
      public string vmInstanceUuid { get; set; }
      public string vmNsObjectUuid { get; set; }
      public ManagedObjectReference vm { get; set; }
      public string description { get; set; }
      public string spbmProfileUuid { get; set; }
      public KeyValue[] metadatas { get; set; }
      public string typeExtId { get; set; }
      public string spbmProfileName { get; set; }
      public string version { get; set; }
   }
   public class VsanObjectIdentityAndHealth : DynamicData
   {
      public VsanObjectIdentity[] identities { get; set; }
      public VsanObjectOverallHealth health { get; set; }
      public VsanObjectSpaceSummary[] spaceSummary { get; set; }
      public string rawData { get; set; }
   }
   public class VsanObjectInformation : DynamicData
   {
      public string directoryName { get; set; }
      public string vsanObjectUuid { get; set; }
      public string vsanHealth { get; set; }
      public KeyValue[] policyAttributes { get; set; }
      public string spbmProfileUuid { get; set; }
      public string spbmProfileGenerationId { get; set; }
      public VsanStorageComplianceResult spbmComplianceResult { get; set; }
   }
   public class VsanObjectOverallHealth : DynamicData
   {
      public VsanObjectHealth[] objectHealthDetail { get; set; }
      public VsanStorageComplianceResult[] objectsComplianceDetail { get; set; }
      public bool objectVersionCompliance { get; set; }
      public bool objectVersionComplianceSpecified { get; set; }
      public string[] objectFormatChangeRequiredUuids { get; set; }
      public long objectsRelayoutBytes { get; set; }
      public bool objectsRelayoutBytesSpecified { get; set; }
      public string globalDedupStoreHealth { get; set; }
      public VsanHealthObjectStats objectStats { get; set; }
      public string[] vsanObjectsForObjectStoreVolumes { get; set; }
   }
   public class VsanObjectPlacement : DynamicData
   {
      public VsanObjectPlacementDetails[] details { get; set; }
   }
   public class VsanObjectPlacementDetails : DynamicData
   {
      public string uuid { get; set; }
      public string type { get; set; }
      public string name { get; set; }
      public bool isRemote { get; set; }
      public ManagedObjectReference vm { get; set; }
      public string spbmProfileUuid { get; set; }
      public string spbmProfileName { get; set; }
      public bool isLocalPolicy { get; set; }
      public bool isLocalPolicySpecified { get; set; }
      public string remoteDatastoreUuid { get; set; }
      public string remoteDatastoreName { get; set; }
      public ManagedObjectReference remoteCluster { get; set; }
      public string remoteClusterName { get; set; }
      public string remoteVc { get; set; }
      public string healthState { get; set; }
      public VsanComponentPlacement[] components { get; set; }
   }
   public class VsanObjectQuerySpec : DynamicData
   {
      public string uuid { get; set; }
      public string spbmProfileGenerationId { get; set; }
   }
   public class VsanObjectSpaceSummary : DynamicData
   {
      public System.String objType { get; set; }
      public System.Int64 overheadB { get; set; }
      public bool overheadBSpecified { get; set; }
      public System.Int64 temporaryOverheadB { get; set; }
      public bool temporaryOverheadBSpecified { get; set; }
      public System.Int64 primaryCapacityB { get; set; }
      public bool primaryCapacityBSpecified { get; set; }
      public System.Int64 provisionCapacityB { get; set; }
      public bool provisionCapacityBSpecified { get; set; }
      public System.Int64 reservedCapacityB { get; set; }
      public bool reservedCapacityBSpecified { get; set; }
      public System.Int64 overReservedB { get; set; }
      public bool overReservedBSpecified { get; set; }
      public System.Int64 physicalUsedB { get; set; }
      public bool physicalUsedBSpecified { get; set; }
      public System.Int64 usedB { get; set; }
      public bool usedBSpecified { get; set; }
      public System.String objTypeExt { get; set; }
      public System.String objTypeExtDesc { get; set; }
      public System.Int64 snapshotUsedB { get; set; }
      public bool snapshotUsedBSpecified { get; set; }
   }
   public class VsanPerfDiagnoseQuerySpec : DynamicData
   {
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
      public string queryType { get; set; }
      public string context { get; set; }
   }
   public class VsanPerfDiagnosticException : DynamicData
   {
      public string exceptionId { get; set; }
      public string exceptionMessage { get; set; }
      public string exceptionDetails { get; set; }
      public string exceptionUrl { get; set; }
   }
   public class VsanPerfDiagnosticResult : DynamicData
   {
      public string exceptionId { get; set; }
      public string recommendation { get; set; }
      public string aggregationFunction { get; set; }
      public VsanPerfEntityMetricCSV aggregationData { get; set; }
      public VsanPerfEntityMetricCSV[] exceptionData { get; set; }
   }
   public class VsanPerfEntityMetricCSV : DynamicData
   {
      public System.String entityRefId { get; set; }
      public System.String sampleInfo { get; set; }
      public VsanPerfMetricSeriesCSV[] value { get; set; }
   }
   public class VsanPerfEntityType : DynamicData
   {
      public string name { get; set; }
      public string id { get; set; }
      public VsanPerfGraph[] graphs { get; set; }
      public string description { get; set; }
      public VsanPerfGraph[] advancedGraphs { get; set; }
      public VsanPerfGraph[] verboseGraphs { get; set; }
      public VsanPerfGraph[] hotspotGraphs { get; set; }
   }
   public class VsanPerfGraph : DynamicData
   {
      public string id { get; set; }
      public VsanPerfMetricId[] metrics { get; set; }
      public string unit { get; set; }
      public VsanPerfThreshold threshold { get; set; }
      public string name { get; set; }
      public string description { get; set; }
      public VsanPerfGraph secondGraph { get; set; }
   }
   public class VsanPerfHotspotEntitiesMetrics : DynamicData
   {
      public string entityRefId { get; set; }
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
      public VsanPerfMetricSeriesCSV[] metricsValue { get; set; }
   }
   public class VsanPerfHotspotEntityType : DynamicData
   {
      public string name { get; set; }
      public string id { get; set; }
      public VsanPerfMetricId[] sortingMetrics { get; set; }
      public string[] originalEntityTypes { get; set; }
      public string description { get; set; }
   }
   public class VsanPerfHotspotQuerySpec : DynamicData
   {
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
      public System.String entity { get; set; }
      public System.String metricId { get; set; }
      public System.Int32 numEntities { get; set; }
      public bool numEntitiesSpecified { get; set; }
   }
   public class VsanPerfMasterInformation : DynamicData
   {
      public long secSinceLastStatsWrite { get; set; }
      public bool secSinceLastStatsWriteSpecified { get; set; }
      public long secSinceLastStatsCollect { get; set; }
      public bool secSinceLastStatsCollectSpecified { get; set; }
      public long statsIntervalSec { get; set; }
      public string[] collectionFailureHostUuids { get; set; }
      public string[] renamedStatsDirectories { get; set; }
      public long statsDirectoryPercentFree { get; set; }
      public bool statsDirectoryPercentFreeSpecified { get; set; }
      public bool verboseMode { get; set; }
      public bool verboseModeSpecified { get; set; }
      public System.DateTime verboseModeLastUpdate { get; set; }
      public bool verboseModeLastUpdateSpecified { get; set; }
   }
   public class VsanPerfMetricId : DynamicData
   {
      public string label { get; set; }
      public string group { get; set; }
      public string rollupType { get; set; }
      public string statsType { get; set; }
      public string name { get; set; }
      public string description { get; set; }
      public int metricsCollectInterval { get; set; }
      public bool metricsCollectIntervalSpecified { get; set; }
   }
   public class VsanPerfMetricSeriesCSV : DynamicData
   {
      public VsanPerfMetricId metricId { get; set; }
      public VsanPerfThreshold threshold { get; set; }
      public string numExceptions { get; set; }
      public string values { get; set; }
   }
   public class VsanPerfNodeInformation : DynamicData
   {
      public System.String version { get; set; }
      public System.String hostname { get; set; }
      public LocalizedMethodFault error { get; set; }
      public System.Boolean isCmmdsMaster { get; set; }
      public System.Boolean isStatsMaster { get; set; }
      public System.String vsanMasterUuid { get; set; }
      public System.String vsanNodeUuid { get; set; }
      public VsanPerfMasterInformation masterInfo { get; set; }
      public System.Boolean diagnosticMode { get; set; }
      public bool diagnosticModeSpecified { get; set; }
   }
   public class VsanPerfQuerySpec : DynamicData
   {
      public string entityRefId { get; set; }
      public System.DateTime startTime { get; set; }
      public bool startTimeSpecified { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
      public string group { get; set; }
      public string[] labels { get; set; }
      public int interval { get; set; }
      public bool intervalSpecified { get; set; }
   }
   public class VsanPerfThreshold : DynamicData
   {
      public string direction { get; set; }
      public string yellow { get; set; }
      public string red { get; set; }
   }
   public class VsanPerfTimeRange : DynamicData
   {
      public string name { get; set; }
      public System.DateTime startTime { get; set; }
      public System.DateTime endTime { get; set; }
   }
   public class VsanPerfTimeRangeQuerySpec : DynamicData
   {
      public string name { get; set; }
      public System.DateTime startTimeFrom { get; set; }
      public bool startTimeFromSpecified { get; set; }
      public System.DateTime startTimeTo { get; set; }
      public bool startTimeToSpecified { get; set; }
      public System.DateTime endTimeFrom { get; set; }
      public bool endTimeFromSpecified { get; set; }
      public System.DateTime endTimeTo { get; set; }
      public bool endTimeToSpecified { get; set; }
   }
   public class VsanPerfTopQuerySpec : DynamicData
   {
      public System.DateTime timeStamp { get; set; }
      public string entity { get; set; }
      public string metricId { get; set; }
      public int numEntities { get; set; }
      public bool numEntitiesSpecified { get; set; }
   }
   public class VsanPerfsvcConfig : DynamicData
   {
      public bool enabled { get; set; }
      public VirtualMachineProfileSpec profile { get; set; }
      public bool diagnosticMode { get; set; }
      public bool diagnosticModeSpecified { get; set; }
      public bool verboseMode { get; set; }
      public bool verboseModeSpecified { get; set; }
   }
   public class VsanPerfsvcHealthResult : DynamicData
   {
      public VsanObjectInformation statsObjectInfo { get; set; }
      public bool statsObjectConsistent { get; set; }
      public bool statsObjectConsistentSpecified { get; set; }
      public bool statsObjectPolicyConsistent { get; set; }
      public bool statsObjectPolicyConsistentSpecified { get; set; }
      public bool datastoreCompatible { get; set; }
      public bool datastoreCompatibleSpecified { get; set; }
      public bool enoughFreeSpace { get; set; }
      public bool enoughFreeSpaceSpecified { get; set; }
      public string remediateAction { get; set; }
      public VsanPerfNodeInformation[] hostResults { get; set; }
      public bool verboseModeStatus { get; set; }
      public bool verboseModeStatusSpecified { get; set; }
   }
   public class VsanPhysicalDiskHealth : DynamicData
   {
      public string name { get; set; }
      public string uuid { get; set; }
      public bool inCmmds { get; set; }
      public bool inVsi { get; set; }
      public long dedupScope { get; set; }
      public bool dedupScopeSpecified { get; set; }
      public int formatVersion { get; set; }
      public bool formatVersionSpecified { get; set; }
      public int isAllFlash { get; set; }
      public bool isAllFlashSpecified { get; set; }
      public int congestionValue { get; set; }
      public bool congestionValueSpecified { get; set; }
      public string congestionArea { get; set; }
      public string congestionHealth { get; set; }
      public string metadataHealth { get; set; }
      public string operationalHealthDescription { get; set; }
      public string operationalHealth { get; set; }
      public string dedupUsageHealth { get; set; }
      public string capacityHealth { get; set; }
      public string summaryHealth { get; set; }
      public long capacity { get; set; }
      public bool capacitySpecified { get; set; }
      public long usedCapacity { get; set; }
      public bool usedCapacitySpecified { get; set; }
      public long reservedCapacity { get; set; }
      public bool reservedCapacitySpecified { get; set; }
      public long totalBytes { get; set; }
      public bool totalBytesSpecified { get; set; }
      public long freeBytes { get; set; }
      public bool freeBytesSpecified { get; set; }
      public long hashedBytes { get; set; }
      public bool hashedBytesSpecified { get; set; }
      public long dedupedBytes { get; set; }
      public bool dedupedBytesSpecified { get; set; }
      public HostScsiDisk scsiDisk { get; set; }
      public long usedComponents { get; set; }
      public bool usedComponentsSpecified { get; set; }
      public long maxComponents { get; set; }
      public bool maxComponentsSpecified { get; set; }
      public string compLimitHealth { get; set; }
      public bool encryptionEnabled { get; set; }
      public bool encryptionEnabledSpecified { get; set; }
      public string kmsProviderId { get; set; }
      public string kekId { get; set; }
      public long dekGenerationId { get; set; }
      public bool dekGenerationIdSpecified { get; set; }
      public bool encryptedUnlocked { get; set; }
      public bool encryptedUnlockedSpecified { get; set; }
      public VsanDiskRebalanceResult rebalanceResult { get; set; }
      public string dekId { get; set; }
      public bool kekVerifierHealth { get; set; }
      public bool kekVerifierHealthSpecified { get; set; }
      public bool dekVerifierHealth { get; set; }
      public bool dekVerifierHealthSpecified { get; set; }
      public long logicalCapacity { get; set; }
      public bool logicalCapacitySpecified { get; set; }
      public long logicalCapacityUsed { get; set; }
      public bool logicalCapacityUsedSpecified { get; set; }
      public string logicalCapacityHealth { get; set; }
      public string vsanDiskGroupUuid { get; set; }
      public bool dgLayoutIssue { get; set; }
      public bool dgLayoutIssueSpecified { get; set; }
      public long usedMetadataComponents { get; set; }
      public bool usedMetadataComponentsSpecified { get; set; }
      public long maxMetadataComponents { get; set; }
      public bool maxMetadataComponentsSpecified { get; set; }
      public string pendingClusterDekId { get; set; }
      public bool dmekVerifierHealth { get; set; }
      public bool dmekVerifierHealthSpecified { get; set; }
   }
   public class VsanPhysicalDiskHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public VsanResourceHealth[] heapsWithIssues { get; set; }
      public VsanResourceHealth[] slabsWithIssues { get; set; }
      public VsanPhysicalDiskHealth[] disks { get; set; }
      public VsanResourceHealth[] componentsWithIssues { get; set; }
      public string hostname { get; set; }
      public System.Int32 hostDedupScope { get; set; }
      public bool hostDedupScopeSpecified { get; set; }
      public LocalizedMethodFault error { get; set; }
      public VsanLicensedDiskResult[] licensedDisks { get; set; }
   }
   public class VsanPrepareVsanForVcsaSpec : DynamicData
   {
      public VimVsanHostDiskMappingCreationSpec vsanDiskMappingCreationSpec { get; set; }
      public VsanDataEfficiencyConfig vsanDataEfficiencyConfig { get; set; }
      public string taskId { get; set; }
      public VsanHostEncryptionInfo vsanDataEncryptionConfig { get; set; }
      public VsanAddStoragePoolDiskSpec vsanAddStoragePoolDiskSpec { get; set; }
      public VsanHostCreateNativeKeyProviderSpec createNativeKeyProviderSpec { get; set; }
   }
   public class VsanProactiveRebalanceInfo : DynamicData
   {
      public System.Boolean enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public System.Int32 threshold { get; set; }
      public bool thresholdSpecified { get; set; }
   }
   public class VsanProactiveRebalanceInfoEx : DynamicData
   {
      public bool running { get; set; }
      public bool runningSpecified { get; set; }
      public System.DateTime startTs { get; set; }
      public bool startTsSpecified { get; set; }
      public System.DateTime stopTs { get; set; }
      public bool stopTsSpecified { get; set; }
      public float varianceThreshold { get; set; }
      public bool varianceThresholdSpecified { get; set; }
      public int timeThreshold { get; set; }
      public bool timeThresholdSpecified { get; set; }
      public int rateThreshold { get; set; }
      public bool rateThresholdSpecified { get; set; }
      public string hostname { get; set; }
      public LocalizedMethodFault error { get; set; }
   }
   public class VsanQueryPhysicalPlacementSpecs : DynamicData
   {
      public ManagedObjectReference[] vms { get; set; }
   }
   public class VsanQueryResultHostInfo : DynamicData
   {
      public string uuid { get; set; }
      public string hostnameInCmmds { get; set; }
      public string[] vsanIpv4Addresses { get; set; }
   }
   public class VsanRdmaConfig : DynamicData
   {
      public bool rdmaEnabled { get; set; }
   }
   public class VsanRemoteClusterQuerySpec : DynamicData
   {
      public System.DateTime startTime { get; set; }
      public bool startTimeSpecified { get; set; }
      public System.DateTime endTime { get; set; }
      public bool endTimeSpecified { get; set; }
   }
   public class VsanRemoteVcInfo : DynamicData
   {
      public string linkType { get; set; }
      public string vcHost { get; set; }
   }
   public class VsanRemoteVcInfoStandalone : VsanRemoteVcInfo
   {
      public string user { get; set; }
      public string password { get; set; }
      public string cert { get; set; }
   }
   public class VsanRepairObjectsResult : DynamicData
   {
      public string[] inQueueObjects { get; set; }
      public VsanFailedRepairObjectResult[] failedRepairObjects { get; set; }
      public string[] notInQueueObjects { get; set; }
   }
   public class VsanResourceCheckComponentResult : VsanResourceCheckResult
   {
      public string type { get; set; }
   }
   public class VsanResourceCheckResult : EntityResourceCheckDetails
   {
      public System.DateTime timestamp { get; set; }
      public string status { get; set; }
      public LocalizableMessage[] messages { get; set; }
      public VsanFaultDomainResourceCheckResult[] faultDomains { get; set; }
      public long dataToMove { get; set; }
      public bool dataToMoveSpecified { get; set; }
      public string[] nonCompliantObjects { get; set; }
      public string[] inaccessibleObjects { get; set; }
      public VsanHealthThreshold capacityThreshold { get; set; }
      public VsanClusterHealthSummary health { get; set; }
      public long dataToResync { get; set; }
      public bool dataToResyncSpecified { get; set; }
      public string dedupStoreHealth { get; set; }
   }
   public class VsanResourceCheckSpec : DynamicData
   {
      public string operation { get; set; }
      public string[] entities { get; set; }
      public HostMaintenanceSpec maintenanceSpec { get; set; }
      public ManagedObjectReference parent { get; set; }
   }
   public class VsanResourceCheckStatus : DynamicData
   {
      public string status { get; set; }
      public VsanResourceCheckResult result { get; set; }
      public VsanResourceCheckTaskDetails task { get; set; }
      public VsanResourceCheckTaskDetails parentTask { get; set; }
      public VsanResourceCheckComponentResult[] componentResults { get; set; }
   }
   public class VsanResourceCheckTaskDetails : DynamicData
   {
      public ManagedObjectReference task { get; set; }
      public ManagedObjectReference host { get; set; }
      public string hostUuid { get; set; }
      public HostMaintenanceSpec maintenanceSpec { get; set; }
   }
   public class VsanResourceCheckVsanResult : VsanResourceCheckComponentResult { }
   public class VsanResourceConstraint : DynamicData
   {
      public string targetType { get; set; }
   }
   public class VsanResourceHealth : DynamicData
   {
      public string resource { get; set; }
      public string health { get; set; }
      public string description { get; set; }
   }
   public class VsanRuntimeStatsHostMap : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public VsanHostRuntimeStats stats { get; set; }
   }
   public class VsanServerClusterInfo : DynamicData
   {
      public ManagedObjectReference cluster { get; set; }
      public VsanNetworkPeerHealthResult[] peerHealth { get; set; }
      public VsanClusterMembershipInfo membership { get; set; }
   }
   public class VsanSiteFaultDomain : DynamicData
   {
      public ManagedObjectReference[] hosts { get; set; }
      public System.String name { get; set; }
   }
   public class VsanSiteFaultDomainConfig : DynamicData
   {
      public VsanSiteFaultDomain[] siteFaultDomains { get; set; }
   }
   public class VsanSiteMaintenanceCheckTaskDetails : VsanResourceCheckTaskDetails
   {
      public ManagedObjectReference cluster { get; set; }
      public VsanSiteMaintenanceSpec siteMaintenanceSpec { get; set; }
   }
   public class VsanSiteMaintenanceInfo : DynamicData
   {
      public string faultDomainName { get; set; }
      public string state { get; set; }
      public ManagedObjectReference trackingTask { get; set; }
      public VsanHostSiteMaintenanceStatus[] hostStatus { get; set; }
      public long statusUpdateTime { get; set; }
      public bool statusUpdateTimeSpecified { get; set; }
   }
   public class VsanSiteMaintenancePrecheckDetail : DynamicData
   {
      public string testName { get; set; }
      public string testStatus { get; set; }
      public LocalizableMessage message { get; set; }
   }
   public class VsanSiteMaintenancePrecheckStatus : DynamicData
   {
      public System.DateTime timestamp { get; set; }
      public string status { get; set; }
      public VsanSiteMaintenanceCheckTaskDetails taskDetails { get; set; }
      public VsanSiteMaintenanceResourceCheckResult resourceCheckResult { get; set; }
   }
   public class VsanSiteMaintenanceResourceCheckResult : VsanResourceCheckVsanResult
   {
      public ManagedObjectReference[] vmToMigrate { get; set; }
      public VsanSiteMaintenanceVMPowerOffInfo[] vmToPowerOffInfo { get; set; }
      public VsanSiteMaintenancePrecheckDetail[] checkDetails { get; set; }
   }
   public class VsanSiteMaintenanceSpec : DynamicData
   {
      public string faultDomainName { get; set; }
   }
   public class VsanSiteMaintenanceVMPowerOffInfo : DynamicData
   {
      public ManagedObjectReference[] vmToPowerOff { get; set; }
      public LocalizableMessage reason { get; set; }
   }
   public class VsanSkyClusterHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public VsanSkyHealthSummary[] hostResults { get; set; }
   }
   public class VsanSkyConfig : DynamicData
   {
      public bool enabled { get; set; }
      public string objectStoreUrl { get; set; }
      public string bucketName { get; set; }
      public string objectStoreAccessKey { get; set; }
      public string objectStoreSecretKey { get; set; }
   }
   public class VsanSkyHealthSummary : DynamicData
   {
      public string overallHealth { get; set; }
      public string connectivityHealth { get; set; }
      public string credentialHealth { get; set; }
      public string dataSyncHealth { get; set; }
      public string meteringHealth { get; set; }
   }
   public class VsanSmartDiskStats : DynamicData
   {
      public string disk { get; set; }
      public VsanSmartParameter[] stats { get; set; }
      public LocalizedMethodFault error { get; set; }
   }
   public class VsanSmartParameter : DynamicData
   {
      public string parameter { get; set; }
      public System.Int32 value { get; set; }
      public bool valueSpecified { get; set; }
      public System.Int32 threshold { get; set; }
      public bool thresholdSpecified { get; set; }
      public System.Int32 worst { get; set; }
      public bool worstSpecified { get; set; }
   }
   public class VsanSmartStatsHostSummary : DynamicData
   {
      public string hostname { get; set; }
      public VsanSmartDiskStats[] smartStats { get; set; }
   }
   public class VsanSnapServiceConfig : DynamicData
   {
      public bool enabled { get; set; }
   }
   public class VsanSnapshotSpace : DynamicData
   {
      public int snapshotCount { get; set; }
      public bool snapshotCountSpecified { get; set; }
      public long actualSnapshotUsedB { get; set; }
      public bool actualSnapshotUsedBSpecified { get; set; }
      public long fullyInflatedSnapshotUsedB { get; set; }
      public bool fullyInflatedSnapshotUsedBSpecified { get; set; }
   }
   public class VsanSpaceEfficiencyMetadataSize : DynamicData
   {
      public long dedupMetadataSize { get; set; }
      public bool dedupMetadataSizeSpecified { get; set; }
      public long compressionMetadataSize { get; set; }
      public bool compressionMetadataSizeSpecified { get; set; }
   }
   public class VsanSpaceEfficiencyRatio : DynamicData
   {
      public float overallRatio { get; set; }
      public bool overallRatioSpecified { get; set; }
      public float compressionRatio { get; set; }
      public bool compressionRatioSpecified { get; set; }
      public float dedupRatio { get; set; }
      public bool dedupRatioSpecified { get; set; }
      public float dedupEnabledRatio { get; set; }
      public bool dedupEnabledRatioSpecified { get; set; }
      public float thinProvisionRatio { get; set; }
      public bool thinProvisionRatioSpecified { get; set; }
      public float snapshotSavingRatio { get; set; }
      public bool snapshotSavingRatioSpecified { get; set; }
   }
   public class VsanSpaceQuerySpec : DynamicData
   {
      public System.String entityType { get; set; }
      public System.String[] entityIds { get; set; }
   }
   public class VsanSpaceUsage : DynamicData
   {
      public long totalCapacityB { get; set; }
      public long freeCapacityB { get; set; }
      public bool freeCapacityBSpecified { get; set; }
      public VsanObjectSpaceSummary spaceOverview { get; set; }
      public VsanSpaceUsageDetailResult spaceDetail { get; set; }
      public VimVsanDataEfficiencyCapacityState efficientCapacity { get; set; }
      public VsanWhatifCapacity[] whatifCapacities { get; set; }
      public long uncommittedB { get; set; }
      public bool uncommittedBSpecified { get; set; }
      public VsanHealthThreshold capacityHealthThreshold { get; set; }
      public VsanSpaceEfficiencyRatio spaceEfficiencyRatio { get; set; }
      public VsanEffectiveSpaceUsage effectiveSpaceUsage { get; set; }
   }
   public class VsanSpaceUsageDetailResult : DynamicData
   {
      public VsanObjectSpaceSummary[] spaceUsageByObjectType { get; set; }
   }
   public class VsanSpaceUsageWithDatastoreType : DynamicData
   {
      public VsanSpaceUsage spaceUsage { get; set; }
      public string datastoreType { get; set; }
   }
   public class VsanStorageComplianceResult : DynamicData
   {
      public System.DateTime checkTime { get; set; }
      public bool checkTimeSpecified { get; set; }
      public string profile { get; set; }
      public string objectUUID { get; set; }
      public string complianceStatus { get; set; }
      public bool mismatch { get; set; }
      public VsanStoragePolicyStatus[] violatedPolicies { get; set; }
      public VsanStorageOperationalStatus operationalStatus { get; set; }
      public string objPolicyGenerationId { get; set; }
   }
   public class VsanStorageOperationalStatus : DynamicData
   {
      public bool healthy { get; set; }
      public bool healthySpecified { get; set; }
      public System.DateTime operationETA { get; set; }
      public bool operationETASpecified { get; set; }
      public long operationProgress { get; set; }
      public bool operationProgressSpecified { get; set; }
      public bool transitional { get; set; }
      public bool transitionalSpecified { get; set; }
   }
   public class VsanStoragePolicyStatus : DynamicData
   {
      public string id { get; set; }
      public string expectedValue { get; set; }
      public string currentValue { get; set; }
   }
   public class VsanStoragePoolDisk : DynamicData
   {
      public string diskName { get; set; }
      public string diskType { get; set; }
   }
   public class VsanStoragePoolDiskResourceCheckResult : VsanDiskResourceCheckResult
   {
      public string diskType { get; set; }
   }
   public class VsanStoragePoolResourceCheckResult : EntityResourceCheckDetails
   {
      public VsanStoragePoolDiskResourceCheckResult[] disks { get; set; }
   }
   public class VsanStorageWorkloadType : DynamicData
   {
      public VsanVmdkLoadTestSpec[] specs { get; set; }
      public string typeId { get; set; }
      public string name { get; set; }
      public string description { get; set; }
      public long duration { get; set; }
      public bool durationSpecified { get; set; }
   }
   public class VsanStretchedClusterConfig : DynamicData
   {
      public ManagedObjectReference cluster { get; set; }
      public System.String preferredFdName { get; set; }
      public VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig { get; set; }
   }
   public class VsanSyncingObjectFilter : DynamicData
   {
      public string resyncType { get; set; }
      public string resyncStatus { get; set; }
      public long numberOfObjects { get; set; }
      public bool numberOfObjectsSpecified { get; set; }
      public long offset { get; set; }
      public bool offsetSpecified { get; set; }
      public bool includeDedupObject { get; set; }
      public bool includeDedupObjectSpecified { get; set; }
   }
   public class VsanSyncingObjectRecoveryDetails : DynamicData
   {
      public long activelySyncingObjectRecoveryETA { get; set; }
      public bool activelySyncingObjectRecoveryETASpecified { get; set; }
      public long queuedForSyncObjectRecoveryETA { get; set; }
      public bool queuedForSyncObjectRecoveryETASpecified { get; set; }
      public long suspendedObjectRecoveryETA { get; set; }
      public bool suspendedObjectRecoveryETASpecified { get; set; }
      public long activeObjectsToSync { get; set; }
      public bool activeObjectsToSyncSpecified { get; set; }
      public long queuedObjectsToSync { get; set; }
      public bool queuedObjectsToSyncSpecified { get; set; }
      public long suspendedObjectsToSync { get; set; }
      public bool suspendedObjectsToSyncSpecified { get; set; }
      public long bytesToSyncForActiveObjects { get; set; }
      public bool bytesToSyncForActiveObjectsSpecified { get; set; }
      public long bytesToSyncForQueuedObjects { get; set; }
      public bool bytesToSyncForQueuedObjectsSpecified { get; set; }
      public long bytesToSyncForSuspendedObjects { get; set; }
      public bool bytesToSyncForSuspendedObjectsSpecified { get; set; }
   }
   public class VsanUnmapConfig : DynamicData
   {
      public bool enable { get; set; }
   }
   public class VsanUpdateItem : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string type { get; set; }
      public string name { get; set; }
      public string version { get; set; }
      public string existingVersion { get; set; }
      public bool present { get; set; }
      public VsanVibSpec[] vibSpec { get; set; }
      public string vibType { get; set; }
      public VsanHclFirmwareUpdateSpec firmwareSpec { get; set; }
      public VsanDownloadItem[] downloadInfo { get; set; }
      public string eula { get; set; }
      public string adapter { get; set; }
      public string key { get; set; }
      public string impact { get; set; }
      public bool firmwareUnknown { get; set; }
      public bool firmwareUnknownSpecified { get; set; }
   }
   public class VsanUpgradeStatusEx : VsanUpgradeSystemUpgradeStatus
   {
      public bool isPrecheck { get; set; }
      public bool isPrecheckSpecified { get; set; }
      public VsanDiskFormatConversionCheckResult precheckResult { get; set; }
   }
   public class VsanUpgradeSystemPreflightCheckIssue : DynamicData
   {
      public string msg { get; set; }
   }
   public class VsanUpgradeSystemPreflightCheckResult : DynamicData
   {
      public VsanUpgradeSystemPreflightCheckIssue[] issues { get; set; }
   }
   public class VsanUpgradeSystemUpgradeStatus : DynamicData { }
   public class VsanVbossClusterConfig : VsanVbossConfig { }
   public class VsanVbossConfig : DynamicData
   {
      public bool enabled { get; set; }
      public VsanVbossObjectStoreConfig[] configs { get; set; }
   }
   public class VsanVbossObjectStoreConfig : DynamicData
   {
      public string id { get; set; }
      public string secretKey { get; set; }
      public string[] volumeUuids { get; set; }
      public string properties { get; set; }
   }
   public class VsanVcKmipServersHealth : DynamicData
   {
      public string health { get; set; }
      public LocalizedMethodFault error { get; set; }
      public string kmsProviderId { get; set; }
      public VsanKmsHealth[] kmsHealth { get; set; }
      public string clientCertHealth { get; set; }
      public System.DateTime clientCertExpireDate { get; set; }
      public bool clientCertExpireDateSpecified { get; set; }
      public bool isAwsKms { get; set; }
      public bool isAwsKmsSpecified { get; set; }
      public string cmkHealth { get; set; }
      public string kekExpireHealth { get; set; }
      public System.DateTime kekExpireDate { get; set; }
      public bool kekExpireDateSpecified { get; set; }
      public string hostKeyExpireHealth { get; set; }
      public System.DateTime hostKeyExpireDate { get; set; }
      public bool hostKeyExpireDateSpecified { get; set; }
   }
   public class VsanVcLifecycleCheckResult : DynamicData
   {
      public System.String status { get; set; }
      public LifecyclePreCheckResult[] preCheckResults { get; set; }
      public LifecycleConfigDetails configDetails { get; set; }
   }
   public class VsanVcLifecycleCheckSpec : DynamicData
   {
      public string operation { get; set; }
   }
   public class VsanVcPostDeployConfigSpec : DynamicData
   {
      public System.String dcName { get; set; }
      public System.String clusterName { get; set; }
      public HostConnectSpec firstHost { get; set; }
      public HostConnectSpec[] hostsToAdd { get; set; }
      public VsanDataEfficiencyConfig vsanDataEfficiencyConfig { get; set; }
      public System.String vsanLicenseKey { get; set; }
      public System.String hostLicenseKey { get; set; }
      public System.String taskId { get; set; }
      public VsanHostEncryptionInfo vsanDataEncryptionConfig { get; set; }
      public VsanHostCreateNativeKeyProviderSpec createNativeKeyProviderSpec { get; set; }
      public System.String vsanClusterMode { get; set; }
      public VsanDeconvergedNetConfig deconvergedNetConfig { get; set; }
   }
   public class VsanVcStretchedClusterConfigSpec : DynamicData
   {
      public ManagedObjectReference witnessHost { get; set; }
      public VsanStretchedClusterConfig[] clusters { get; set; }
      public VsanHostDiskMapping[] witnessDiskMappings { get; set; }
      public VsanAddStoragePoolDiskSpec[] witnessStoragePoolSpecs { get; set; }
   }
   public class VsanVcgDeviceInfo : DynamicData
   {
      public int vcgId { get; set; }
      public string vcgModelName { get; set; }
   }
   public class VsanVcgNotificationConfigSpec : DynamicData
   {
      public bool enabled { get; set; }
      public string[] emailList { get; set; }
      public ManagedObjectReference cluster { get; set; }
   }
   public class VsanVcsaDeploymentProgress : DynamicData
   {
      public string phase { get; set; }
      public long progressPct { get; set; }
      public string message { get; set; }
      public bool success { get; set; }
      public LocalizedMethodFault error { get; set; }
      public long updateCounter { get; set; }
      public string taskId { get; set; }
      public ManagedObjectReference vm { get; set; }
   }
   public class VsanVdsMigrationPlan : DynamicData
   {
      public DVSCreateSpec vdsSpec { get; set; }
      public VsanVdsPgMigrationSpec[] pgs { get; set; }
      public ManagedObjectReference[] inaccessibleVms { get; set; }
      public ManagedObjectReference[] infraVms { get; set; }
   }
   public class VsanVdsPgMigrationHostInfo : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string hostname { get; set; }
      public string[] vmknicDevices { get; set; }
      public VsanVdsPgMigrationVmInfo[] vmVnics { get; set; }
   }
   public class VsanVdsPgMigrationSpec : DynamicData
   {
      public System.String vssPgName { get; set; }
      public System.String dvPgName { get; set; }
      public EvteToDVSPortSetting vdsPgSetting { get; set; }
      public System.String vdsPgType { get; set; }
      public VsanVdsPgMigrationHostInfo[] hosts { get; set; }
      public System.Boolean collisionRename { get; set; }
   }
   public class VsanVdsPgMigrationVmInfo : DynamicData
   {
      public ManagedObjectReference vm { get; set; }
      public string[] vnicLabel { get; set; }
   }
   public class VsanVibInstallPreflightStatus : DynamicData
   {
      public bool manualVmotionRequired { get; set; }
      public bool rollingRequired { get; set; }
   }
   public class VsanVibScanResult : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string vibName { get; set; }
      public string vibVersion { get; set; }
      public string existingVersion { get; set; }
      public bool maintenanceModeRequired { get; set; }
      public bool rebootRequired { get; set; }
      public bool meetsSystemReq { get; set; }
      public bool pkgDepsMetByHost { get; set; }
   }
   public class VsanVibSpec : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public string metaUrl { get; set; }
      public string metaSha1Sum { get; set; }
      public string vibUrl { get; set; }
      public string vibSha1Sum { get; set; }
   }
   public class VsanVipNetworkConfig : DynamicData
   {
      public System.String ipAddress { get; set; }
      public System.String subnet { get; set; }
      public System.String gateway { get; set; }
   }
   public class VsanVmVdsMigrationSpec : DynamicData
   {
      public System.String vmInstanceUuid { get; set; }
      public VsanVnicVdsMigrationSpec[] vnics { get; set; }
   }
   public class VsanVmdkIOLoadSpec : DynamicData
   {
      public int readPct { get; set; }
      public int oio { get; set; }
      public int iosizeB { get; set; }
      public long dataSizeMb { get; set; }
      public bool random { get; set; }
      public long startOffsetB { get; set; }
      public bool startOffsetBSpecified { get; set; }
   }
   public class VsanVmdkLoadTestResult : DynamicData
   {
      public bool success { get; set; }
      public string faultMessage { get; set; }
      public VsanVmdkLoadTestSpec spec { get; set; }
      public int actualDurationSec { get; set; }
      public bool actualDurationSecSpecified { get; set; }
      public long totalBytes { get; set; }
      public bool totalBytesSpecified { get; set; }
      public long iops { get; set; }
      public bool iopsSpecified { get; set; }
      public long tputBps { get; set; }
      public bool tputBpsSpecified { get; set; }
      public long avgLatencyUs { get; set; }
      public bool avgLatencyUsSpecified { get; set; }
      public long maxLatencyUs { get; set; }
      public bool maxLatencyUsSpecified { get; set; }
      public long numIoAboveLatencyThreshold { get; set; }
      public bool numIoAboveLatencyThresholdSpecified { get; set; }
   }
   public class VsanVmdkLoadTestSpec : DynamicData
   {
      public FileBackedVirtualDiskSpec vmdkCreateSpec { get; set; }
      public VsanVmdkIOLoadSpec vmdkIOSpec { get; set; }
      public VsanVmdkIOLoadSpec[] vmdkIOSpecSequence { get; set; }
      public long stepDurationSec { get; set; }
      public bool stepDurationSecSpecified { get; set; }
   }
   public class VsanVnicVdsMigrationSpec : DynamicData
   {
      public System.Int32 key { get; set; }
      public VirtualDeviceBackingInfo vdsBacking { get; set; }
   }
   public class VsanVsanClusterPcapGroup : DynamicData
   {
      public string master { get; set; }
      public string[] members { get; set; }
   }
   public class VsanVsanClusterPcapResult : DynamicData
   {
      public System.String[] pkts { get; set; }
      public VsanVsanClusterPcapGroup[] groups { get; set; }
      public System.String[] issues { get; set; }
      public VsanVsanPcapResult[] hostResults { get; set; }
   }
   public class VsanVsanPcapResult : DynamicData
   {
      public float calltime { get; set; }
      public string vmknic { get; set; }
      public string tcpdumpFilter { get; set; }
      public int snaplen { get; set; }
      public string[] pkts { get; set; }
      public string pcap { get; set; }
      public LocalizedMethodFault error { get; set; }
      public string hostname { get; set; }
   }
   public class VsanVumConfig : DynamicData
   {
      public string baselinePreferenceType { get; set; }
   }
   public class VsanVumSystemConfig : DynamicData
   {
      public bool enabled { get; set; }
      public bool enabledSpecified { get; set; }
      public int autoCheckInterval { get; set; }
      public bool autoCheckIntervalSpecified { get; set; }
      public int metadataUpdateInterval { get; set; }
      public bool metadataUpdateIntervalSpecified { get; set; }
      public System.DateTime releaseDbLastUpdate { get; set; }
      public bool releaseDbLastUpdateSpecified { get; set; }
   }
   public class VsanWhatIfEvacDetail : DynamicData
   {
      public bool success { get; set; }
      public bool successSpecified { get; set; }
      public long bytesToSync { get; set; }
      public bool bytesToSyncSpecified { get; set; }
      public string[] inaccessibleObjects { get; set; }
      public string[] incompliantObjects { get; set; }
      public long extraSpaceNeeded { get; set; }
      public bool extraSpaceNeededSpecified { get; set; }
      public bool failedDueToInaccessibleObjects { get; set; }
      public bool failedDueToInaccessibleObjectsSpecified { get; set; }
   }
   public class VsanWhatIfEvacResult : DynamicData
   {
      public VsanWhatIfEvacDetail noAction { get; set; }
      public VsanWhatIfEvacDetail ensureAccess { get; set; }
      public VsanWhatIfEvacDetail evacAllData { get; set; }
   }
   public class VsanWhatifCapacity : DynamicData
   {
      public long totalWhatifCapacityB { get; set; }
      public long freeWhatifCapacityB { get; set; }
      public VirtualMachineProfileSpec storagePolicy { get; set; }
      public bool isSatisfiable { get; set; }
   }
   public class VsanXVCDatastoreConfig : DynamicData
   {
      public VsanXVCDatastoreInfo[] xvcDatastores { get; set; }
   }
   public class VsanXVCDatastoreInfo : DynamicData
   {
      public ManagedObjectReference datastore { get; set; }
      public string ownerVc { get; set; }
   }
   public class VsanXvcQueryCriteria : DynamicData
   {
      public string property { get; set; }
      public string @operator { get; set; }
      public object comparableValue { get; set; }
      public DynamicArray comparableList { get; set; }
      public bool ignoreCase { get; set; }
      public bool ignoreCaseSpecified { get; set; }
   }
   public class VsanXvcQueryFilter : DynamicData
   {
      public VsanXvcQueryCriteria[] criterias { get; set; }
      public string @operator { get; set; }
   }
   public class VsanXvcQueryPropertyValue : DynamicData
   {
      public object value { get; set; }
   }
   public class VsanXvcQueryResultSet : DynamicData
   {
      public string[] properties { get; set; }
      public VsanXvcResultItem[] resultItems { get; set; }
      public long totalCount { get; set; }
      public bool totalCountSpecified { get; set; }
   }
   public class VsanXvcQuerySpec : DynamicData
   {
      public string objectModel { get; set; }
      public string[] properties { get; set; }
      public VsanXvcQueryFilter filter { get; set; }
      public int offset { get; set; }
      public bool offsetSpecified { get; set; }
      public int limit { get; set; }
      public bool limitSpecified { get; set; }
      public bool returnTotalCount { get; set; }
      public bool returnTotalCountSpecified { get; set; }
   }
   public class VsanXvcResultItem : DynamicData
   {
      public VsanXvcQueryPropertyValue[] propertyValues { get; set; }
   }
   public class CnsAttachVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeAttachDetachSpec[] attachSpecs;
   }
   public class CnsConfigureVolumeACLsRequestType
   {
      public CnsVolumeACLConfigureSpec[] ACLConfigSpecs;
      public ManagedObjectReference _this;
   }
   public class CnsCreateSnapshotsRequestType
   {
      public ManagedObjectReference _this;
      public CnsSnapshotCreateSpec[] snapshotSpecs;
   }
   public class CnsCreateVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeCreateSpec[] createSpecs;
   }
   public class CnsDeleteSnapshotsRequestType
   {
      public ManagedObjectReference _this;
      public CnsSnapshotDeleteSpec[] snapshotDeleteSpecs;
   }
   public class CnsDeleteVolumeRequestType
   {
      public ManagedObjectReference _this;
      public bool deleteDisk;
      public CnsVolumeId[] volumeIds;
   }
   public class CnsDetachVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeAttachDetachSpec[] detachSpecs;
   }
   public class CnsExtendVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeExtendSpec[] extendSpecs;
   }
   public class CnsQueryAsyncRequestType
   {
      public ManagedObjectReference _this;
      public CnsQueryFilter filter;
      public CnsQuerySelection selection;
   }
   public class CnsQueryVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsQueryFilter filter;
      public CnsQuerySelection selection;
   }
   public class CnsReconfigVolumePolicyRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumePolicyReconfigSpec[] volumePolicyReconfigSpecs;
   }
   public class CnsRelocateVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeRelocateSpec[] relocateSpecs;
   }
   public class CnsSyncVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsSyncVolumeSpec[] syncSpecs;
   }
   public class CnsUnregisterVolumeRequestType
   {
      public ManagedObjectReference _this;
      public CnsUnregisterVolumeSpec[] unregisterSpec;
   }
   public class CnsUpdateVolumeCryptoRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeCryptoUpdateSpec[] updateSpecs;
   }
   public class CnsUpdateVolumeMetadataRequestType
   {
      public ManagedObjectReference _this;
      public CnsVolumeMetadataUpdateSpec[] updateSpecs;
   }
   public class CreateIOTripAnalyzerRecurrencesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIOTripAnalyzerRecurrence[] recurrences;
   }
   public class DeleteIoInsightInstanceRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public System.String runName;
   }
   public class EditIOTripAnalyzerRecurrencesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIOTripAnalyzerRecurrence[] recurrences;
   }
   public class EnterPartialMaintenanceModeRequestType
   {
      public ManagedObjectReference _this;
      public string id;
      public System.Int32 timeout;
      public bool timeoutSpecified;
   }
   public class ExitPartialMaintenanceModeRequestType
   {
      public ManagedObjectReference _this;
      public string id;
      public System.Int32 timeout;
      public bool timeoutSpecified;
   }
   public class FetchIsoDepotCookieRequestType
   {
      public ManagedObjectReference _this;
      public System.String password;
      public System.String username;
   }
   public class GetIOTripAnalyzerSchedulerConfigRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class GetScanStatusRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class GetVsanPerfDiagnosisResultRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference task;
   }
   public class GetVsanVumConfigRequestType
   {
      public ManagedObjectReference _this;
   }
   public class InitializeDiskMappingsRequestType
   {
      public ManagedObjectReference _this;
      public VimVsanHostDiskMappingCreationSpec spec;
   }
   public class IsFileAnalyticsFeatureSupportedRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class MountPrecheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference datastore;
      public VcRemoteVsanServerClusterInfo serverClusterInfo;
   }
   public class PerformClusterPowerActionRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public PerformClusterPowerActionSpec spec;
   }
   public class PerformVsanUpgradeExRequestType
   {
      public ManagedObjectReference _this;
      public bool allowReducedRedundancy;
      public bool allowReducedRedundancySpecified;
      public ManagedObjectReference cluster;
      public bool downgradeFormat;
      public bool downgradeFormatSpecified;
      public ManagedObjectReference[] excludeHosts;
      public bool performObjectUpgrade;
      public bool performObjectUpgradeSpecified;
      public VsanDiskFormatConversionSpec spec;
   }
   public class PerformVsanUpgradePreflightAsyncCheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool downgradeFormat;
      public bool downgradeFormatSpecified;
      public VsanDiskFormatConversionSpec spec;
   }
   public class PerformVsanUpgradePreflightCheckExRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool downgradeFormat;
      public bool downgradeFormatSpecified;
      public VsanDiskFormatConversionSpec spec;
   }
   public class QueryClusterDataEfficiencyCapacityStateRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class QueryClusterPowerContextRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class QueryDiskMappingsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference host;
   }
   public class QueryIODiagnosticsInstancesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIODiagnosticsInstanceQuerySpec querySpec;
   }
   public class QueryIODiagnosticsStatsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string instanceName;
   }
   public class QueryIoInsightInstancesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIoInsightInstanceQuerySpec querySpec;
   }
   public class QueryRemoteServerClustersRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanRemoteClusterQuerySpec querySpec;
   }
   public class QuerySharedWitnessClusterInfoRequestType
   {
      public ManagedObjectReference _this;
      public bool skipComponentsCount;
      public bool skipComponentsCountSpecified;
      public ManagedObjectReference witnessHost;
   }
   public class QuerySharedWitnessCompatibilityRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference[] roboClusters;
      public ManagedObjectReference sharedWitnessHost;
   }
   public class QuerySyncingVsanObjectsSummaryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanSyncingObjectFilter syncingObjectFilter;
   }
   public class QueryVsanCloudHealthStatusRequestType
   {
      public ManagedObjectReference _this;
   }
   public class QueryVsanManagedDisksRequestType
   {
      public ManagedObjectReference _this;
      public VimVsanHostQueryVsanDisksSpec filterSpec;
      public ManagedObjectReference host;
   }
   public class QueryVsanManagedStorageSpaceUsageRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public QueryVsanManagedStorageSpaceUsageSpec querySpec;
   }
   public class QueryVsanPerfHotspotEntitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfHotspotQuerySpec querySpec;
   }
   public class QueryVsanPerfTopEntitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfTopQuerySpec querySpec;
   }
   public class QueryVsanVcFileAnalyticsReportsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileAnalyticsReportQuerySpec querySpec;
   }
   public class QueryVsanVcFileShareDetailsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileAnalyticsReportQuerySpec querySpec;
   }
   public class QueryVsanVcFileShareRecentActivityRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileAnalyticsReportQuerySpec querySpec;
   }
   public class RebuildDiskMappingRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference host;
      public HostMaintenanceSpec maintenanceSpec;
      public VsanHostDiskMapping mapping;
   }
   public class RelayoutObjectsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class RemoteVcMountPrecheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VcRemoteVsanServerClusterInfo serverClusterInfo;
      public VsanXVCDatastoreInfo xvcDatastore;
   }
   public class RemoveDiskExRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public HostScsiDisk[] disks;
      public HostMaintenanceSpec maintenanceSpec;
   }
   public class RemoveDiskMappingExRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public HostMaintenanceSpec maintenanceSpec;
      public VsanHostDiskMapping[] mappings;
   }
   public class RemoveIOTripAnalyzerRecurrencesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] names;
   }
   public class RenameIoInsightInstanceRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public System.String newRunName;
      public System.String oldRunName;
   }
   public class RetrieveAllFlashCapabilitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class RetrieveSupportedVsanFormatVersionRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class RunLifecycleCheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanVcLifecycleCheckSpec vsanLifecycleCheckSpec;
   }
   public class RunVcTestMethodRequestType
   {
      public ManagedObjectReference _this;
      public string methodName;
      public string methodParms;
   }
   public class ScanClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class SetVsanVcgMappingForHwDevicesRequestType
   {
      public ManagedObjectReference _this;
      public VsanHwToVcgInfoMappingSpec spec;
   }
   public class StartIODiagnosticsTaskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public long duration;
      public bool durationSpecified;
      public VsanIODiagnosticsTarget[] targets;
   }
   public class StartIoInsightRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public long durationSec;
      public bool durationSecSpecified;
      public System.String runName;
      public ManagedObjectReference[] targetHosts;
      public ManagedObjectReference[] targetVMs;
   }
   public class StopIoInsightRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanHostIoInsightInfo[] hostsIoInsightInfos;
      public System.String runName;
   }
   public class UnmountDiskMappingExRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public HostMaintenanceSpec maintenanceSpec;
      public VsanHostDiskMapping[] mappings;
   }
   public class UpdateClusterPowerStatusRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string status;
   }
   public class VSANIsWitnessVirtualApplianceRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference[] hosts;
   }
   public class VSANVcAddWitnessHostRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanHostDiskMapping diskMapping;
      public bool metadataMode;
      public bool metadataModeSpecified;
      public string preferredFd;
      public VsanAddStoragePoolDiskSpec storagePoolSpec;
      public ManagedObjectReference witnessHost;
   }
   public class VSANVcConvertToStretchedClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanHostDiskMapping diskMapping;
      public VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig;
      public string preferredFd;
      public VsanAddStoragePoolDiskSpec storagePoolSpec;
      public ManagedObjectReference witnessHost;
   }
   public class VSANVcGetPreferredFaultDomainRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VSANVcGetWitnessHostsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VSANVcIsWitnessHostRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference host;
   }
   public class VSANVcRemoveWitnessHostRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string witnessAddress;
      public ManagedObjectReference witnessHost;
   }
   public class VSANVcRetrieveStretchedClusterVcCapabilityRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool verifyAllConnected;
      public bool verifyAllConnectedSpecified;
   }
   public class VSANVcSetPreferredFaultDomainRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string preferredFd;
      public ManagedObjectReference witnessHost;
   }
   public class VosQueryVsanObjectInformationRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanObjectQuerySpec[] vsanObjectQuerySpecs;
   }
   public class VosSetVsanObjectPolicyRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec profile;
      public string vsanObjectUuid;
   }
   public class VsanAddStoragePoolDiskRequestType
   {
      public ManagedObjectReference _this;
      public VsanAddStoragePoolDiskSpec[] specs;
   }
   public class VsanAttachVsanSupportBundleToSrRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string srNumber;
   }
   public class VsanCheckClusterClomdLivenessRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanClusterAddSkickyObjectsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] objectUuids;
   }
   public class VsanClusterCreateFsDomainRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileServiceDomainConfig domainConfig;
   }
   public class VsanClusterCreateShareSnapshotRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileShareSnapshotConfig config;
   }
   public class VsanClusterFAQueryFileAnalyticsSnapshotsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileShareSnapshotQuerySpec querySpec;
   }
   public class VsanClusterGetClaimedCapacityRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanClusterGetConfigRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanClusterGetHclInfoRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanClusterGetRuntimeStatsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] stats;
   }
   public class VsanClusterQueryFileServiceHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool includeFileServerHealth;
      public bool includeFileServerHealthSpecified;
      public bool includeFileShareHealth;
      public bool includeFileShareHealthSpecified;
   }
   public class VsanClusterQueryFileSharesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileShareQuerySpec querySpec;
   }
   public class VsanClusterQueryFsDomainsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileServiceDomainQuerySpec querySpec;
   }
   public class VsanClusterQueryLocalSkickyObjectsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanClusterQueryShareSnapshotsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileShareSnapshotQuerySpec querySpec;
   }
   public class VsanClusterQueryVsanSkyHealthRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanClusterReconfigRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VimVsanReconfigSpec vsanReconfigSpec;
   }
   public class VsanClusterReconfigureFsDomainRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] deleteDomainConfigFields;
      public VsanFileServiceDomainConfig domainConfig;
      public string domainUuid;
   }
   public class VsanClusterRemoveFsDomainRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string domainUuid;
   }
   public class VsanClusterRemoveShareRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public System.Boolean force;
      public bool forceSpecified;
      public string shareUuid;
   }
   public class VsanClusterRemoveShareSnapshotRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string shareUuid;
      public string snapshotName;
   }
   public class VsanClusterRemoveSkickyObjectsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] objectUuids;
   }
   public class VsanCompleteMigrateVmsToVdsRequestType
   {
      public ManagedObjectReference _this;
      public string jobId;
      public string newState;
   }
   public class VsanConfigureVcgNotificationServiceRequestType
   {
      public ManagedObjectReference _this;
      public VsanVcgNotificationConfigSpec[] spec;
   }
   public class VsanCreateDatastoreSourceRequestType
   {
      public ManagedObjectReference _this;
      public VsanHciMeshDatastoreSource datastoreSource;
   }
   public class VsanCreateFileShareRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileShareConfig config;
   }
   public class VsanDeleteObjectsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool force;
      public bool forceSpecified;
      public string[] objUuids;
   }
   public class VsanDeleteStoragePoolDiskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanDeleteStoragePoolDiskSpec spec;
   }
   public class VsanDestroyDatastoreSourceRequestType
   {
      public ManagedObjectReference _this;
      public VsanHciMeshDatastoreSource datastoreSource;
   }
   public class VsanDownloadAndInstallVendorToolRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanDownloadFileServiceOvfRequestType
   {
      public ManagedObjectReference _this;
      public string downloadUrl;
   }
   public class VsanDownloadHclFileRequestType
   {
      public ManagedObjectReference _this;
      public string[] sha1sums;
   }
   public class VsanEncryptedClusterRekeyRequestType
   {
      public ManagedObjectReference _this;
      public bool allowReducedRedundancy;
      public bool allowReducedRedundancySpecified;
      public bool deepRekey;
      public bool deepRekeySpecified;
      public ManagedObjectReference encryptedCluster;
   }
   public class VsanEnterSiteMaintenanceModeRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public System.String faultDomainName;
   }
   public class VsanExitSiteMaintenanceModeRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public System.String faultDomainName;
   }
   public class VsanFindOvfDownloadUrlRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanFlashScsiControllerFirmwareRequestType
   {
      public ManagedObjectReference _this;
      public VsanHclFirmwareUpdateSpec spec;
   }
   public class VsanGetAboutInfoExRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanGetCapabilitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference[] targets;
   }
   public class VsanGetClusterRAIDInfoRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanGetConfigurationLimitsRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanGetDiskHclConstraintsRequestType
   {
      public ManagedObjectReference _this;
      public VsanDiskModelInfo[] diskModels;
      public string release;
   }
   public class VsanGetDpClusterSilentChecksRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanGetHclConstraintsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string release;
   }
   public class VsanGetHclInfoForEligibleDisksRequestType
   {
      public ManagedObjectReference _this;
      public VsanHclQuerySpec querySpec;
   }
   public class VsanGetHclInfoRequestType
   {
      public ManagedObjectReference _this;
      public bool includeVendorInfo;
      public bool includeVendorInfoSpecified;
      public bool vsanEsaEligibleDisksOnly;
      public bool vsanEsaEligibleDisksOnlySpecified;
   }
   public class VsanGetNetworkDiagnosticsHealthInfoRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanGetPrecheckStatusForConversionRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanGetProactiveRebalanceInfoRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanGetReleaseRecommendationRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] major;
      public string[] minor;
   }
   public class VsanGetResourceCheckStatusRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanResourceCheckSpec resourceCheckSpec;
   }
   public class VsanGetSiteMaintenancePrecheckStatusRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public System.String faultDomainName;
   }
   public class VsanGetThresholdsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string entityType;
      public string metric;
   }
   public class VsanHealthGetVsanClusterSilentChecksRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanHealthIsRebalanceRunningRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] targetHosts;
   }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanHealthQueryVsanClusterHealthConfigRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanHealthQueryVsanProxyConfigRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHealthRepairClusterObjectsImmediateRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] uuids;
   }
   public class VsanHealthSendVsanTelemetryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanHealthSetLogLevelRequestType
   {
      public ManagedObjectReference _this;
      public string level;
   }
   public class VsanHealthSetVsanClusterHealthCheckIntervalRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int vsanClusterHealthCheckInterval;
   }
   public class VsanHealthSetVsanClusterSilentChecksRequestType
   {
      public ManagedObjectReference _this;
      public string[] addSilentChecks;
      public ManagedObjectReference cluster;
      public string[] removeSilentChecks;
   }
   public class VsanHealthSetVsanClusterTelemetryConfigRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanClusterHealthConfigs vsanClusterHealthConfig;
   }
   public class VsanHealthTestVsanClusterTelemetryProxyRequestType
   {
      public ManagedObjectReference _this;
      public VsanClusterTelemetryProxyConfig proxyConfig;
   }
   public class VsanHealthUpdateDefaultDSPolicyRecommendationRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanHostAbortWipeDiskRequestType
   {
      public ManagedObjectReference _this;
      public string[] disks;
   }
   public class VsanHostCancelResourceCheckRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostCleanupVmdkLoadTestRequestType
   {
      public ManagedObjectReference _this;
      public string runname;
      public VsanVmdkLoadTestSpec[] specs;
   }
   public class VsanHostClomdLivenessRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostCreateVmHealthTestRequestType
   {
      public ManagedObjectReference _this;
      public int timeout;
   }
   public class VsanHostGetRuntimeStatsRequestType
   {
      public ManagedObjectReference _this;
      public System.String clusterUuid;
      public System.String[] stats;
   }
   public class VsanHostPerformPrecheckForConversionRequestType
   {
      public ManagedObjectReference _this;
      public VsanESAConversionPrecheckSpecForHost conversionSpec;
   }
   public class VsanHostPerformResourceCheckRequestType
   {
      public ManagedObjectReference _this;
      public VsanResourceCheckSpec resourceCheckSpec;
   }
   public class VsanHostPrepareVmdkLoadTestRequestType
   {
      public ManagedObjectReference _this;
      public string runname;
      public VsanVmdkLoadTestSpec[] specs;
   }
   public class VsanHostQueryAdvCfgRequestType
   {
      public ManagedObjectReference _this;
      public bool includeAllAdvOptions;
      public bool includeAllAdvOptionsSpecified;
      public bool nonDefaultOnly;
      public bool nonDefaultOnlySpecified;
      public string[] options;
   }
   public class VsanHostQueryCheckLimitsRequestType
   {
      public ManagedObjectReference _this;
      public VsanHostQueryCheckLimitsSpec spec;
   }
   public class VsanHostQueryEncryptionHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostQueryFileServiceHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostQueryHealthSystemVersionRequestType
   {
      public ManagedObjectReference _this;
      public bool displayVersion;
      public bool displayVersionSpecified;
   }
   public class VsanHostQueryHostInfoByUuidsRequestType
   {
      public ManagedObjectReference _this;
      public string[] uuids;
   }
   public class VsanHostQueryObjectHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public bool includeNonComplianceObjDetail;
      public bool includeNonComplianceObjDetailSpecified;
      public bool includeObjUuids;
      public bool includeObjUuidsSpecified;
      public bool localHostOnly;
      public bool localHostOnlySpecified;
      public string[] objUuids;
      public VsanHealthQuerySpec spec;
   }
   public class VsanHostQueryPhysicalDiskHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostQueryRunIperfClientRequestType
   {
      public ManagedObjectReference _this;
      public int durationSec;
      public bool durationSecSpecified;
      public bool multicast;
      public string serverIp;
      public VsanIperfClientSpec spec;
   }
   public class VsanHostQueryRunIperfServerRequestType
   {
      public ManagedObjectReference _this;
      public int durationSec;
      public bool durationSecSpecified;
      public bool multicast;
      public string serverIp;
   }
   public class VsanHostQuerySmartStatsRequestType
   {
      public ManagedObjectReference _this;
      public string[] disks;
      public bool includeAllDisks;
      public bool includeAllDisksSpecified;
   }
   public class VsanHostQueryVerifyNetworkSettingsRequestType
   {
      public string[] ROBOStretchedClusterWitnesses;
      public ManagedObjectReference _this;
      public string[] peers;
      public VsanHealthQuerySpec spec;
      public string[] vMotionPeers;
   }
   public class VsanHostQueryWipeDiskRequestType
   {
      public ManagedObjectReference _this;
      public string[] disks;
   }
   public class VsanHostRepairImmediateObjectsRequestType
   {
      public ManagedObjectReference _this;
      public string repairType;
      public string[] uuids;
   }
   public class VsanHostRunVmdkLoadTestRequestType
   {
      public ManagedObjectReference _this;
      public int durationSec;
      public string runname;
      public VsanVmdkLoadTestSpec[] specs;
   }
   public class VsanHostUpdateFirmwareRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference host;
   }
   public class VsanHostWipeDiskRequestType
   {
      public ManagedObjectReference _this;
      public string[] disks;
   }
   public class VsanMigrateVmsToVdsRequestType
   {
      public ManagedObjectReference _this;
      public bool revert;
      public bool revertSpecified;
      public long timeoutSec;
      public string vdsUuid;
      public VsanVmVdsMigrationSpec[] vmConfigSpecs;
   }
   public class VsanPerfCreateStatsObjectRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec profile;
   }
   public class VsanPerfCreateStatsObjectTaskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec profile;
   }
   public class VsanPerfDeleteStatsObjectRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfDeleteStatsObjectTaskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfDeleteTimeRangeRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string name;
   }
   public class VsanPerfDiagnoseRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfDiagnoseQuerySpec perfDiagnoseQuery;
   }
   public class VsanPerfDiagnoseTaskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfDiagnoseQuerySpec perfDiagnoseQuery;
   }
   public class VsanPerfGetAggregatedEntityTypesRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanPerfGetSupportedDiagnosticExceptionsRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanPerfGetSupportedEntityTypesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfGetSupportedHotspotEntityTypesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfQueryClusterHealthRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfQueryNodeInformationRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfQueryPerfRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfQuerySpec[] querySpecs;
   }
   public class VsanPerfQueryStatsObjectInformationRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerfQueryTimeRangesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfTimeRangeQuerySpec querySpec;
   }
   public class VsanPerfSaveTimeRangesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanPerfTimeRange[] timeRanges;
   }
   public class VsanPerfSetStatsObjectPolicyRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec profile;
   }
   public class VsanPerfToggleVerboseModeRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool verboseMode;
   }
   public class VsanPerformFileServiceEnablePreflightCheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileServiceDomainConfig domainConfig;
      public string domainUuid;
      public ManagedObjectReference network;
      public string scope;
   }
   public class VsanPerformOnlineHealthCheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanPerformPrecheckForConversionRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanESAConversionPrecheckSpec conversionSpec;
   }
   public class VsanPerformResourceCheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanResourceCheckSpec resourceCheckSpec;
   }
   public class VsanPerformSiteMaintenancePrecheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanSiteMaintenanceSpec spec;
   }
   public class VsanPerformVsanESAConversionRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanESAConversionSpec spec;
   }
   public class VsanPostConfigForVcsaRequestType
   {
      public ManagedObjectReference _this;
      public VsanVcPostDeployConfigSpec spec;
   }
   public class VsanPrecheckDatastoreSourceRequestType
   {
      public ManagedObjectReference _this;
      public VsanHciMeshDatastoreSource datastoreSource;
      public string operation;
   }
   public class VsanPrepareVsanForVcsaRequestType
   {
      public ManagedObjectReference _this;
      public VsanPrepareVsanForVcsaSpec spec;
   }
   public class VsanPurgeHclFilesRequestType
   {
      public ManagedObjectReference _this;
      public string[] sha1sums;
   }
   public class VsanQueryAllSupportedHealthChecksRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanQueryAttachToSrHistoryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int count;
      public bool countSpecified;
      public string taskId;
   }
   public class VsanQueryClusterAdvCfgSyncRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
      public string[] options;
   }
   public class VsanQueryClusterCaptureVsanPcapRequestType
   {
      public ManagedObjectReference _this;
      public string clusterUuid;
      public string[] cmmdsMsgTypeFilter;
      public int[] cmmdsPorts;
      public int duration;
      public string esxRootPassword;
      public string[] hosts;
      public bool includeIgmp;
      public bool includeIgmpSpecified;
      public bool includeRawPcap;
      public bool includeRawPcapSpecified;
      public VsanClusterHostVmknicMapping[] vmknic;
   }
   public class VsanQueryClusterCheckLimitsRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanQueryClusterCreateVmHealthTestRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
      public int timeout;
   }
   public class VsanQueryClusterDrsStatsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] vms;
   }
   public class VsanQueryClusterHealthSystemVersionsRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanQueryClusterHistoricalHealthRequestType
   {
      public ManagedObjectReference _this;
      public VsanHistoricalHealthQuerySpec spec;
   }
   public class VsanQueryClusterNetworkPerfTestRequestType
   {
      public ManagedObjectReference _this;
      public int durationSec;
      public bool durationSecSpecified;
      public string esxRootPassword;
      public string[] hosts;
      public bool multicast;
   }
   public class VsanQueryClusterPhysicalDiskHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanQueryClusterSiteMaintenanceStateRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryDatastoreSourceRequestType
   {
      public ManagedObjectReference _this;
      public string[] vcHosts;
   }
   public class VsanQueryEntitySpaceUsageRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanSpaceQuerySpec querySpec;
   }
   public class VsanClusterResyncOverview : DynamicData
   {
      public bool dataAvailable { get; set; }
      public long totalObjectsToSync { get; set; }
      public bool totalObjectsToSyncSpecified { get; set; }
      public long totalBytesToSync { get; set; }
      public bool totalBytesToSyncSpecified { get; set; }
      public long totalRecoveryETA { get; set; }
      public bool totalRecoveryETASpecified { get; set; }
      public VsanSyncingObjectRecoveryDetails syncingObjectRecoveryDetails { get; set; }
   }
   public class VsanFileServiceOvfDownloadInfo : DynamicData
   {
      public string provider { get; set; }
      public string version { get; set; }
      public string downloadUrl { get; set; }
   }
   public class VsanQueryVcClusterResyncOverviewRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanSyncingObjectFilter filter;
   }
   public class VsanQueryHcmResyncOverviewRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanGetFileServiceOvfInfoRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanVcDiskManagementSystemGetEffectiveCapacityRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec[] storagePolicies;
   }
   public class VsanQueryFileServiceOvfsRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanQueryHciMeshDatastoresRequestType
   {
      public ManagedObjectReference _this;
      public VsanRemoteVcInfo[] extraVcInfos;
      public VsanXvcQuerySpec[] querySpecs;
   }
   public class VsanQueryHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryHistoricalHealthRequestType
   {
      public ManagedObjectReference _this;
      public VsanHistoricalHealthQuerySpec spec;
   }
   public class VsanQueryHostDrsStatsRequestType
   {
      public ManagedObjectReference _this;
      public int hostIndex;
      public bool hostIndexSpecified;
      public string[] hostUuids;
      public string[] vms;
   }
   public class VsanQueryHostEMMStateRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanQueryHostStatusExRequestType
   {
      public ManagedObjectReference _this;
      public System.String[] clusterUuids;
   }
   public class VsanQueryInaccessibleVmSwapObjectsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryLSOMwbsizeRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryNetworkDiagnosticsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference host;
   }
   public class VsanQueryNvmeCriticalWarningStatsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryObjectIdentitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanObjIdentityQuerySpec extraQuerySpec;
      public bool includeHealth;
      public bool includeHealthSpecified;
      public bool includeObjIdentity;
      public bool includeObjIdentitySpecified;
      public bool includeSpaceSummary;
      public bool includeSpaceSummarySpecified;
      public string[] objTypes;
      public string[] objUuids;
   }
   public class VsanQueryObjectSnapshotsInfoRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryPhysicalPlacementsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanQueryPhysicalPlacementSpecs specs;
   }
   public class VsanQuerySpaceUsageRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec[] storagePolicies;
      public System.Boolean whatifCapacityOnly;
      public bool whatifCapacityOnlySpecified;
   }
   public class VsanQuerySyncingVsanObjectsRequestType
   {
      public ManagedObjectReference _this;
      public bool includeSummary;
      public bool includeSummarySpecified;
      public System.Int32 limit;
      public bool limitSpecified;
      public System.Int32 start;
      public bool startSpecified;
      public System.String[] uuids;
   }
   public class VsanQueryUpgradeStatusExRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryVcClusterCreateVmHealthHistoryTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int count;
      public bool countSpecified;
      public ManagedObjectReference datastore;
   }
   public class VsanQueryVcClusterCreateVmHealthTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference datastore;
      public int timeout;
   }
   public class VsanQueryVcClusterHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool fetchFromCache;
      public bool fetchFromCacheSpecified;
      public string[] fields;
      public ManagedObjectReference[] hosts;
      public bool includeObjUuids;
      public bool includeObjUuidsSpecified;
      public string[] objUuids;
      public string perspective;
      public VsanClusterHealthQuerySpec spec;
      public int vmCreateTimeout;
      public bool vmCreateTimeoutSpecified;
   }
   public class VsanQueryVcClusterHealthSummaryTaskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] hosts;
      public bool includeDataProtectionHealth;
      public bool includeDataProtectionHealthSpecified;
      public bool includeOnlineHealth;
      public bool includeOnlineHealthSpecified;
   }
   public class VsanQueryVcClusterNetworkPerfHistoryTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int count;
      public bool countSpecified;
      public VsanClusterNetworkPerfTaskSpec spec;
   }
   public class VsanQueryVcClusterNetworkPerfTaskRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanClusterNetworkPerfTaskSpec spec;
   }
   public class VsanQueryVcClusterNetworkPerfTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int durationSec;
      public bool durationSecSpecified;
      public bool multicast;
   }
   public class VsanQueryVcClusterObjExtAttrsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] uuids;
   }
   public class VsanQueryVcClusterSmartStatsSummaryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryVcClusterVmdkLoadHistoryTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int count;
      public bool countSpecified;
      public string taskId;
   }
   public class VsanQueryVcClusterVmdkWorkloadTypesRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanQueryVerifyClusterNetworkSettingsRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanQueryVsanSkyUsageRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanQueryWhatIfEvacuationResultRequestType
   {
      public ManagedObjectReference _this;
      public System.String evacEntityUuid;
   }
   public class VsanQueryZdomScrubberDataRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanRebalanceClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] targetHosts;
   }
   public class VsanRebalanceFileServiceRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanReconfigureFileShareRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanFileShareConfig config;
      public string[] deleteLabelKeys;
      public System.Boolean force;
      public bool forceSpecified;
      public string shareUuid;
   }
   public class VsanRemediateIscsiLunsRuntimeStatusRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanRemediateVsanClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanRemediateVsanHostRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference host;
   }
   public class VsanRemediateVsanSkyServiceRequestType
   {
      public ManagedObjectReference _this;
      public VsanSkyConfig config;
   }
   public class VsanRepairClusterImmediateObjectsRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
      public string[] uuids;
   }
   public class VsanRetrievePropertiesRequestType
   {
      public ManagedObjectReference _this;
      public VsanMassCollectorSpec[] massCollectorSpecs;
   }
   public class VsanRollbackVdsToVssRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference task;
   }
   public class VsanSetDpClusterSilentChecksRequestType
   {
      public ManagedObjectReference _this;
      public string[] addSilentChecks;
      public ManagedObjectReference cluster;
      public string[] removeSilentChecks;
   }
   public class VsanSetThresholdsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanDiagnosticsThreshold[] thresholds;
   }
   public class VsanSetTraceObjectPolicyRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec profile;
      public string traceObjectUuid;
   }
   public class VsanStartProactiveRebalanceRequestType
   {
      public ManagedObjectReference _this;
      public int rateThreshold;
      public bool rateThresholdSpecified;
      public int timeSpan;
      public bool timeSpanSpecified;
      public int timeThreshold;
      public bool timeThresholdSpecified;
      public float varianceThreshold;
      public bool varianceThresholdSpecified;
   }
   public class VsanStopProactiveRebalanceRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanStopRebalanceClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] targetHosts;
   }
   public class VsanUnmountDiskMappingExRequestType
   {
      public ManagedObjectReference _this;
      public string evacReason;
      public HostMaintenanceSpec maintenanceSpec;
      public VsanHostDiskMapping[] mappings;
      public int timeout;
      public bool timeoutSpecified;
   }
   public class VsanUnmountStoragePoolDisksRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanDeleteStoragePoolDiskSpec spec;
   }
   public class VsanUpdateDatastoreSourceRequestType
   {
      public ManagedObjectReference _this;
      public VsanHciMeshDatastoreSource datastoreSource;
   }
   public class VsanUpgradeFsvmRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanValidateConfigSpecRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VimVsanReconfigSpec vsanReconfigSpec;
   }
   public class VsanVcAddWitnessHostForClustersRequestType
   {
      public ManagedObjectReference _this;
      public VsanVcStretchedClusterConfigSpec configSpec;
   }
   public class VsanVcClusterGetHclInfoRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string esxRelease;
      public bool includeHostsResult;
      public bool includeHostsResultSpecified;
      public bool includeVendorInfo;
      public bool includeVendorInfoSpecified;
      public VsanHclQuerySpec querySpec;
   }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanVcClusterRunVmdkLoadTestRequestType
   {
      public ManagedObjectReference _this;
      public string action;
      public ManagedObjectReference cluster;
      public int durationSec;
      public bool durationSecSpecified;
      public string runname;
      public VsanVmdkLoadTestSpec[] specs;
   }
   public class VsanVcReplaceWitnessHostForClustersRequestType
   {
      public ManagedObjectReference _this;
      public VsanVcStretchedClusterConfigSpec configSpec;
   }
   public class VsanVcUpdateHclDbFromWebRequestType
   {
      public ManagedObjectReference _this;
      public string url;
   }
   public class VsanVcUploadHclDbRequestType
   {
      public ManagedObjectReference _this;
      public string db;
   }
   public class VsanVcUploadReleaseDbRequestType
   {
      public ManagedObjectReference _this;
      public string db;
   }
   public class VsanVcsaGetBootstrapProgressRequestType
   {
      public ManagedObjectReference _this;
      public string[] taskId;
   }
   public class VsanVdsGetMigrationPlanRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] hosts;
      public ManagedObjectReference[] infraVm;
      public ManagedObjectReference vds;
      public System.String vdsName;
      public System.String[] vmnicDevices;
      public System.String vswitchName;
   }
   public class VsanVdsMigrateVssRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] hosts;
      public ManagedObjectReference[] infraVm;
      public VsanVdsMigrationPlan migrationPlan;
      public ManagedObjectReference vds;
      public System.String vdsName;
      public System.String[] vmnicDevices;
      public System.String vswitchName;
   }
   public class VsanVibInstallPreflightCheckRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanVibInstallRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanHclFirmwareUpdateSpec[] firmwareSpecs;
      public HostMaintenanceSpec maintenanceSpec;
      public bool noSigCheck;
      public bool noSigCheckSpecified;
      public bool rolling;
      public bool rollingSpecified;
      public VsanVibScanResult[] scanResults;
      public VsanVibSpec[] vibSpecs;
   }
   public class VsanVibScanRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanVibSpec[] vibSpecs;
   }
   public class VsanVitAddIscsiInitiatorGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
   }
   public class VsanVitAddIscsiInitiatorsToGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
      public string[] initiatorNames;
   }
   public class VsanVitAddIscsiInitiatorsToTargetRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] initiatorNames;
      public string targetAlias;
   }
   public class VsanVitAddIscsiLUNRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIscsiLUNSpec lunSpec;
      public string targetAlias;
   }
   public class VsanVitAddIscsiTargetRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIscsiTargetSpec targetSpec;
   }
   public class VsanVitAddIscsiTargetToGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
      public string targetAlias;
   }
   public class VsanVitEditIscsiLUNRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIscsiLUNSpec lunSpec;
      public string targetAlias;
   }
   public class VsanVitEditIscsiTargetRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanIscsiTargetSpec targetSpec;
   }
   public class VsanVitGetHomeObjectRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanVitGetIscsiInitiatorGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
   }
   public class VsanVitGetIscsiInitiatorGroupsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanVitGetIscsiLUNRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int lunId;
      public string targetAlias;
   }
   public class VsanVitGetIscsiLUNsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] targetAliases;
   }
   public class VsanVitGetIscsiTargetRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string targetAlias;
   }
   public class VsanVitGetIscsiTargetsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
   }
   public class VsanVitQueryIscsiTargetServiceVersionRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanVitRemoveIscsiInitiatorGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
   }
   public class VsanVitRemoveIscsiInitiatorsFromGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
      public string[] initiatorNames;
   }
   public class VsanVitRemoveIscsiInitiatorsFromTargetRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string[] initiatorNames;
      public string targetAlias;
   }
   public class VsanVitRemoveIscsiLUNRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int lunId;
      public string targetAlias;
   }
   public class VsanVitRemoveIscsiTargetFromGroupRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string initiatorGroupName;
      public string targetAlias;
   }
   public class VsanVitRemoveIscsiTargetRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public string targetAlias;
   }
   public class VsanVssMigrateVdsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] hosts;
      public ManagedObjectReference[] infraVm;
      public ManagedObjectReference vds;
      public System.String[] vmnicDevices;
      public System.String vswitchName;
   }
   public class VsanWaitForVsanHealthGenerationIdChangeRequestType
   {
      public ManagedObjectReference _this;
      public int timeout;
   }
   public class CnsAttachVolumeRequest { public CnsAttachVolumeRequestType CnsAttachVolume; public CnsAttachVolumeRequest() { } public CnsAttachVolumeRequest(CnsAttachVolumeRequestType body) { CnsAttachVolume = body; } }
   public class CnsAttachVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsAttachVolumeResponse1 { public CnsAttachVolumeResponse CnsAttachVolumeResponse; }
   public class CnsConfigureVolumeACLsRequest { public CnsConfigureVolumeACLsRequestType CnsConfigureVolumeACLs; public CnsConfigureVolumeACLsRequest() { } public CnsConfigureVolumeACLsRequest(CnsConfigureVolumeACLsRequestType body) { CnsConfigureVolumeACLs = body; } }
   public class CnsConfigureVolumeACLsResponse { public ManagedObjectReference returnval; }
   public class CnsConfigureVolumeACLsResponse1 { public CnsConfigureVolumeACLsResponse CnsConfigureVolumeACLsResponse; }
   public class CnsCreateSnapshotsRequest { public CnsCreateSnapshotsRequestType CnsCreateSnapshots; public CnsCreateSnapshotsRequest() { } public CnsCreateSnapshotsRequest(CnsCreateSnapshotsRequestType body) { CnsCreateSnapshots = body; } }
   public class CnsCreateSnapshotsResponse { public ManagedObjectReference returnval; }
   public class CnsCreateSnapshotsResponse1 { public CnsCreateSnapshotsResponse CnsCreateSnapshotsResponse; }
   public class CnsCreateVolumeRequest { public CnsCreateVolumeRequestType CnsCreateVolume; public CnsCreateVolumeRequest() { } public CnsCreateVolumeRequest(CnsCreateVolumeRequestType body) { CnsCreateVolume = body; } }
   public class CnsCreateVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsCreateVolumeResponse1 { public CnsCreateVolumeResponse CnsCreateVolumeResponse; }
   public class CnsDeleteSnapshotsRequest { public CnsDeleteSnapshotsRequestType CnsDeleteSnapshots; public CnsDeleteSnapshotsRequest() { } public CnsDeleteSnapshotsRequest(CnsDeleteSnapshotsRequestType body) { CnsDeleteSnapshots = body; } }
   public class CnsDeleteSnapshotsResponse { public ManagedObjectReference returnval; }
   public class CnsDeleteSnapshotsResponse1 { public CnsDeleteSnapshotsResponse CnsDeleteSnapshotsResponse; }
   public class CnsDeleteVolumeRequest { public CnsDeleteVolumeRequestType CnsDeleteVolume; public CnsDeleteVolumeRequest() { } public CnsDeleteVolumeRequest(CnsDeleteVolumeRequestType body) { CnsDeleteVolume = body; } }
   public class CnsDeleteVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsDeleteVolumeResponse1 { public CnsDeleteVolumeResponse CnsDeleteVolumeResponse; }
   public class CnsDetachVolumeRequest { public CnsDetachVolumeRequestType CnsDetachVolume; public CnsDetachVolumeRequest() { } public CnsDetachVolumeRequest(CnsDetachVolumeRequestType body) { CnsDetachVolume = body; } }
   public class CnsDetachVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsDetachVolumeResponse1 { public CnsDetachVolumeResponse CnsDetachVolumeResponse; }
   public class CnsExtendVolumeRequest { public CnsExtendVolumeRequestType CnsExtendVolume; public CnsExtendVolumeRequest() { } public CnsExtendVolumeRequest(CnsExtendVolumeRequestType body) { CnsExtendVolume = body; } }
   public class CnsExtendVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsExtendVolumeResponse1 { public CnsExtendVolumeResponse CnsExtendVolumeResponse; }
   public class CnsQueryAsyncRequest { public CnsQueryAsyncRequestType CnsQueryAsync; public CnsQueryAsyncRequest() { } public CnsQueryAsyncRequest(CnsQueryAsyncRequestType body) { CnsQueryAsync = body; } }
   public class CnsQueryAsyncResponse { public ManagedObjectReference returnval; }
   public class CnsQueryAsyncResponse1 { public CnsQueryAsyncResponse CnsQueryAsyncResponse; }
   public class CnsQueryVolumeRequest { public CnsQueryVolumeRequestType CnsQueryVolume; public CnsQueryVolumeRequest() { } public CnsQueryVolumeRequest(CnsQueryVolumeRequestType body) { CnsQueryVolume = body; } }
   public class CnsQueryVolumeResponse { public CnsQueryResult returnval; }
   public class CnsQueryVolumeResponse1 { public CnsQueryVolumeResponse CnsQueryVolumeResponse; }
   public class CnsReconfigVolumePolicyRequest { public CnsReconfigVolumePolicyRequestType CnsReconfigVolumePolicy; public CnsReconfigVolumePolicyRequest() { } public CnsReconfigVolumePolicyRequest(CnsReconfigVolumePolicyRequestType body) { CnsReconfigVolumePolicy = body; } }
   public class CnsReconfigVolumePolicyResponse { public ManagedObjectReference returnval; }
   public class CnsReconfigVolumePolicyResponse1 { public CnsReconfigVolumePolicyResponse CnsReconfigVolumePolicyResponse; }
   public class CnsRelocateVolumeRequest { public CnsRelocateVolumeRequestType CnsRelocateVolume; public CnsRelocateVolumeRequest() { } public CnsRelocateVolumeRequest(CnsRelocateVolumeRequestType body) { CnsRelocateVolume = body; } }
   public class CnsRelocateVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsRelocateVolumeResponse1 { public CnsRelocateVolumeResponse CnsRelocateVolumeResponse; }
   public class CnsSyncVolumeRequest { public CnsSyncVolumeRequestType CnsSyncVolume; public CnsSyncVolumeRequest() { } public CnsSyncVolumeRequest(CnsSyncVolumeRequestType body) { CnsSyncVolume = body; } }
   public class CnsSyncVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsSyncVolumeResponse1 { public CnsSyncVolumeResponse CnsSyncVolumeResponse; }
   public class CnsUnregisterVolumeRequest { public CnsUnregisterVolumeRequestType CnsUnregisterVolume; public CnsUnregisterVolumeRequest() { } public CnsUnregisterVolumeRequest(CnsUnregisterVolumeRequestType body) { CnsUnregisterVolume = body; } }
   public class CnsUnregisterVolumeResponse { public ManagedObjectReference returnval; }
   public class CnsUnregisterVolumeResponse1 { public CnsUnregisterVolumeResponse CnsUnregisterVolumeResponse; }
   public class CnsUpdateVolumeCryptoRequest { public CnsUpdateVolumeCryptoRequestType CnsUpdateVolumeCrypto; public CnsUpdateVolumeCryptoRequest() { } public CnsUpdateVolumeCryptoRequest(CnsUpdateVolumeCryptoRequestType body) { CnsUpdateVolumeCrypto = body; } }
   public class CnsUpdateVolumeCryptoResponse { public ManagedObjectReference returnval; }
   public class CnsUpdateVolumeCryptoResponse1 { public CnsUpdateVolumeCryptoResponse CnsUpdateVolumeCryptoResponse; }
   public class CnsUpdateVolumeMetadataRequest { public CnsUpdateVolumeMetadataRequestType CnsUpdateVolumeMetadata; public CnsUpdateVolumeMetadataRequest() { } public CnsUpdateVolumeMetadataRequest(CnsUpdateVolumeMetadataRequestType body) { CnsUpdateVolumeMetadata = body; } }
   public class CnsUpdateVolumeMetadataResponse { public ManagedObjectReference returnval; }
   public class CnsUpdateVolumeMetadataResponse1 { public CnsUpdateVolumeMetadataResponse CnsUpdateVolumeMetadataResponse; }
   public class CreateIOTripAnalyzerRecurrencesRequest { public CreateIOTripAnalyzerRecurrencesRequestType CreateIOTripAnalyzerRecurrences; public CreateIOTripAnalyzerRecurrencesRequest() { } public CreateIOTripAnalyzerRecurrencesRequest(CreateIOTripAnalyzerRecurrencesRequestType body) { CreateIOTripAnalyzerRecurrences = body; } }
   public class CreateIOTripAnalyzerRecurrencesResponse { public VsanIOTripAnalyzerRecurrence[] CreateIOTripAnalyzerRecurrencesResponse1; }
   public class DeleteIoInsightInstanceRequest { public DeleteIoInsightInstanceRequestType DeleteIoInsightInstance; public DeleteIoInsightInstanceRequest() { } public DeleteIoInsightInstanceRequest(DeleteIoInsightInstanceRequestType body) { DeleteIoInsightInstance = body; } }
   public class DeleteIoInsightInstanceResponse { }
   public class EditIOTripAnalyzerRecurrencesRequest { public EditIOTripAnalyzerRecurrencesRequestType EditIOTripAnalyzerRecurrences; public EditIOTripAnalyzerRecurrencesRequest() { } public EditIOTripAnalyzerRecurrencesRequest(EditIOTripAnalyzerRecurrencesRequestType body) { EditIOTripAnalyzerRecurrences = body; } }
   public class EditIOTripAnalyzerRecurrencesResponse { public VsanIOTripAnalyzerRecurrence[] EditIOTripAnalyzerRecurrencesResponse1; }
   public class EnterPartialMaintenanceMode_TaskRequest { public EnterPartialMaintenanceModeRequestType EnterPartialMaintenanceMode_Task; public EnterPartialMaintenanceMode_TaskRequest() { } public EnterPartialMaintenanceMode_TaskRequest(EnterPartialMaintenanceModeRequestType body) { EnterPartialMaintenanceMode_Task = body; } }
   public class EnterPartialMaintenanceMode_TaskResponse { public ManagedObjectReference returnval; }
   public class EnterPartialMaintenanceMode_TaskResponse1 { public EnterPartialMaintenanceMode_TaskResponse EnterPartialMaintenanceMode_TaskResponse; }
   public class ExitPartialMaintenanceMode_TaskRequest { public ExitPartialMaintenanceModeRequestType ExitPartialMaintenanceMode_Task; public ExitPartialMaintenanceMode_TaskRequest() { } public ExitPartialMaintenanceMode_TaskRequest(ExitPartialMaintenanceModeRequestType body) { ExitPartialMaintenanceMode_Task = body; } }
   public class ExitPartialMaintenanceMode_TaskResponse { public ManagedObjectReference returnval; }
   public class ExitPartialMaintenanceMode_TaskResponse1 { public ExitPartialMaintenanceMode_TaskResponse ExitPartialMaintenanceMode_TaskResponse; }
   public class FetchIsoDepotCookieRequest { public FetchIsoDepotCookieRequestType FetchIsoDepotCookie; public FetchIsoDepotCookieRequest() { } public FetchIsoDepotCookieRequest(FetchIsoDepotCookieRequestType body) { FetchIsoDepotCookie = body; } }
   public class FetchIsoDepotCookieResponse { }
   public class GetIOTripAnalyzerSchedulerConfigRequest { public GetIOTripAnalyzerSchedulerConfigRequestType GetIOTripAnalyzerSchedulerConfig; public GetIOTripAnalyzerSchedulerConfigRequest() { } public GetIOTripAnalyzerSchedulerConfigRequest(GetIOTripAnalyzerSchedulerConfigRequestType body) { GetIOTripAnalyzerSchedulerConfig = body; } }
   public class GetIOTripAnalyzerSchedulerConfigResponse { public VsanIOTripAnalyzerConfig returnval; }
   public class GetIOTripAnalyzerSchedulerConfigResponse1 { public GetIOTripAnalyzerSchedulerConfigResponse GetIOTripAnalyzerSchedulerConfigResponse; }
   public class GetScanStatusRequest { public GetScanStatusRequestType GetScanStatus; public GetScanStatusRequest() { } public GetScanStatusRequest(GetScanStatusRequestType body) { GetScanStatus = body; } }
   public class GetScanStatusResponse { public object returnval; }
   public class GetScanStatusResponse1 { public GetScanStatusResponse GetScanStatusResponse; }
   public class GetVsanPerfDiagnosisResultRequest { public GetVsanPerfDiagnosisResultRequestType GetVsanPerfDiagnosisResult; public GetVsanPerfDiagnosisResultRequest() { } public GetVsanPerfDiagnosisResultRequest(GetVsanPerfDiagnosisResultRequestType body) { GetVsanPerfDiagnosisResult = body; } }
   public class GetVsanPerfDiagnosisResultResponse { public VsanPerfDiagnosticResult[] GetVsanPerfDiagnosisResultResponse1; }
   public class GetVsanVumConfigRequest { public GetVsanVumConfigRequestType GetVsanVumConfig; public GetVsanVumConfigRequest() { } public GetVsanVumConfigRequest(GetVsanVumConfigRequestType body) { GetVsanVumConfig = body; } }
   public class GetVsanVumConfigResponse { public VsanVumSystemConfig returnval; }
   public class GetVsanVumConfigResponse1 { public GetVsanVumConfigResponse GetVsanVumConfigResponse; }
   public class InitializeDiskMappingsRequest { public InitializeDiskMappingsRequestType InitializeDiskMappings; public InitializeDiskMappingsRequest() { } public InitializeDiskMappingsRequest(InitializeDiskMappingsRequestType body) { InitializeDiskMappings = body; } }
   public class InitializeDiskMappingsResponse { public ManagedObjectReference returnval; }
   public class InitializeDiskMappingsResponse1 { public InitializeDiskMappingsResponse InitializeDiskMappingsResponse; }
   public class IsFileAnalyticsFeatureSupportedRequest { public IsFileAnalyticsFeatureSupportedRequestType IsFileAnalyticsFeatureSupported; public IsFileAnalyticsFeatureSupportedRequest() { } public IsFileAnalyticsFeatureSupportedRequest(IsFileAnalyticsFeatureSupportedRequestType body) { IsFileAnalyticsFeatureSupported = body; } }
   public class IsFileAnalyticsFeatureSupportedResponse { public bool returnval; }
   public class IsFileAnalyticsFeatureSupportedResponse1 { public IsFileAnalyticsFeatureSupportedResponse IsFileAnalyticsFeatureSupportedResponse; }
   public class MountPrecheckRequest { public MountPrecheckRequestType MountPrecheck; public MountPrecheckRequest() { } public MountPrecheckRequest(MountPrecheckRequestType body) { MountPrecheck = body; } }
   public class MountPrecheckResponse { public VsanMountPrecheckResult returnval; }
   public class MountPrecheckResponseType { public MountPrecheckResponse MountPrecheckResponse; }
   public class PerformClusterPowerActionRequest { public PerformClusterPowerActionRequestType PerformClusterPowerAction; public PerformClusterPowerActionRequest() { } public PerformClusterPowerActionRequest(PerformClusterPowerActionRequestType body) { PerformClusterPowerAction = body; } }
   public class PerformClusterPowerActionResponse { public ManagedObjectReference returnval; }
   public class PerformClusterPowerActionResponse1 { public PerformClusterPowerActionResponse PerformClusterPowerActionResponse; }
   public class PerformVsanUpgradeExRequest { public PerformVsanUpgradeExRequestType PerformVsanUpgradeEx; public PerformVsanUpgradeExRequest() { } public PerformVsanUpgradeExRequest(PerformVsanUpgradeExRequestType body) { PerformVsanUpgradeEx = body; } }
   public class PerformVsanUpgradeExResponse { public ManagedObjectReference returnval; }
   public class PerformVsanUpgradeExResponse1 { public PerformVsanUpgradeExResponse PerformVsanUpgradeExResponse; }
   public class PerformVsanUpgradePreflightAsyncCheck_TaskRequest { public PerformVsanUpgradePreflightAsyncCheckRequestType PerformVsanUpgradePreflightAsyncCheck_Task; public PerformVsanUpgradePreflightAsyncCheck_TaskRequest() { } public PerformVsanUpgradePreflightAsyncCheck_TaskRequest(PerformVsanUpgradePreflightAsyncCheckRequestType body) { PerformVsanUpgradePreflightAsyncCheck_Task = body; } }
   public class PerformVsanUpgradePreflightAsyncCheck_TaskResponse { public ManagedObjectReference returnval; }
   public class PerformVsanUpgradePreflightAsyncCheck_TaskResponse1 { public PerformVsanUpgradePreflightAsyncCheck_TaskResponse PerformVsanUpgradePreflightAsyncCheck_TaskResponse; }
   public class PerformVsanUpgradePreflightCheckExRequest { public PerformVsanUpgradePreflightCheckExRequestType PerformVsanUpgradePreflightCheckEx; public PerformVsanUpgradePreflightCheckExRequest() { } public PerformVsanUpgradePreflightCheckExRequest(PerformVsanUpgradePreflightCheckExRequestType body) { PerformVsanUpgradePreflightCheckEx = body; } }
   public class PerformVsanUpgradePreflightCheckExResponse { public VsanDiskFormatConversionCheckResult returnval; }
   public class PerformVsanUpgradePreflightCheckExResponse1 { public PerformVsanUpgradePreflightCheckExResponse PerformVsanUpgradePreflightCheckExResponse; }
   public class QueryClusterDataEfficiencyCapacityStateRequest { public QueryClusterDataEfficiencyCapacityStateRequestType QueryClusterDataEfficiencyCapacityState; public QueryClusterDataEfficiencyCapacityStateRequest() { } public QueryClusterDataEfficiencyCapacityStateRequest(QueryClusterDataEfficiencyCapacityStateRequestType body) { QueryClusterDataEfficiencyCapacityState = body; } }
   public class QueryClusterDataEfficiencyCapacityStateResponse { public VimVsanDataEfficiencyCapacityState returnval; }
   public class QueryClusterDataEfficiencyCapacityStateResponse1 { public QueryClusterDataEfficiencyCapacityStateResponse QueryClusterDataEfficiencyCapacityStateResponse; }
   public class QueryClusterPowerContextRequest { public QueryClusterPowerContextRequestType QueryClusterPowerContext; public QueryClusterPowerContextRequest() { } public QueryClusterPowerContextRequest(QueryClusterPowerContextRequestType body) { QueryClusterPowerContext = body; } }
   public class QueryClusterPowerContextResponse { public ClusterPowerContext returnval; }
   public class QueryClusterPowerContextResponse1 { public QueryClusterPowerContextResponse QueryClusterPowerContextResponse; }
   public class QueryDiskMappingsRequest { public QueryDiskMappingsRequestType QueryDiskMappings; public QueryDiskMappingsRequest() { } public QueryDiskMappingsRequest(QueryDiskMappingsRequestType body) { QueryDiskMappings = body; } }
   public class QueryDiskMappingsResponse { public VimVsanHostDiskMapInfoEx[] QueryDiskMappingsResponse1; }
   public class QueryIODiagnosticsInstancesRequest { public QueryIODiagnosticsInstancesRequestType QueryIODiagnosticsInstances; public QueryIODiagnosticsInstancesRequest() { } public QueryIODiagnosticsInstancesRequest(QueryIODiagnosticsInstancesRequestType body) { QueryIODiagnosticsInstances = body; } }
   public class QueryIODiagnosticsInstancesResponse { public VsanIODiagnosticsInstance[] QueryIODiagnosticsInstancesResponse1; }
   public class QueryIODiagnosticsStatsRequest { public QueryIODiagnosticsStatsRequestType QueryIODiagnosticsStats; public QueryIODiagnosticsStatsRequest() { } public QueryIODiagnosticsStatsRequest(QueryIODiagnosticsStatsRequestType body) { QueryIODiagnosticsStats = body; } }
   public class QueryIODiagnosticsStatsResponse { public VsanIODiagnosticsTargetStats[] QueryIODiagnosticsStatsResponse1; }
   public class QueryIoInsightInstancesRequest { public QueryIoInsightInstancesRequestType QueryIoInsightInstances; public QueryIoInsightInstancesRequest() { } public QueryIoInsightInstancesRequest(QueryIoInsightInstancesRequestType body) { QueryIoInsightInstances = body; } }
   public class QueryIoInsightInstancesResponse { public VsanIoInsightInstance[] QueryIoInsightInstancesResponse1; }
   public class QueryRemoteServerClustersRequest { public QueryRemoteServerClustersRequestType QueryRemoteServerClusters; public QueryRemoteServerClustersRequest() { } public QueryRemoteServerClustersRequest(QueryRemoteServerClustersRequestType body) { QueryRemoteServerClusters = body; } }
   public class QueryRemoteServerClustersResponse { public string[] QueryRemoteServerClustersResponse1; }
   public class QuerySharedWitnessClusterInfoRequest { public QuerySharedWitnessClusterInfoRequestType QuerySharedWitnessClusterInfo; public QuerySharedWitnessClusterInfoRequest() { } public QuerySharedWitnessClusterInfoRequest(QuerySharedWitnessClusterInfoRequestType body) { QuerySharedWitnessClusterInfo = body; } }
   public class QuerySharedWitnessClusterInfoResponse { public ClusterRuntimeInfo[] QuerySharedWitnessClusterInfoResponse1; }
   public class QuerySharedWitnessCompatibilityRequest { public QuerySharedWitnessCompatibilityRequestType QuerySharedWitnessCompatibility; public QuerySharedWitnessCompatibilityRequest() { } public QuerySharedWitnessCompatibilityRequest(QuerySharedWitnessCompatibilityRequestType body) { QuerySharedWitnessCompatibility = body; } }
   public class QuerySharedWitnessCompatibilityResponse { public VSANSharedWitnessCompatibilityResult returnval; }
   public class QuerySharedWitnessCompatibilityResponse1 { public QuerySharedWitnessCompatibilityResponse QuerySharedWitnessCompatibilityResponse; }
   public class QuerySyncingVsanObjectsSummaryRequest { public QuerySyncingVsanObjectsSummaryRequestType QuerySyncingVsanObjectsSummary; public QuerySyncingVsanObjectsSummaryRequest() { } public QuerySyncingVsanObjectsSummaryRequest(QuerySyncingVsanObjectsSummaryRequestType body) { QuerySyncingVsanObjectsSummary = body; } }
   public class QuerySyncingVsanObjectsSummaryResponse { public VsanHostVsanObjectSyncQueryResult returnval; }
   public class QuerySyncingVsanObjectsSummaryResponse1 { public QuerySyncingVsanObjectsSummaryResponse QuerySyncingVsanObjectsSummaryResponse; }
   public class QueryVsanCloudHealthStatusRequest { public QueryVsanCloudHealthStatusRequestType QueryVsanCloudHealthStatus; public QueryVsanCloudHealthStatusRequest() { } public QueryVsanCloudHealthStatusRequest(QueryVsanCloudHealthStatusRequestType body) { QueryVsanCloudHealthStatus = body; } }
   public class QueryVsanCloudHealthStatusResponse { public VsanCloudHealthStatus returnval; }
   public class QueryVsanCloudHealthStatusResponse1 { public QueryVsanCloudHealthStatusResponse QueryVsanCloudHealthStatusResponse; }
   public class QueryVsanManagedDisksRequest { public QueryVsanManagedDisksRequestType QueryVsanManagedDisks; public QueryVsanManagedDisksRequest() { } public QueryVsanManagedDisksRequest(QueryVsanManagedDisksRequestType body) { QueryVsanManagedDisks = body; } }
   public class QueryVsanManagedDisksResponse { public VimVsanHostVsanManagedDisksInfo returnval; }
   public class QueryVsanManagedDisksResponse1 { public QueryVsanManagedDisksResponse QueryVsanManagedDisksResponse; }
   public class QueryVsanManagedStorageSpaceUsageRequest { public QueryVsanManagedStorageSpaceUsageRequestType QueryVsanManagedStorageSpaceUsage; public QueryVsanManagedStorageSpaceUsageRequest() { } public QueryVsanManagedStorageSpaceUsageRequest(QueryVsanManagedStorageSpaceUsageRequestType body) { QueryVsanManagedStorageSpaceUsage = body; } }
   public class QueryVsanManagedStorageSpaceUsageResponse { public VsanSpaceUsageWithDatastoreType[] QueryVsanManagedStorageSpaceUsageResponse1; }
   public class QueryVsanPerfHotspotEntitiesRequest { public QueryVsanPerfHotspotEntitiesRequestType QueryVsanPerfHotspotEntities; public QueryVsanPerfHotspotEntitiesRequest() { } public QueryVsanPerfHotspotEntitiesRequest(QueryVsanPerfHotspotEntitiesRequestType body) { QueryVsanPerfHotspotEntities = body; } }
   public class QueryVsanPerfHotspotEntitiesResponse { public VsanPerfHotspotEntitiesMetrics[] QueryVsanPerfHotspotEntitiesResponse1; }
   public class QueryVsanPerfTopEntitiesRequest { public QueryVsanPerfTopEntitiesRequestType QueryVsanPerfTopEntities; public QueryVsanPerfTopEntitiesRequest() { } public QueryVsanPerfTopEntitiesRequest(QueryVsanPerfTopEntitiesRequestType body) { QueryVsanPerfTopEntities = body; } }
   public class QueryVsanPerfTopEntitiesResponse { public VsanPerfEntityMetricCSV[] QueryVsanPerfTopEntitiesResponse1; }
   public class QueryVsanVcFileAnalyticsReportsRequest { public QueryVsanVcFileAnalyticsReportsRequestType QueryVsanVcFileAnalyticsReports; public QueryVsanVcFileAnalyticsReportsRequest() { } public QueryVsanVcFileAnalyticsReportsRequest(QueryVsanVcFileAnalyticsReportsRequestType body) { QueryVsanVcFileAnalyticsReports = body; } }
   public class QueryVsanVcFileAnalyticsReportsResponse { public VsanFileAnalyticsReport[] QueryVsanVcFileAnalyticsReportsResponse1; }
   public class QueryVsanVcFileShareDetailsRequest { public QueryVsanVcFileShareDetailsRequestType QueryVsanVcFileShareDetails; public QueryVsanVcFileShareDetailsRequest() { } public QueryVsanVcFileShareDetailsRequest(QueryVsanVcFileShareDetailsRequestType body) { QueryVsanVcFileShareDetails = body; } }
   public class QueryVsanVcFileShareDetailsResponse { public VsanFileAnalyticsFileShareDetails[] QueryVsanVcFileShareDetailsResponse1; }
   public class QueryVsanVcFileShareRecentActivityRequest { public QueryVsanVcFileShareRecentActivityRequestType QueryVsanVcFileShareRecentActivity; public QueryVsanVcFileShareRecentActivityRequest() { } public QueryVsanVcFileShareRecentActivityRequest(QueryVsanVcFileShareRecentActivityRequestType body) { QueryVsanVcFileShareRecentActivity = body; } }
   public class QueryVsanVcFileShareRecentActivityResponse { public VsanFileAnalyticsRecentActivity[] QueryVsanVcFileShareRecentActivityResponse1; }
   public class RebuildDiskMappingRequest { public RebuildDiskMappingRequestType RebuildDiskMapping; public RebuildDiskMappingRequest() { } public RebuildDiskMappingRequest(RebuildDiskMappingRequestType body) { RebuildDiskMapping = body; } }
   public class RebuildDiskMappingResponse { public ManagedObjectReference returnval; }
   public class RebuildDiskMappingResponse1 { public RebuildDiskMappingResponse RebuildDiskMappingResponse; }
   public class RelayoutObjectsRequest { public RelayoutObjectsRequestType RelayoutObjects; public RelayoutObjectsRequest() { } public RelayoutObjectsRequest(RelayoutObjectsRequestType body) { RelayoutObjects = body; } }
   public class RelayoutObjectsResponse { public ManagedObjectReference returnval; }
   public class RelayoutObjectsResponse1 { public RelayoutObjectsResponse RelayoutObjectsResponse; }
   public class RemoteVcMountPrecheckRequest { public RemoteVcMountPrecheckRequestType RemoteVcMountPrecheck; public RemoteVcMountPrecheckRequest() { } public RemoteVcMountPrecheckRequest(RemoteVcMountPrecheckRequestType body) { RemoteVcMountPrecheck = body; } }
   public class RemoteVcMountPrecheckResponse { public VsanMountPrecheckResult returnval; }
   public class RemoteVcMountPrecheckResponseType { public RemoteVcMountPrecheckResponse RemoteVcMountPrecheckResponse; }
   public class RemoveDiskExRequest { public RemoveDiskExRequestType RemoveDiskEx; public RemoveDiskExRequest() { } public RemoveDiskExRequest(RemoveDiskExRequestType body) { RemoveDiskEx = body; } }
   public class RemoveDiskExResponse { public ManagedObjectReference returnval; }
   public class RemoveDiskExResponse1 { public RemoveDiskExResponse RemoveDiskExResponse; }
   public class RemoveDiskMappingExRequest { public RemoveDiskMappingExRequestType RemoveDiskMappingEx; public RemoveDiskMappingExRequest() { } public RemoveDiskMappingExRequest(RemoveDiskMappingExRequestType body) { RemoveDiskMappingEx = body; } }
   public class RemoveDiskMappingExResponse { public ManagedObjectReference returnval; }
   public class RemoveDiskMappingExResponse1 { public RemoveDiskMappingExResponse RemoveDiskMappingExResponse; }
   public class RemoveIOTripAnalyzerRecurrencesRequest { public RemoveIOTripAnalyzerRecurrencesRequestType RemoveIOTripAnalyzerRecurrences; public RemoveIOTripAnalyzerRecurrencesRequest() { } public RemoveIOTripAnalyzerRecurrencesRequest(RemoveIOTripAnalyzerRecurrencesRequestType body) { RemoveIOTripAnalyzerRecurrences = body; } }
   public class RemoveIOTripAnalyzerRecurrencesResponse { }
   public class RenameIoInsightInstanceRequest { public RenameIoInsightInstanceRequestType RenameIoInsightInstance; public RenameIoInsightInstanceRequest() { } public RenameIoInsightInstanceRequest(RenameIoInsightInstanceRequestType body) { RenameIoInsightInstance = body; } }
   public class RenameIoInsightInstanceResponse { }
   public class RetrieveAllFlashCapabilitiesRequest { public RetrieveAllFlashCapabilitiesRequestType RetrieveAllFlashCapabilities; public RetrieveAllFlashCapabilitiesRequest() { } public RetrieveAllFlashCapabilitiesRequest(RetrieveAllFlashCapabilitiesRequestType body) { RetrieveAllFlashCapabilities = body; } }
   public class RetrieveAllFlashCapabilitiesResponse { public VimVsanHostVsanHostCapability[] RetrieveAllFlashCapabilitiesResponse1; }
   public class RetrieveSupportedVsanFormatVersionRequest { public RetrieveSupportedVsanFormatVersionRequestType RetrieveSupportedVsanFormatVersion; public RetrieveSupportedVsanFormatVersionRequest() { } public RetrieveSupportedVsanFormatVersionRequest(RetrieveSupportedVsanFormatVersionRequestType body) { RetrieveSupportedVsanFormatVersion = body; } }
   public class RetrieveSupportedVsanFormatVersionResponse { public int returnval; }
   public class RetrieveSupportedVsanFormatVersionResponse1 { public RetrieveSupportedVsanFormatVersionResponse RetrieveSupportedVsanFormatVersionResponse; }
   public class RunLifecycleCheckRequest { public RunLifecycleCheckRequestType RunLifecycleCheck; public RunLifecycleCheckRequest() { } public RunLifecycleCheckRequest(RunLifecycleCheckRequestType body) { RunLifecycleCheck = body; } }
   public class RunLifecycleCheckResponse { public VsanVcLifecycleCheckResult returnval; }
   public class RunLifecycleCheckResponse1 { public RunLifecycleCheckResponse RunLifecycleCheckResponse; }
   public class RunVcTestMethodRequest { public RunVcTestMethodRequestType RunVcTestMethod; public RunVcTestMethodRequest() { } public RunVcTestMethodRequest(RunVcTestMethodRequestType body) { RunVcTestMethod = body; } }
   public class RunVcTestMethodResponse { public string returnval; }
   public class RunVcTestMethodResponse1 { public RunVcTestMethodResponse RunVcTestMethodResponse; }
   public class ScanClusterRequest { public ScanClusterRequestType ScanCluster; public ScanClusterRequest() { } public ScanClusterRequest(ScanClusterRequestType body) { ScanCluster = body; } }
   public class ScanClusterResponse { public ManagedObjectReference returnval; }
   public class ScanClusterResponse1 { public ScanClusterResponse ScanClusterResponse; }
   public class SetVsanVcgMappingForHwDevicesRequest { public SetVsanVcgMappingForHwDevicesRequestType SetVsanVcgMappingForHwDevices; public SetVsanVcgMappingForHwDevicesRequest() { } public SetVsanVcgMappingForHwDevicesRequest(SetVsanVcgMappingForHwDevicesRequestType body) { SetVsanVcgMappingForHwDevices = body; } }
   public class SetVsanVcgMappingForHwDevicesResponse { public bool returnval; }
   public class SetVsanVcgMappingForHwDevicesResponse1 { public SetVsanVcgMappingForHwDevicesResponse SetVsanVcgMappingForHwDevicesResponse; }
   public class StartIODiagnosticsTaskRequest { public StartIODiagnosticsTaskRequestType StartIODiagnosticsTask; public StartIODiagnosticsTaskRequest() { } public StartIODiagnosticsTaskRequest(StartIODiagnosticsTaskRequestType body) { StartIODiagnosticsTask = body; } }
   public class StartIODiagnosticsTaskResponse { public ManagedObjectReference returnval; }
   public class StartIODiagnosticsTaskResponse1 { public StartIODiagnosticsTaskResponse StartIODiagnosticsTaskResponse; }
   public class StartIoInsightRequest { public StartIoInsightRequestType StartIoInsight; public StartIoInsightRequest() { } public StartIoInsightRequest(StartIoInsightRequestType body) { StartIoInsight = body; } }
   public class StartIoInsightResponse { public ManagedObjectReference returnval; }
   public class StartIoInsightResponse1 { public StartIoInsightResponse StartIoInsightResponse; }
   public class StopIoInsightRequest { public StopIoInsightRequestType StopIoInsight; public StopIoInsightRequest() { } public StopIoInsightRequest(StopIoInsightRequestType body) { StopIoInsight = body; } }
   public class StopIoInsightResponse { public ManagedObjectReference returnval; }
   public class StopIoInsightResponse1 { public StopIoInsightResponse StopIoInsightResponse; }
   public class UnmountDiskMappingExRequest { public UnmountDiskMappingExRequestType UnmountDiskMappingEx; public UnmountDiskMappingExRequest() { } public UnmountDiskMappingExRequest(UnmountDiskMappingExRequestType body) { UnmountDiskMappingEx = body; } }
   public class UnmountDiskMappingExResponse { public ManagedObjectReference returnval; }
   public class UnmountDiskMappingExResponse1 { public UnmountDiskMappingExResponse UnmountDiskMappingExResponse; }
   public class UpdateClusterPowerStatusRequest { public UpdateClusterPowerStatusRequestType UpdateClusterPowerStatus; public UpdateClusterPowerStatusRequest() { } public UpdateClusterPowerStatusRequest(UpdateClusterPowerStatusRequestType body) { UpdateClusterPowerStatus = body; } }
   public class UpdateClusterPowerStatusResponse { public bool returnval; }
   public class UpdateClusterPowerStatusResponse1 { public UpdateClusterPowerStatusResponse UpdateClusterPowerStatusResponse; }
   public class VSANIsWitnessVirtualApplianceRequest { public VSANIsWitnessVirtualApplianceRequestType VSANIsWitnessVirtualAppliance; public VSANIsWitnessVirtualApplianceRequest() { } public VSANIsWitnessVirtualApplianceRequest(VSANIsWitnessVirtualApplianceRequestType body) { VSANIsWitnessVirtualAppliance = body; } }
   public class VSANIsWitnessVirtualApplianceResponse { public VsanHostVirtualApplianceInfo[] VSANIsWitnessVirtualApplianceResponse1; }
   public class VSANVcAddWitnessHostRequest { public VSANVcAddWitnessHostRequestType VSANVcAddWitnessHost; public VSANVcAddWitnessHostRequest() { } public VSANVcAddWitnessHostRequest(VSANVcAddWitnessHostRequestType body) { VSANVcAddWitnessHost = body; } }
   public class VSANVcAddWitnessHostResponse { public ManagedObjectReference returnval; }
   public class VSANVcAddWitnessHostResponse1 { public VSANVcAddWitnessHostResponse VSANVcAddWitnessHostResponse; }
   public class VSANVcConvertToStretchedClusterRequest { public VSANVcConvertToStretchedClusterRequestType VSANVcConvertToStretchedCluster; public VSANVcConvertToStretchedClusterRequest() { } public VSANVcConvertToStretchedClusterRequest(VSANVcConvertToStretchedClusterRequestType body) { VSANVcConvertToStretchedCluster = body; } }
   public class VSANVcConvertToStretchedClusterResponse { public ManagedObjectReference returnval; }
   public class VSANVcConvertToStretchedClusterResponse1 { public VSANVcConvertToStretchedClusterResponse VSANVcConvertToStretchedClusterResponse; }
   public class VSANVcGetPreferredFaultDomainRequest { public VSANVcGetPreferredFaultDomainRequestType VSANVcGetPreferredFaultDomain; public VSANVcGetPreferredFaultDomainRequest() { } public VSANVcGetPreferredFaultDomainRequest(VSANVcGetPreferredFaultDomainRequestType body) { VSANVcGetPreferredFaultDomain = body; } }
   public class VSANVcGetPreferredFaultDomainResponse { public VimClusterVSANPreferredFaultDomainInfo returnval; }
   public class VSANVcGetPreferredFaultDomainResponse1 { public VSANVcGetPreferredFaultDomainResponse VSANVcGetPreferredFaultDomainResponse; }
   public class VSANVcGetWitnessHostsRequest { public VSANVcGetWitnessHostsRequestType VSANVcGetWitnessHosts; public VSANVcGetWitnessHostsRequest() { } public VSANVcGetWitnessHostsRequest(VSANVcGetWitnessHostsRequestType body) { VSANVcGetWitnessHosts = body; } }
   public class VSANVcGetWitnessHostsResponse { public VimClusterVSANWitnessHostInfo[] VSANVcGetWitnessHostsResponse1; }
   public class VSANVcIsWitnessHostRequest { public VSANVcIsWitnessHostRequestType VSANVcIsWitnessHost; public VSANVcIsWitnessHostRequest() { } public VSANVcIsWitnessHostRequest(VSANVcIsWitnessHostRequestType body) { VSANVcIsWitnessHost = body; } }
   public class VSANVcIsWitnessHostResponse { public bool returnval; }
   public class VSANVcIsWitnessHostResponse1 { public VSANVcIsWitnessHostResponse VSANVcIsWitnessHostResponse; }
   public class VSANVcRemoveWitnessHostRequest { public VSANVcRemoveWitnessHostRequestType VSANVcRemoveWitnessHost; public VSANVcRemoveWitnessHostRequest() { } public VSANVcRemoveWitnessHostRequest(VSANVcRemoveWitnessHostRequestType body) { VSANVcRemoveWitnessHost = body; } }
   public class VSANVcRemoveWitnessHostResponse { public ManagedObjectReference returnval; }
   public class VSANVcRemoveWitnessHostResponse1 { public VSANVcRemoveWitnessHostResponse VSANVcRemoveWitnessHostResponse; }
   public class VSANVcRetrieveStretchedClusterVcCapabilityRequest { public VSANVcRetrieveStretchedClusterVcCapabilityRequestType VSANVcRetrieveStretchedClusterVcCapability; public VSANVcRetrieveStretchedClusterVcCapabilityRequest() { } public VSANVcRetrieveStretchedClusterVcCapabilityRequest(VSANVcRetrieveStretchedClusterVcCapabilityRequestType body) { VSANVcRetrieveStretchedClusterVcCapability = body; } }
   public class VSANVcRetrieveStretchedClusterVcCapabilityResponse { public VimClusterVSANStretchedClusterCapability[] VSANVcRetrieveStretchedClusterVcCapabilityResponse1; }
   public class VSANVcSetPreferredFaultDomainRequest { public VSANVcSetPreferredFaultDomainRequestType VSANVcSetPreferredFaultDomain; public VSANVcSetPreferredFaultDomainRequest() { } public VSANVcSetPreferredFaultDomainRequest(VSANVcSetPreferredFaultDomainRequestType body) { VSANVcSetPreferredFaultDomain = body; } }
   public class VSANVcSetPreferredFaultDomainResponse { public ManagedObjectReference returnval; }
   public class VSANVcSetPreferredFaultDomainResponse1 { public VSANVcSetPreferredFaultDomainResponse VSANVcSetPreferredFaultDomainResponse; }
   public class VosQueryVsanObjectInformationRequest { public VosQueryVsanObjectInformationRequestType VosQueryVsanObjectInformation; public VosQueryVsanObjectInformationRequest() { } public VosQueryVsanObjectInformationRequest(VosQueryVsanObjectInformationRequestType body) { VosQueryVsanObjectInformation = body; } }
   public class VosQueryVsanObjectInformationResponse { public VsanObjectInformation[] VosQueryVsanObjectInformationResponse1; }
   public class VosSetVsanObjectPolicyRequest { public VosSetVsanObjectPolicyRequestType VosSetVsanObjectPolicy; public VosSetVsanObjectPolicyRequest() { } public VosSetVsanObjectPolicyRequest(VosSetVsanObjectPolicyRequestType body) { VosSetVsanObjectPolicy = body; } }
   public class VosSetVsanObjectPolicyResponse { public bool returnval; }
   public class VosSetVsanObjectPolicyResponse1 { public VosSetVsanObjectPolicyResponse VosSetVsanObjectPolicyResponse; }
   public class VsanAddStoragePoolDiskRequest { public VsanAddStoragePoolDiskRequestType VsanAddStoragePoolDisk; public VsanAddStoragePoolDiskRequest() { } public VsanAddStoragePoolDiskRequest(VsanAddStoragePoolDiskRequestType body) { VsanAddStoragePoolDisk = body; } }
   public class VsanAddStoragePoolDiskResponse { public ManagedObjectReference returnval; }
   public class VsanAddStoragePoolDiskResponse1 { public VsanAddStoragePoolDiskResponse VsanAddStoragePoolDiskResponse; }
   public class VsanAttachVsanSupportBundleToSrRequest { public VsanAttachVsanSupportBundleToSrRequestType VsanAttachVsanSupportBundleToSr; public VsanAttachVsanSupportBundleToSrRequest() { } public VsanAttachVsanSupportBundleToSrRequest(VsanAttachVsanSupportBundleToSrRequestType body) { VsanAttachVsanSupportBundleToSr = body; } }
   public class VsanAttachVsanSupportBundleToSrResponse { public ManagedObjectReference returnval; }
   public class VsanAttachVsanSupportBundleToSrResponse1 { public VsanAttachVsanSupportBundleToSrResponse VsanAttachVsanSupportBundleToSrResponse; }
   public class VsanCheckClusterClomdLivenessRequest { public VsanCheckClusterClomdLivenessRequestType VsanCheckClusterClomdLiveness; public VsanCheckClusterClomdLivenessRequest() { } public VsanCheckClusterClomdLivenessRequest(VsanCheckClusterClomdLivenessRequestType body) { VsanCheckClusterClomdLiveness = body; } }
   public class VsanCheckClusterClomdLivenessResponse { public VsanClusterClomdLivenessResult returnval; }
   public class VsanCheckClusterClomdLivenessResponse1 { public VsanCheckClusterClomdLivenessResponse VsanCheckClusterClomdLivenessResponse; }
   public class VsanClusterAddSkickyObjectsRequest { public VsanClusterAddSkickyObjectsRequestType VsanClusterAddSkickyObjects; public VsanClusterAddSkickyObjectsRequest() { } public VsanClusterAddSkickyObjectsRequest(VsanClusterAddSkickyObjectsRequestType body) { VsanClusterAddSkickyObjects = body; } }
   public class VsanClusterAddSkickyObjectsResponse { }
   public class VsanClusterCreateFsDomainRequest { public VsanClusterCreateFsDomainRequestType VsanClusterCreateFsDomain; public VsanClusterCreateFsDomainRequest() { } public VsanClusterCreateFsDomainRequest(VsanClusterCreateFsDomainRequestType body) { VsanClusterCreateFsDomain = body; } }
   public class VsanClusterCreateFsDomainResponse { public ManagedObjectReference returnval; }
   public class VsanClusterCreateFsDomainResponse1 { public VsanClusterCreateFsDomainResponse VsanClusterCreateFsDomainResponse; }
   public class VsanClusterCreateShareSnapshotRequest { public VsanClusterCreateShareSnapshotRequestType VsanClusterCreateShareSnapshot; public VsanClusterCreateShareSnapshotRequest() { } public VsanClusterCreateShareSnapshotRequest(VsanClusterCreateShareSnapshotRequestType body) { VsanClusterCreateShareSnapshot = body; } }
   public class VsanClusterCreateShareSnapshotResponse { public ManagedObjectReference returnval; }
   public class VsanClusterCreateShareSnapshotResponse1 { public VsanClusterCreateShareSnapshotResponse VsanClusterCreateShareSnapshotResponse; }
   public class VsanClusterFAQueryFileAnalyticsSnapshotsRequest { public VsanClusterFAQueryFileAnalyticsSnapshotsRequestType VsanClusterFAQueryFileAnalyticsSnapshots; public VsanClusterFAQueryFileAnalyticsSnapshotsRequest() { } public VsanClusterFAQueryFileAnalyticsSnapshotsRequest(VsanClusterFAQueryFileAnalyticsSnapshotsRequestType body) { VsanClusterFAQueryFileAnalyticsSnapshots = body; } }
   public class VsanClusterFAQueryFileAnalyticsSnapshotsResponse { public VsanFileShareSnapshotQueryResult returnval; }
   public class VsanClusterFAQueryFileAnalyticsSnapshotsResponse1 { public VsanClusterFAQueryFileAnalyticsSnapshotsResponse VsanClusterFAQueryFileAnalyticsSnapshotsResponse; }
   public class VsanClusterGetClaimedCapacityRequest { public VsanClusterGetClaimedCapacityRequestType VsanClusterGetClaimedCapacity; public VsanClusterGetClaimedCapacityRequest() { } public VsanClusterGetClaimedCapacityRequest(VsanClusterGetClaimedCapacityRequestType body) { VsanClusterGetClaimedCapacity = body; } }
   public class VsanClusterGetClaimedCapacityResponse { public long returnval; }
   public class VsanClusterGetClaimedCapacityResponse1 { public VsanClusterGetClaimedCapacityResponse VsanClusterGetClaimedCapacityResponse; }
   public class VsanClusterGetConfigRequest { public VsanClusterGetConfigRequestType VsanClusterGetConfig; public VsanClusterGetConfigRequest() { } public VsanClusterGetConfigRequest(VsanClusterGetConfigRequestType body) { VsanClusterGetConfig = body; } }
   public class VsanClusterGetConfigResponse { public VsanConfigInfoEx returnval; }
   public class VsanClusterGetConfigResponse1 { public VsanClusterGetConfigResponse VsanClusterGetConfigResponse; }
   public class VsanClusterGetHclInfoRequest { public VsanClusterGetHclInfoRequestType VsanClusterGetHclInfo; public VsanClusterGetHclInfoRequest() { } public VsanClusterGetHclInfoRequest(VsanClusterGetHclInfoRequestType body) { VsanClusterGetHclInfo = body; } }
   public class VsanClusterGetHclInfoResponse { public VsanClusterHclInfo returnval; }
   public class VsanClusterGetHclInfoResponse1 { public VsanClusterGetHclInfoResponse VsanClusterGetHclInfoResponse; }
   public class VsanClusterGetRuntimeStatsRequest { public VsanClusterGetRuntimeStatsRequestType VsanClusterGetRuntimeStats; public VsanClusterGetRuntimeStatsRequest() { } public VsanClusterGetRuntimeStatsRequest(VsanClusterGetRuntimeStatsRequestType body) { VsanClusterGetRuntimeStats = body; } }
   public class VsanClusterGetRuntimeStatsResponse { public VsanRuntimeStatsHostMap[] VsanClusterGetRuntimeStatsResponse1; }
   public class VsanClusterQueryFileServiceHealthSummaryRequest { public VsanClusterQueryFileServiceHealthSummaryRequestType VsanClusterQueryFileServiceHealthSummary; public VsanClusterQueryFileServiceHealthSummaryRequest() { } public VsanClusterQueryFileServiceHealthSummaryRequest(VsanClusterQueryFileServiceHealthSummaryRequestType body) { VsanClusterQueryFileServiceHealthSummary = body; } }
   public class VsanClusterQueryFileServiceHealthSummaryResponse { public VsanClusterFileServiceHealthSummary returnval; }
   public class VsanClusterQueryFileServiceHealthSummaryResponse1 { public VsanClusterQueryFileServiceHealthSummaryResponse VsanClusterQueryFileServiceHealthSummaryResponse; }
   public class VsanClusterQueryFileSharesRequest { public VsanClusterQueryFileSharesRequestType VsanClusterQueryFileShares; public VsanClusterQueryFileSharesRequest() { } public VsanClusterQueryFileSharesRequest(VsanClusterQueryFileSharesRequestType body) { VsanClusterQueryFileShares = body; } }
   public class VsanClusterQueryFileSharesResponse { public FileShareQueryResult returnval; }
   public class VsanClusterQueryFileSharesResponse1 { public VsanClusterQueryFileSharesResponse VsanClusterQueryFileSharesResponse; }
   public class VsanClusterQueryFsDomainsRequest { public VsanClusterQueryFsDomainsRequestType VsanClusterQueryFsDomains; public VsanClusterQueryFsDomainsRequest() { } public VsanClusterQueryFsDomainsRequest(VsanClusterQueryFsDomainsRequestType body) { VsanClusterQueryFsDomains = body; } }
   public class VsanClusterQueryFsDomainsResponse { public VsanFileServiceDomain[] VsanClusterQueryFsDomainsResponse1; }
   public class VsanClusterQueryLocalSkickyObjectsRequest { public VsanClusterQueryLocalSkickyObjectsRequestType VsanClusterQueryLocalSkickyObjects; public VsanClusterQueryLocalSkickyObjectsRequest() { } public VsanClusterQueryLocalSkickyObjectsRequest(VsanClusterQueryLocalSkickyObjectsRequestType body) { VsanClusterQueryLocalSkickyObjects = body; } }
   public class VsanClusterQueryLocalSkickyObjectsResponse { public System.String[] VsanClusterQueryLocalSkickyObjectsResponse1; }
   public class VsanClusterQueryShareSnapshotsRequest { public VsanClusterQueryShareSnapshotsRequestType VsanClusterQueryShareSnapshots; public VsanClusterQueryShareSnapshotsRequest() { } public VsanClusterQueryShareSnapshotsRequest(VsanClusterQueryShareSnapshotsRequestType body) { VsanClusterQueryShareSnapshots = body; } }
   public class VsanClusterQueryShareSnapshotsResponse { public VsanFileShareSnapshotQueryResult returnval; }
   public class VsanClusterQueryShareSnapshotsResponse1 { public VsanClusterQueryShareSnapshotsResponse VsanClusterQueryShareSnapshotsResponse; }
   public class VsanClusterQueryVsanSkyHealthRequest { public VsanClusterQueryVsanSkyHealthRequestType VsanClusterQueryVsanSkyHealth; public VsanClusterQueryVsanSkyHealthRequest() { } public VsanClusterQueryVsanSkyHealthRequest(VsanClusterQueryVsanSkyHealthRequestType body) { VsanClusterQueryVsanSkyHealth = body; } }
   public class VsanClusterQueryVsanSkyHealthResponse { public VsanSkyClusterHealthSummary returnval; }
   public class VsanClusterQueryVsanSkyHealthResponse1 { public VsanClusterQueryVsanSkyHealthResponse VsanClusterQueryVsanSkyHealthResponse; }
   public class VsanClusterReconfigRequest { public VsanClusterReconfigRequestType VsanClusterReconfig; public VsanClusterReconfigRequest() { } public VsanClusterReconfigRequest(VsanClusterReconfigRequestType body) { VsanClusterReconfig = body; } }
   public class VsanClusterReconfigResponse { public ManagedObjectReference returnval; }
   public class VsanClusterReconfigResponse1 { public VsanClusterReconfigResponse VsanClusterReconfigResponse; }
   public class VsanClusterReconfigureFsDomainRequest { public VsanClusterReconfigureFsDomainRequestType VsanClusterReconfigureFsDomain; public VsanClusterReconfigureFsDomainRequest() { } public VsanClusterReconfigureFsDomainRequest(VsanClusterReconfigureFsDomainRequestType body) { VsanClusterReconfigureFsDomain = body; } }
   public class VsanClusterReconfigureFsDomainResponse { public ManagedObjectReference returnval; }
   public class VsanClusterReconfigureFsDomainResponse1 { public VsanClusterReconfigureFsDomainResponse VsanClusterReconfigureFsDomainResponse; }
   public class VsanClusterRemoveFsDomainRequest { public VsanClusterRemoveFsDomainRequestType VsanClusterRemoveFsDomain; public VsanClusterRemoveFsDomainRequest() { } public VsanClusterRemoveFsDomainRequest(VsanClusterRemoveFsDomainRequestType body) { VsanClusterRemoveFsDomain = body; } }
   public class VsanClusterRemoveFsDomainResponse { public ManagedObjectReference returnval; }
   public class VsanClusterRemoveFsDomainResponse1 { public VsanClusterRemoveFsDomainResponse VsanClusterRemoveFsDomainResponse; }
   public class VsanClusterRemoveShareRequest { public VsanClusterRemoveShareRequestType VsanClusterRemoveShare; public VsanClusterRemoveShareRequest() { } public VsanClusterRemoveShareRequest(VsanClusterRemoveShareRequestType body) { VsanClusterRemoveShare = body; } }
   public class VsanClusterRemoveShareResponse { public ManagedObjectReference returnval; }
   public class VsanClusterRemoveShareResponse1 { public VsanClusterRemoveShareResponse VsanClusterRemoveShareResponse; }
   public class VsanClusterRemoveShareSnapshotRequest { public VsanClusterRemoveShareSnapshotRequestType VsanClusterRemoveShareSnapshot; public VsanClusterRemoveShareSnapshotRequest() { } public VsanClusterRemoveShareSnapshotRequest(VsanClusterRemoveShareSnapshotRequestType body) { VsanClusterRemoveShareSnapshot = body; } }
   public class VsanClusterRemoveShareSnapshotResponse { public ManagedObjectReference returnval; }
   public class VsanClusterRemoveShareSnapshotResponse1 { public VsanClusterRemoveShareSnapshotResponse VsanClusterRemoveShareSnapshotResponse; }
   public class VsanClusterRemoveSkickyObjectsRequest { public VsanClusterRemoveSkickyObjectsRequestType VsanClusterRemoveSkickyObjects; public VsanClusterRemoveSkickyObjectsRequest() { } public VsanClusterRemoveSkickyObjectsRequest(VsanClusterRemoveSkickyObjectsRequestType body) { VsanClusterRemoveSkickyObjects = body; } }
   public class VsanClusterRemoveSkickyObjectsResponse { }
   public class VsanCompleteMigrateVmsToVdsRequest { public VsanCompleteMigrateVmsToVdsRequestType VsanCompleteMigrateVmsToVds; public VsanCompleteMigrateVmsToVdsRequest() { } public VsanCompleteMigrateVmsToVdsRequest(VsanCompleteMigrateVmsToVdsRequestType body) { VsanCompleteMigrateVmsToVds = body; } }
   public class VsanCompleteMigrateVmsToVdsResponse { }
   public class VsanConfigureVcgNotificationServiceRequest { public VsanConfigureVcgNotificationServiceRequestType VsanConfigureVcgNotificationService; public VsanConfigureVcgNotificationServiceRequest() { } public VsanConfigureVcgNotificationServiceRequest(VsanConfigureVcgNotificationServiceRequestType body) { VsanConfigureVcgNotificationService = body; } }
   public class VsanConfigureVcgNotificationServiceResponse { public ManagedObjectReference returnval; }
   public class VsanConfigureVcgNotificationServiceResponse1 { public VsanConfigureVcgNotificationServiceResponse VsanConfigureVcgNotificationServiceResponse; }
   public class VsanCreateDatastoreSourceRequest { public VsanCreateDatastoreSourceRequestType VsanCreateDatastoreSource; public VsanCreateDatastoreSourceRequest() { } public VsanCreateDatastoreSourceRequest(VsanCreateDatastoreSourceRequestType body) { VsanCreateDatastoreSource = body; } }
   public class VsanCreateDatastoreSourceResponse { public ManagedObjectReference returnval; }
   public class VsanCreateDatastoreSourceResponseType { public VsanCreateDatastoreSourceResponse VsanCreateDatastoreSourceResponse; }
   public class VsanCreateFileShareRequest { public VsanCreateFileShareRequestType VsanCreateFileShare; public VsanCreateFileShareRequest() { } public VsanCreateFileShareRequest(VsanCreateFileShareRequestType body) { VsanCreateFileShare = body; } }
   public class VsanCreateFileShareResponse { public ManagedObjectReference returnval; }
   public class VsanCreateFileShareResponse1 { public VsanCreateFileShareResponse VsanCreateFileShareResponse; }
   public class VsanDeleteObjects_TaskRequest { public VsanDeleteObjectsRequestType VsanDeleteObjects_Task; public VsanDeleteObjects_TaskRequest() { } public VsanDeleteObjects_TaskRequest(VsanDeleteObjectsRequestType body) { VsanDeleteObjects_Task = body; } }
   public class VsanDeleteObjects_TaskResponse { public ManagedObjectReference returnval; }
   public class VsanDeleteObjects_TaskResponse1 { public VsanDeleteObjects_TaskResponse VsanDeleteObjects_TaskResponse; }
   public class VsanDeleteStoragePoolDiskRequest { public VsanDeleteStoragePoolDiskRequestType VsanDeleteStoragePoolDisk; public VsanDeleteStoragePoolDiskRequest() { } public VsanDeleteStoragePoolDiskRequest(VsanDeleteStoragePoolDiskRequestType body) { VsanDeleteStoragePoolDisk = body; } }
   public class VsanDeleteStoragePoolDiskResponse { public ManagedObjectReference returnval; }
   public class VsanDeleteStoragePoolDiskResponse1 { public VsanDeleteStoragePoolDiskResponse VsanDeleteStoragePoolDiskResponse; }
   public class VsanDestroyDatastoreSourceRequest { public VsanDestroyDatastoreSourceRequestType VsanDestroyDatastoreSource; public VsanDestroyDatastoreSourceRequest() { } public VsanDestroyDatastoreSourceRequest(VsanDestroyDatastoreSourceRequestType body) { VsanDestroyDatastoreSource = body; } }
   public class VsanDestroyDatastoreSourceResponse { public ManagedObjectReference returnval; }
   public class VsanDestroyDatastoreSourceResponseType { public VsanDestroyDatastoreSourceResponse VsanDestroyDatastoreSourceResponse; }
   public class VsanDownloadAndInstallVendorTool_TaskRequest { public VsanDownloadAndInstallVendorToolRequestType VsanDownloadAndInstallVendorTool_Task; public VsanDownloadAndInstallVendorTool_TaskRequest() { } public VsanDownloadAndInstallVendorTool_TaskRequest(VsanDownloadAndInstallVendorToolRequestType body) { VsanDownloadAndInstallVendorTool_Task = body; } }
   public class VsanDownloadAndInstallVendorTool_TaskResponse { public ManagedObjectReference returnval; }
   public class VsanDownloadAndInstallVendorTool_TaskResponse1 { public VsanDownloadAndInstallVendorTool_TaskResponse VsanDownloadAndInstallVendorTool_TaskResponse; }
   public class VsanDownloadFileServiceOvfRequest { public VsanDownloadFileServiceOvfRequestType VsanDownloadFileServiceOvf; public VsanDownloadFileServiceOvfRequest() { } public VsanDownloadFileServiceOvfRequest(VsanDownloadFileServiceOvfRequestType body) { VsanDownloadFileServiceOvf = body; } }
   public class VsanDownloadFileServiceOvfResponse { public ManagedObjectReference returnval; }
   public class VsanDownloadFileServiceOvfResponse1 { public VsanDownloadFileServiceOvfResponse VsanDownloadFileServiceOvfResponse; }
   public class VsanDownloadHclFile_TaskRequest { public VsanDownloadHclFileRequestType VsanDownloadHclFile_Task; public VsanDownloadHclFile_TaskRequest() { } public VsanDownloadHclFile_TaskRequest(VsanDownloadHclFileRequestType body) { VsanDownloadHclFile_Task = body; } }
   public class VsanDownloadHclFile_TaskResponse { public ManagedObjectReference returnval; }
   public class VsanDownloadHclFile_TaskResponse1 { public VsanDownloadHclFile_TaskResponse VsanDownloadHclFile_TaskResponse; }
   public class VsanEncryptedClusterRekey_TaskRequest { public VsanEncryptedClusterRekeyRequestType VsanEncryptedClusterRekey_Task; public VsanEncryptedClusterRekey_TaskRequest() { } public VsanEncryptedClusterRekey_TaskRequest(VsanEncryptedClusterRekeyRequestType body) { VsanEncryptedClusterRekey_Task = body; } }
   public class VsanEncryptedClusterRekey_TaskResponse { public ManagedObjectReference returnval; }
   public class VsanEncryptedClusterRekey_TaskResponse1 { public VsanEncryptedClusterRekey_TaskResponse VsanEncryptedClusterRekey_TaskResponse; }
   public class VsanEnterSiteMaintenanceModeRequest { public VsanEnterSiteMaintenanceModeRequestType VsanEnterSiteMaintenanceMode; public VsanEnterSiteMaintenanceModeRequest() { } public VsanEnterSiteMaintenanceModeRequest(VsanEnterSiteMaintenanceModeRequestType body) { VsanEnterSiteMaintenanceMode = body; } }
   public class VsanEnterSiteMaintenanceModeResponse { public ManagedObjectReference returnval; }
   public class VsanEnterSiteMaintenanceModeResponse1 { public VsanEnterSiteMaintenanceModeResponse VsanEnterSiteMaintenanceModeResponse; }
   public class VsanExitSiteMaintenanceModeRequest { public VsanExitSiteMaintenanceModeRequestType VsanExitSiteMaintenanceMode; public VsanExitSiteMaintenanceModeRequest() { } public VsanExitSiteMaintenanceModeRequest(VsanExitSiteMaintenanceModeRequestType body) { VsanExitSiteMaintenanceMode = body; } }
   public class VsanExitSiteMaintenanceModeResponse { public ManagedObjectReference returnval; }
   public class VsanExitSiteMaintenanceModeResponse1 { public VsanExitSiteMaintenanceModeResponse VsanExitSiteMaintenanceModeResponse; }
   public class VsanFindOvfDownloadUrlRequest { public VsanFindOvfDownloadUrlRequestType VsanFindOvfDownloadUrl; public VsanFindOvfDownloadUrlRequest() { } public VsanFindOvfDownloadUrlRequest(VsanFindOvfDownloadUrlRequestType body) { VsanFindOvfDownloadUrl = body; } }
   public class VsanFindOvfDownloadUrlResponse { public string returnval; }
   public class VsanFindOvfDownloadUrlResponse1 { public VsanFindOvfDownloadUrlResponse VsanFindOvfDownloadUrlResponse; }
   public class VsanFlashScsiControllerFirmware_TaskRequest { public VsanFlashScsiControllerFirmwareRequestType VsanFlashScsiControllerFirmware_Task; public VsanFlashScsiControllerFirmware_TaskRequest() { } public VsanFlashScsiControllerFirmware_TaskRequest(VsanFlashScsiControllerFirmwareRequestType body) { VsanFlashScsiControllerFirmware_Task = body; } }
   public class VsanFlashScsiControllerFirmware_TaskResponse { public ManagedObjectReference returnval; }
   public class VsanFlashScsiControllerFirmware_TaskResponse1 { public VsanFlashScsiControllerFirmware_TaskResponse VsanFlashScsiControllerFirmware_TaskResponse; }
   public class VsanGetAboutInfoExRequest { public VsanGetAboutInfoExRequestType VsanGetAboutInfoEx; public VsanGetAboutInfoExRequest() { } public VsanGetAboutInfoExRequest(VsanGetAboutInfoExRequestType body) { VsanGetAboutInfoEx = body; } }
   public class VsanGetAboutInfoExResponse { public VsanHostAboutInfoEx returnval; }
   public class VsanGetAboutInfoExResponse1 { public VsanGetAboutInfoExResponse VsanGetAboutInfoExResponse; }
   public class VsanGetCapabilitiesRequest { public VsanGetCapabilitiesRequestType VsanGetCapabilities; public VsanGetCapabilitiesRequest() { } public VsanGetCapabilitiesRequest(VsanGetCapabilitiesRequestType body) { VsanGetCapabilities = body; } }
   public class VsanGetCapabilitiesResponse { public VsanCapability[] VsanGetCapabilitiesResponse1; }
   public class VsanGetClusterRAIDInfoRequest { public VsanGetClusterRAIDInfoRequestType VsanGetClusterRAIDInfo; public VsanGetClusterRAIDInfoRequest() { } public VsanGetClusterRAIDInfoRequest(VsanGetClusterRAIDInfoRequestType body) { VsanGetClusterRAIDInfo = body; } }
   public class VsanGetClusterRAIDInfoResponse { public VsanAutoRAIDInfo returnval; }
   public class VsanGetClusterRAIDInfoResponse1 { public VsanGetClusterRAIDInfoResponse VsanGetClusterRAIDInfoResponse; }
   public class VsanGetConfigurationLimitsRequest { public VsanGetConfigurationLimitsRequestType VsanGetConfigurationLimits; public VsanGetConfigurationLimitsRequest() { } public VsanGetConfigurationLimitsRequest(VsanGetConfigurationLimitsRequestType body) { VsanGetConfigurationLimits = body; } }
   public class VsanGetConfigurationLimitsResponse { public KeyAnyValue[] VsanGetConfigurationLimitsResponse1; }
   public class VsanGetDiskHclConstraintsRequest { public VsanGetDiskHclConstraintsRequestType VsanGetDiskHclConstraints; public VsanGetDiskHclConstraintsRequest() { } public VsanGetDiskHclConstraintsRequest(VsanGetDiskHclConstraintsRequestType body) { VsanGetDiskHclConstraints = body; } }
   public class VsanGetDiskHclConstraintsResponse { public VsanHclDiskConstraint[] VsanGetDiskHclConstraintsResponse1; }
   public class VsanGetDpClusterSilentChecksRequest { public VsanGetDpClusterSilentChecksRequestType VsanGetDpClusterSilentChecks; public VsanGetDpClusterSilentChecksRequest() { } public VsanGetDpClusterSilentChecksRequest(VsanGetDpClusterSilentChecksRequestType body) { VsanGetDpClusterSilentChecks = body; } }
   public class VsanGetDpClusterSilentChecksResponse { public string[] VsanGetDpClusterSilentChecksResponse1; }
   public class VsanGetHclConstraintsRequest { public VsanGetHclConstraintsRequestType VsanGetHclConstraints; public VsanGetHclConstraintsRequest() { } public VsanGetHclConstraintsRequest(VsanGetHclConstraintsRequestType body) { VsanGetHclConstraints = body; } }
   public class VsanGetHclConstraintsResponse { public VsanHclReleaseConstraint returnval; }
   public class VsanGetHclConstraintsResponse1 { public VsanGetHclConstraintsResponse VsanGetHclConstraintsResponse; }
   public class VsanGetHclInfoRequest { public VsanGetHclInfoRequestType VsanGetHclInfo; public VsanGetHclInfoRequest() { } public VsanGetHclInfoRequest(VsanGetHclInfoRequestType body) { VsanGetHclInfo = body; } }
   public class VsanGetHclInfoResponse { public VsanHostHclInfo returnval; }
   public class VsanGetHclInfoResponse1 { public VsanGetHclInfoResponse VsanGetHclInfoResponse; }
   public class VsanGetHclInfoForEligibleDisksRequest { public VsanGetHclInfoForEligibleDisksRequestType VsanGetHclInfoForEligibleDisks; public VsanGetHclInfoForEligibleDisksRequest() { } public VsanGetHclInfoForEligibleDisksRequest(VsanGetHclInfoForEligibleDisksRequestType body) { VsanGetHclInfoForEligibleDisks = body; } }
   public class VsanGetHclInfoForEligibleDisksResponse { public VsanClusterHclInfo returnval; }
   public class VsanGetHclInfoForEligibleDisksResponse1 { public VsanGetHclInfoForEligibleDisksResponse VsanGetHclInfoForEligibleDisksResponse; }
   public class VsanGetNetworkDiagnosticsHealthInfoRequest { public VsanGetNetworkDiagnosticsHealthInfoRequestType VsanGetNetworkDiagnosticsHealthInfo; public VsanGetNetworkDiagnosticsHealthInfoRequest() { } public VsanGetNetworkDiagnosticsHealthInfoRequest(VsanGetNetworkDiagnosticsHealthInfoRequestType body) { VsanGetNetworkDiagnosticsHealthInfo = body; } }
   public class VsanGetNetworkDiagnosticsHealthInfoResponse { public VsanNetworkDiagnosticsHealthInfo returnval; }
   public class VsanGetNetworkDiagnosticsHealthInfoResponse1 { public VsanGetNetworkDiagnosticsHealthInfoResponse VsanGetNetworkDiagnosticsHealthInfoResponse; }
   public class VsanGetPrecheckStatusForConversionRequest { public VsanGetPrecheckStatusForConversionRequestType VsanGetPrecheckStatusForConversion; public VsanGetPrecheckStatusForConversionRequest() { } public VsanGetPrecheckStatusForConversionRequest(VsanGetPrecheckStatusForConversionRequestType body) { VsanGetPrecheckStatusForConversion = body; } }
   public class VsanGetPrecheckStatusForConversionResponse { public VsanESAConversionPrecheckStatus returnval; }
   public class VsanGetPrecheckStatusForConversionResponse1 { public VsanGetPrecheckStatusForConversionResponse VsanGetPrecheckStatusForConversionResponse; }
   public class VsanGetProactiveRebalanceInfoRequest { public VsanGetProactiveRebalanceInfoRequestType VsanGetProactiveRebalanceInfo; public VsanGetProactiveRebalanceInfoRequest() { } public VsanGetProactiveRebalanceInfoRequest(VsanGetProactiveRebalanceInfoRequestType body) { VsanGetProactiveRebalanceInfo = body; } }
   public class VsanGetProactiveRebalanceInfoResponse { public VsanProactiveRebalanceInfoEx returnval; }
   public class VsanGetProactiveRebalanceInfoResponse1 { public VsanGetProactiveRebalanceInfoResponse VsanGetProactiveRebalanceInfoResponse; }
   public class VsanGetReleaseRecommendationRequest { public VsanGetReleaseRecommendationRequestType VsanGetReleaseRecommendation; public VsanGetReleaseRecommendationRequest() { } public VsanGetReleaseRecommendationRequest(VsanGetReleaseRecommendationRequestType body) { VsanGetReleaseRecommendation = body; } }
   public class VsanGetReleaseRecommendationResponse { public VsanHclReleaseConstraint[] VsanGetReleaseRecommendationResponse1; }
   public class VsanGetResourceCheckStatusRequest { public VsanGetResourceCheckStatusRequestType VsanGetResourceCheckStatus; public VsanGetResourceCheckStatusRequest() { } public VsanGetResourceCheckStatusRequest(VsanGetResourceCheckStatusRequestType body) { VsanGetResourceCheckStatus = body; } }
   public class VsanGetResourceCheckStatusResponse { public VsanResourceCheckStatus returnval; }
   public class VsanGetResourceCheckStatusResponseType { public VsanGetResourceCheckStatusResponse VsanGetResourceCheckStatusResponse; }
   public class VsanGetSiteMaintenancePrecheckStatusRequest { public VsanGetSiteMaintenancePrecheckStatusRequestType VsanGetSiteMaintenancePrecheckStatus; public VsanGetSiteMaintenancePrecheckStatusRequest() { } public VsanGetSiteMaintenancePrecheckStatusRequest(VsanGetSiteMaintenancePrecheckStatusRequestType body) { VsanGetSiteMaintenancePrecheckStatus = body; } }
   public class VsanGetSiteMaintenancePrecheckStatusResponse { public VsanSiteMaintenancePrecheckStatus returnval; }
   public class VsanGetSiteMaintenancePrecheckStatusResponse1 { public VsanGetSiteMaintenancePrecheckStatusResponse VsanGetSiteMaintenancePrecheckStatusResponse; }
   public class VsanGetThresholdsRequest { public VsanGetThresholdsRequestType VsanGetThresholds; public VsanGetThresholdsRequest() { } public VsanGetThresholdsRequest(VsanGetThresholdsRequestType body) { VsanGetThresholds = body; } }
   public class VsanGetThresholdsResponse { public VsanDiagnosticsThreshold[] VsanGetThresholdsResponse1; }
   public class VsanHealthGetVsanClusterSilentChecksRequest { public VsanHealthGetVsanClusterSilentChecksRequestType VsanHealthGetVsanClusterSilentChecks; public VsanHealthGetVsanClusterSilentChecksRequest() { } public VsanHealthGetVsanClusterSilentChecksRequest(VsanHealthGetVsanClusterSilentChecksRequestType body) { VsanHealthGetVsanClusterSilentChecks = body; } }
   public class VsanHealthGetVsanClusterSilentChecksResponse { public string[] VsanHealthGetVsanClusterSilentChecksResponse1; }
   public class VsanHealthIsRebalanceRunningRequest { public VsanHealthIsRebalanceRunningRequestType VsanHealthIsRebalanceRunning; public VsanHealthIsRebalanceRunningRequest() { } public VsanHealthIsRebalanceRunningRequest(VsanHealthIsRebalanceRunningRequestType body) { VsanHealthIsRebalanceRunning = body; } }
   public class VsanHealthIsRebalanceRunningResponse { public bool returnval; }
   public class VsanHealthIsRebalanceRunningResponse1 { public VsanHealthIsRebalanceRunningResponse VsanHealthIsRebalanceRunningResponse; }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalRequest { public VsanHealthQueryVsanClusterHealthCheckIntervalRequestType VsanHealthQueryVsanClusterHealthCheckInterval; public VsanHealthQueryVsanClusterHealthCheckIntervalRequest() { } public VsanHealthQueryVsanClusterHealthCheckIntervalRequest(VsanHealthQueryVsanClusterHealthCheckIntervalRequestType body) { VsanHealthQueryVsanClusterHealthCheckInterval = body; } }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalResponse { public int returnval; }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalResponse1 { public VsanHealthQueryVsanClusterHealthCheckIntervalResponse VsanHealthQueryVsanClusterHealthCheckIntervalResponse; }
   public class VsanHealthQueryVsanClusterHealthConfigRequest { public VsanHealthQueryVsanClusterHealthConfigRequestType VsanHealthQueryVsanClusterHealthConfig; public VsanHealthQueryVsanClusterHealthConfigRequest() { } public VsanHealthQueryVsanClusterHealthConfigRequest(VsanHealthQueryVsanClusterHealthConfigRequestType body) { VsanHealthQueryVsanClusterHealthConfig = body; } }
   public class VsanHealthQueryVsanClusterHealthConfigResponse { public VsanClusterHealthConfigs returnval; }
   public class VsanHealthQueryVsanClusterHealthConfigResponse1 { public VsanHealthQueryVsanClusterHealthConfigResponse VsanHealthQueryVsanClusterHealthConfigResponse; }
   public class VsanHealthQueryVsanProxyConfigRequest { public VsanHealthQueryVsanProxyConfigRequestType VsanHealthQueryVsanProxyConfig; public VsanHealthQueryVsanProxyConfigRequest() { } public VsanHealthQueryVsanProxyConfigRequest(VsanHealthQueryVsanProxyConfigRequestType body) { VsanHealthQueryVsanProxyConfig = body; } }
   public class VsanHealthQueryVsanProxyConfigResponse { public VsanClusterTelemetryProxyConfig returnval; }
   public class VsanHealthQueryVsanProxyConfigResponse1 { public VsanHealthQueryVsanProxyConfigResponse VsanHealthQueryVsanProxyConfigResponse; }
   public class VsanHealthRepairClusterObjectsImmediateRequest { public VsanHealthRepairClusterObjectsImmediateRequestType VsanHealthRepairClusterObjectsImmediate; public VsanHealthRepairClusterObjectsImmediateRequest() { } public VsanHealthRepairClusterObjectsImmediateRequest(VsanHealthRepairClusterObjectsImmediateRequestType body) { VsanHealthRepairClusterObjectsImmediate = body; } }
   public class VsanHealthRepairClusterObjectsImmediateResponse { public ManagedObjectReference returnval; }
   public class VsanHealthRepairClusterObjectsImmediateResponse1 { public VsanHealthRepairClusterObjectsImmediateResponse VsanHealthRepairClusterObjectsImmediateResponse; }
   public class VsanHealthSendVsanTelemetryRequest { public VsanHealthSendVsanTelemetryRequestType VsanHealthSendVsanTelemetry; public VsanHealthSendVsanTelemetryRequest() { } public VsanHealthSendVsanTelemetryRequest(VsanHealthSendVsanTelemetryRequestType body) { VsanHealthSendVsanTelemetry = body; } }
   public class VsanHealthSendVsanTelemetryResponse { }
   public class VsanHealthSetLogLevelRequest { public VsanHealthSetLogLevelRequestType VsanHealthSetLogLevel; public VsanHealthSetLogLevelRequest() { } public VsanHealthSetLogLevelRequest(VsanHealthSetLogLevelRequestType body) { VsanHealthSetLogLevel = body; } }
   public class VsanHealthSetLogLevelResponse { }
   public class VsanHealthSetVsanClusterHealthCheckIntervalRequest { public VsanHealthSetVsanClusterHealthCheckIntervalRequestType VsanHealthSetVsanClusterHealthCheckInterval; public VsanHealthSetVsanClusterHealthCheckIntervalRequest() { } public VsanHealthSetVsanClusterHealthCheckIntervalRequest(VsanHealthSetVsanClusterHealthCheckIntervalRequestType body) { VsanHealthSetVsanClusterHealthCheckInterval = body; } }
   public class VsanHealthSetVsanClusterHealthCheckIntervalResponse { }
   public class VsanHealthSetVsanClusterSilentChecksRequest { public VsanHealthSetVsanClusterSilentChecksRequestType VsanHealthSetVsanClusterSilentChecks; public VsanHealthSetVsanClusterSilentChecksRequest() { } public VsanHealthSetVsanClusterSilentChecksRequest(VsanHealthSetVsanClusterSilentChecksRequestType body) { VsanHealthSetVsanClusterSilentChecks = body; } }
   public class VsanHealthSetVsanClusterSilentChecksResponse { public bool returnval; }
   public class VsanHealthSetVsanClusterSilentChecksResponse1 { public VsanHealthSetVsanClusterSilentChecksResponse VsanHealthSetVsanClusterSilentChecksResponse; }
   public class VsanHealthSetVsanClusterTelemetryConfigRequest { public VsanHealthSetVsanClusterTelemetryConfigRequestType VsanHealthSetVsanClusterTelemetryConfig; public VsanHealthSetVsanClusterTelemetryConfigRequest() { } public VsanHealthSetVsanClusterTelemetryConfigRequest(VsanHealthSetVsanClusterTelemetryConfigRequestType body) { VsanHealthSetVsanClusterTelemetryConfig = body; } }
   public class VsanHealthSetVsanClusterTelemetryConfigResponse { }
   public class VsanHealthTestVsanClusterTelemetryProxyRequest { public VsanHealthTestVsanClusterTelemetryProxyRequestType VsanHealthTestVsanClusterTelemetryProxy; public VsanHealthTestVsanClusterTelemetryProxyRequest() { } public VsanHealthTestVsanClusterTelemetryProxyRequest(VsanHealthTestVsanClusterTelemetryProxyRequestType body) { VsanHealthTestVsanClusterTelemetryProxy = body; } }
   public class VsanHealthTestVsanClusterTelemetryProxyResponse { public bool returnval; }
   public class VsanHealthTestVsanClusterTelemetryProxyResponse1 { public VsanHealthTestVsanClusterTelemetryProxyResponse VsanHealthTestVsanClusterTelemetryProxyResponse; }
   public class VsanHealthUpdateDefaultDSPolicyRecommendationRequest { public VsanHealthUpdateDefaultDSPolicyRecommendationRequestType VsanHealthUpdateDefaultDSPolicyRecommendation; public VsanHealthUpdateDefaultDSPolicyRecommendationRequest() { } public VsanHealthUpdateDefaultDSPolicyRecommendationRequest(VsanHealthUpdateDefaultDSPolicyRecommendationRequestType body) { VsanHealthUpdateDefaultDSPolicyRecommendation = body; } }
   public class VsanHealthUpdateDefaultDSPolicyRecommendationResponse { public ManagedObjectReference returnval; }
   public class VsanHealthUpdateDefaultDSPolicyRecommendationResponse1 { public VsanHealthUpdateDefaultDSPolicyRecommendationResponse VsanHealthUpdateDefaultDSPolicyRecommendationResponse; }
   public class VsanHostAbortWipeDiskRequest { public VsanHostAbortWipeDiskRequestType VsanHostAbortWipeDisk; public VsanHostAbortWipeDiskRequest() { } public VsanHostAbortWipeDiskRequest(VsanHostAbortWipeDiskRequestType body) { VsanHostAbortWipeDisk = body; } }
   public class VsanHostAbortWipeDiskResponse { public VsanHostAbortWipeDiskStatus[] VsanHostAbortWipeDiskResponse1; }
   public class VsanHostCancelResourceCheckRequest { public VsanHostCancelResourceCheckRequestType VsanHostCancelResourceCheck; public VsanHostCancelResourceCheckRequest() { } public VsanHostCancelResourceCheckRequest(VsanHostCancelResourceCheckRequestType body) { VsanHostCancelResourceCheck = body; } }
   public class VsanHostCancelResourceCheckResponse { public bool returnval; }
   public class VsanHostCancelResourceCheckResponseType { public VsanHostCancelResourceCheckResponse VsanHostCancelResourceCheckResponse; }
   public class VsanHostCleanupVmdkLoadTestRequest { public VsanHostCleanupVmdkLoadTestRequestType VsanHostCleanupVmdkLoadTest; public VsanHostCleanupVmdkLoadTestRequest() { } public VsanHostCleanupVmdkLoadTestRequest(VsanHostCleanupVmdkLoadTestRequestType body) { VsanHostCleanupVmdkLoadTest = body; } }
   public class VsanHostCleanupVmdkLoadTestResponse { public string returnval; }
   public class VsanHostCleanupVmdkLoadTestResponse1 { public VsanHostCleanupVmdkLoadTestResponse VsanHostCleanupVmdkLoadTestResponse; }
   public class VsanHostClomdLivenessRequest { public VsanHostClomdLivenessRequestType VsanHostClomdLiveness; public VsanHostClomdLivenessRequest() { } public VsanHostClomdLivenessRequest(VsanHostClomdLivenessRequestType body) { VsanHostClomdLiveness = body; } }
   public class VsanHostClomdLivenessResponse { public bool returnval; }
   public class VsanHostClomdLivenessResponse1 { public VsanHostClomdLivenessResponse VsanHostClomdLivenessResponse; }
   public class VsanHostCreateVmHealthTestRequest { public VsanHostCreateVmHealthTestRequestType VsanHostCreateVmHealthTest; public VsanHostCreateVmHealthTestRequest() { } public VsanHostCreateVmHealthTestRequest(VsanHostCreateVmHealthTestRequestType body) { VsanHostCreateVmHealthTest = body; } }
   public class VsanHostCreateVmHealthTestResponse { public VsanHostCreateVmHealthTestResult returnval; }
   public class VsanHostCreateVmHealthTestResponse1 { public VsanHostCreateVmHealthTestResponse VsanHostCreateVmHealthTestResponse; }
   public class VsanHostGetRuntimeStatsRequest { public VsanHostGetRuntimeStatsRequestType VsanHostGetRuntimeStats; public VsanHostGetRuntimeStatsRequest() { } public VsanHostGetRuntimeStatsRequest(VsanHostGetRuntimeStatsRequestType body) { VsanHostGetRuntimeStats = body; } }
   public class VsanHostGetRuntimeStatsResponse { public VsanHostRuntimeStats returnval; }
   public class VsanHostGetRuntimeStatsResponse1 { public VsanHostGetRuntimeStatsResponse VsanHostGetRuntimeStatsResponse; }
   public class VsanHostPerformPrecheckForConversionRequest { public VsanHostPerformPrecheckForConversionRequestType VsanHostPerformPrecheckForConversion; public VsanHostPerformPrecheckForConversionRequest() { } public VsanHostPerformPrecheckForConversionRequest(VsanHostPerformPrecheckForConversionRequestType body) { VsanHostPerformPrecheckForConversion = body; } }
   public class VsanHostPerformPrecheckForConversionResponse { public ManagedObjectReference returnval; }
   public class VsanHostPerformPrecheckForConversionResponse1 { public VsanHostPerformPrecheckForConversionResponse VsanHostPerformPrecheckForConversionResponse; }
   public class VsanHostPerformResourceCheckRequest { public VsanHostPerformResourceCheckRequestType VsanHostPerformResourceCheck; public VsanHostPerformResourceCheckRequest() { } public VsanHostPerformResourceCheckRequest(VsanHostPerformResourceCheckRequestType body) { VsanHostPerformResourceCheck = body; } }
   public class VsanHostPerformResourceCheckResponse { public ManagedObjectReference returnval; }
   public class VsanHostPerformResourceCheckResponseType { public VsanHostPerformResourceCheckResponse VsanHostPerformResourceCheckResponse; }
   public class VsanHostPrepareVmdkLoadTestRequest { public VsanHostPrepareVmdkLoadTestRequestType VsanHostPrepareVmdkLoadTest; public VsanHostPrepareVmdkLoadTestRequest() { } public VsanHostPrepareVmdkLoadTestRequest(VsanHostPrepareVmdkLoadTestRequestType body) { VsanHostPrepareVmdkLoadTest = body; } }
   public class VsanHostPrepareVmdkLoadTestResponse { public string returnval; }
   public class VsanHostPrepareVmdkLoadTestResponse1 { public VsanHostPrepareVmdkLoadTestResponse VsanHostPrepareVmdkLoadTestResponse; }
   public class VsanHostQueryAdvCfgRequest { public VsanHostQueryAdvCfgRequestType VsanHostQueryAdvCfg; public VsanHostQueryAdvCfgRequest() { } public VsanHostQueryAdvCfgRequest(VsanHostQueryAdvCfgRequestType body) { VsanHostQueryAdvCfg = body; } }
   public class VsanHostQueryAdvCfgResponse { public OptionValue[] VsanHostQueryAdvCfgResponse1; }
   public class VsanHostQueryCheckLimitsRequest { public VsanHostQueryCheckLimitsRequestType VsanHostQueryCheckLimits; public VsanHostQueryCheckLimitsRequest() { } public VsanHostQueryCheckLimitsRequest(VsanHostQueryCheckLimitsRequestType body) { VsanHostQueryCheckLimits = body; } }
   public class VsanHostQueryCheckLimitsResponse { public VsanLimitHealthResult returnval; }
   public class VsanHostQueryCheckLimitsResponse1 { public VsanHostQueryCheckLimitsResponse VsanHostQueryCheckLimitsResponse; }
   public class VsanHostQueryEncryptionHealthSummaryRequest { public VsanHostQueryEncryptionHealthSummaryRequestType VsanHostQueryEncryptionHealthSummary; public VsanHostQueryEncryptionHealthSummaryRequest() { } public VsanHostQueryEncryptionHealthSummaryRequest(VsanHostQueryEncryptionHealthSummaryRequestType body) { VsanHostQueryEncryptionHealthSummary = body; } }
   public class VsanHostQueryEncryptionHealthSummaryResponse { public VsanEncryptionHealthSummary returnval; }
   public class VsanHostQueryEncryptionHealthSummaryResponse1 { public VsanHostQueryEncryptionHealthSummaryResponse VsanHostQueryEncryptionHealthSummaryResponse; }
   public class VsanHostQueryFileServiceHealthSummaryRequest { public VsanHostQueryFileServiceHealthSummaryRequestType VsanHostQueryFileServiceHealthSummary; public VsanHostQueryFileServiceHealthSummaryRequest() { } public VsanHostQueryFileServiceHealthSummaryRequest(VsanHostQueryFileServiceHealthSummaryRequestType body) { VsanHostQueryFileServiceHealthSummary = body; } }
   public class VsanHostQueryFileServiceHealthSummaryResponse { public VsanFileServiceHealthSummary returnval; }
   public class VsanHostQueryFileServiceHealthSummaryResponse1 { public VsanHostQueryFileServiceHealthSummaryResponse VsanHostQueryFileServiceHealthSummaryResponse; }
   public class VsanHostQueryHealthSystemVersionRequest { public VsanHostQueryHealthSystemVersionRequestType VsanHostQueryHealthSystemVersion; public VsanHostQueryHealthSystemVersionRequest() { } public VsanHostQueryHealthSystemVersionRequest(VsanHostQueryHealthSystemVersionRequestType body) { VsanHostQueryHealthSystemVersion = body; } }
   public class VsanHostQueryHealthSystemVersionResponse { public string returnval; }
   public class VsanHostQueryHealthSystemVersionResponse1 { public VsanHostQueryHealthSystemVersionResponse VsanHostQueryHealthSystemVersionResponse; }
   public class VsanHostQueryHostInfoByUuidsRequest { public VsanHostQueryHostInfoByUuidsRequestType VsanHostQueryHostInfoByUuids; public VsanHostQueryHostInfoByUuidsRequest() { } public VsanHostQueryHostInfoByUuidsRequest(VsanHostQueryHostInfoByUuidsRequestType body) { VsanHostQueryHostInfoByUuids = body; } }
   public class VsanHostQueryHostInfoByUuidsResponse { public VsanQueryResultHostInfo[] VsanHostQueryHostInfoByUuidsResponse1; }
   public class VsanHostQueryObjectHealthSummaryRequest { public VsanHostQueryObjectHealthSummaryRequestType VsanHostQueryObjectHealthSummary; public VsanHostQueryObjectHealthSummaryRequest() { } public VsanHostQueryObjectHealthSummaryRequest(VsanHostQueryObjectHealthSummaryRequestType body) { VsanHostQueryObjectHealthSummary = body; } }
   public class VsanHostQueryObjectHealthSummaryResponse { public VsanObjectOverallHealth returnval; }
   public class VsanHostQueryObjectHealthSummaryResponse1 { public VsanHostQueryObjectHealthSummaryResponse VsanHostQueryObjectHealthSummaryResponse; }
   public class VsanHostQueryPhysicalDiskHealthSummaryRequest { public VsanHostQueryPhysicalDiskHealthSummaryRequestType VsanHostQueryPhysicalDiskHealthSummary; public VsanHostQueryPhysicalDiskHealthSummaryRequest() { } public VsanHostQueryPhysicalDiskHealthSummaryRequest(VsanHostQueryPhysicalDiskHealthSummaryRequestType body) { VsanHostQueryPhysicalDiskHealthSummary = body; } }
   public class VsanHostQueryPhysicalDiskHealthSummaryResponse { public VsanPhysicalDiskHealthSummary returnval; }
   public class VsanHostQueryPhysicalDiskHealthSummaryResponse1 { public VsanHostQueryPhysicalDiskHealthSummaryResponse VsanHostQueryPhysicalDiskHealthSummaryResponse; }
   public class VsanHostQueryRunIperfClientRequest { public VsanHostQueryRunIperfClientRequestType VsanHostQueryRunIperfClient; public VsanHostQueryRunIperfClientRequest() { } public VsanHostQueryRunIperfClientRequest(VsanHostQueryRunIperfClientRequestType body) { VsanHostQueryRunIperfClient = body; } }
   public class VsanHostQueryRunIperfClientResponse { public VsanNetworkLoadTestResult returnval; }
   public class VsanHostQueryRunIperfClientResponse1 { public VsanHostQueryRunIperfClientResponse VsanHostQueryRunIperfClientResponse; }
   public class VsanHostQueryRunIperfServerRequest { public VsanHostQueryRunIperfServerRequestType VsanHostQueryRunIperfServer; public VsanHostQueryRunIperfServerRequest() { } public VsanHostQueryRunIperfServerRequest(VsanHostQueryRunIperfServerRequestType body) { VsanHostQueryRunIperfServer = body; } }
   public class VsanHostQueryRunIperfServerResponse { public VsanNetworkLoadTestResult returnval; }
   public class VsanHostQueryRunIperfServerResponse1 { public VsanHostQueryRunIperfServerResponse VsanHostQueryRunIperfServerResponse; }
   public class VsanHostQuerySmartStatsRequest { public VsanHostQuerySmartStatsRequestType VsanHostQuerySmartStats; public VsanHostQuerySmartStatsRequest() { } public VsanHostQuerySmartStatsRequest(VsanHostQuerySmartStatsRequestType body) { VsanHostQuerySmartStats = body; } }
   public class VsanHostQuerySmartStatsResponse { public VsanSmartStatsHostSummary returnval; }
   public class VsanHostQuerySmartStatsResponse1 { public VsanHostQuerySmartStatsResponse VsanHostQuerySmartStatsResponse; }
   public class VsanHostQueryVerifyNetworkSettingsRequest { public VsanHostQueryVerifyNetworkSettingsRequestType VsanHostQueryVerifyNetworkSettings; public VsanHostQueryVerifyNetworkSettingsRequest() { } public VsanHostQueryVerifyNetworkSettingsRequest(VsanHostQueryVerifyNetworkSettingsRequestType body) { VsanHostQueryVerifyNetworkSettings = body; } }
   public class VsanHostQueryVerifyNetworkSettingsResponse { public VsanNetworkHealthResult returnval; }
   public class VsanHostQueryVerifyNetworkSettingsResponse1 { public VsanHostQueryVerifyNetworkSettingsResponse VsanHostQueryVerifyNetworkSettingsResponse; }
   public class VsanHostQueryWipeDiskRequest { public VsanHostQueryWipeDiskRequestType VsanHostQueryWipeDisk; public VsanHostQueryWipeDiskRequest() { } public VsanHostQueryWipeDiskRequest(VsanHostQueryWipeDiskRequestType body) { VsanHostQueryWipeDisk = body; } }
   public class VsanHostQueryWipeDiskResponse { public VsanHostWipeDiskStatus[] VsanHostQueryWipeDiskResponse1; }
   public class VsanHostRepairImmediateObjectsRequest { public VsanHostRepairImmediateObjectsRequestType VsanHostRepairImmediateObjects; public VsanHostRepairImmediateObjectsRequest() { } public VsanHostRepairImmediateObjectsRequest(VsanHostRepairImmediateObjectsRequestType body) { VsanHostRepairImmediateObjects = body; } }
   public class VsanHostRepairImmediateObjectsResponse { public VsanRepairObjectsResult returnval; }
   public class VsanHostRepairImmediateObjectsResponse1 { public VsanHostRepairImmediateObjectsResponse VsanHostRepairImmediateObjectsResponse; }
   public class VsanHostRunVmdkLoadTestRequest { public VsanHostRunVmdkLoadTestRequestType VsanHostRunVmdkLoadTest; public VsanHostRunVmdkLoadTestRequest() { } public VsanHostRunVmdkLoadTestRequest(VsanHostRunVmdkLoadTestRequestType body) { VsanHostRunVmdkLoadTest = body; } }
   public class VsanHostRunVmdkLoadTestResponse { public VsanVmdkLoadTestResult[] VsanHostRunVmdkLoadTestResponse1; }
   public class VsanHostUpdateFirmwareRequest { public VsanHostUpdateFirmwareRequestType VsanHostUpdateFirmware; public VsanHostUpdateFirmwareRequest() { } public VsanHostUpdateFirmwareRequest(VsanHostUpdateFirmwareRequestType body) { VsanHostUpdateFirmware = body; } }
   public class VsanHostUpdateFirmwareResponse { public ManagedObjectReference returnval; }
   public class VsanHostUpdateFirmwareResponse1 { public VsanHostUpdateFirmwareResponse VsanHostUpdateFirmwareResponse; }
   public class VsanHostWipeDiskRequest { public VsanHostWipeDiskRequestType VsanHostWipeDisk; public VsanHostWipeDiskRequest() { } public VsanHostWipeDiskRequest(VsanHostWipeDiskRequestType body) { VsanHostWipeDisk = body; } }
   public class VsanHostWipeDiskResponse { public ManagedObjectReference returnval; }
   public class VsanHostWipeDiskResponse1 { public VsanHostWipeDiskResponse VsanHostWipeDiskResponse; }
   public class VsanMigrateVmsToVdsRequest { public VsanMigrateVmsToVdsRequestType VsanMigrateVmsToVds; public VsanMigrateVmsToVdsRequest() { } public VsanMigrateVmsToVdsRequest(VsanMigrateVmsToVdsRequestType body) { VsanMigrateVmsToVds = body; } }
   public class VsanMigrateVmsToVdsResponse { public string returnval; }
   public class VsanMigrateVmsToVdsResponse1 { public VsanMigrateVmsToVdsResponse VsanMigrateVmsToVdsResponse; }
   public class VsanPerfCreateStatsObjectRequest { public VsanPerfCreateStatsObjectRequestType VsanPerfCreateStatsObject; public VsanPerfCreateStatsObjectRequest() { } public VsanPerfCreateStatsObjectRequest(VsanPerfCreateStatsObjectRequestType body) { VsanPerfCreateStatsObject = body; } }
   public class VsanPerfCreateStatsObjectResponse { public string returnval; }
   public class VsanPerfCreateStatsObjectResponse1 { public VsanPerfCreateStatsObjectResponse VsanPerfCreateStatsObjectResponse; }
   public class VsanPerfCreateStatsObjectTaskRequest { public VsanPerfCreateStatsObjectTaskRequestType VsanPerfCreateStatsObjectTask; public VsanPerfCreateStatsObjectTaskRequest() { } public VsanPerfCreateStatsObjectTaskRequest(VsanPerfCreateStatsObjectTaskRequestType body) { VsanPerfCreateStatsObjectTask = body; } }
   public class VsanPerfCreateStatsObjectTaskResponse { public ManagedObjectReference returnval; }
   public class VsanPerfCreateStatsObjectTaskResponse1 { public VsanPerfCreateStatsObjectTaskResponse VsanPerfCreateStatsObjectTaskResponse; }
   public class VsanPerfDeleteStatsObjectRequest { public VsanPerfDeleteStatsObjectRequestType VsanPerfDeleteStatsObject; public VsanPerfDeleteStatsObjectRequest() { } public VsanPerfDeleteStatsObjectRequest(VsanPerfDeleteStatsObjectRequestType body) { VsanPerfDeleteStatsObject = body; } }
   public class VsanPerfDeleteStatsObjectResponse { public bool returnval; }
   public class VsanPerfDeleteStatsObjectResponse1 { public VsanPerfDeleteStatsObjectResponse VsanPerfDeleteStatsObjectResponse; }
   public class VsanPerfDeleteStatsObjectTaskRequest { public VsanPerfDeleteStatsObjectTaskRequestType VsanPerfDeleteStatsObjectTask; public VsanPerfDeleteStatsObjectTaskRequest() { } public VsanPerfDeleteStatsObjectTaskRequest(VsanPerfDeleteStatsObjectTaskRequestType body) { VsanPerfDeleteStatsObjectTask = body; } }
   public class VsanPerfDeleteStatsObjectTaskResponse { public ManagedObjectReference returnval; }
   public class VsanPerfDeleteStatsObjectTaskResponse1 { public VsanPerfDeleteStatsObjectTaskResponse VsanPerfDeleteStatsObjectTaskResponse; }
   public class VsanPerfDeleteTimeRangeRequest { public VsanPerfDeleteTimeRangeRequestType VsanPerfDeleteTimeRange; public VsanPerfDeleteTimeRangeRequest() { } public VsanPerfDeleteTimeRangeRequest(VsanPerfDeleteTimeRangeRequestType body) { VsanPerfDeleteTimeRange = body; } }
   public class VsanPerfDeleteTimeRangeResponse { }
   public class VsanPerfDiagnoseRequest { public VsanPerfDiagnoseRequestType VsanPerfDiagnose; public VsanPerfDiagnoseRequest() { } public VsanPerfDiagnoseRequest(VsanPerfDiagnoseRequestType body) { VsanPerfDiagnose = body; } }
   public class VsanPerfDiagnoseResponse { public VsanPerfDiagnosticResult[] VsanPerfDiagnoseResponse1; }
   public class VsanPerfDiagnoseTaskRequest { public VsanPerfDiagnoseTaskRequestType VsanPerfDiagnoseTask; public VsanPerfDiagnoseTaskRequest() { } public VsanPerfDiagnoseTaskRequest(VsanPerfDiagnoseTaskRequestType body) { VsanPerfDiagnoseTask = body; } }
   public class VsanPerfDiagnoseTaskResponse { public ManagedObjectReference returnval; }
   public class VsanPerfDiagnoseTaskResponse1 { public VsanPerfDiagnoseTaskResponse VsanPerfDiagnoseTaskResponse; }
   public class VsanPerfGetAggregatedEntityTypesRequest { public VsanPerfGetAggregatedEntityTypesRequestType VsanPerfGetAggregatedEntityTypes; public VsanPerfGetAggregatedEntityTypesRequest() { } public VsanPerfGetAggregatedEntityTypesRequest(VsanPerfGetAggregatedEntityTypesRequestType body) { VsanPerfGetAggregatedEntityTypes = body; } }
   public class VsanPerfGetAggregatedEntityTypesResponse { public VsanPerfEntityType[] VsanPerfGetAggregatedEntityTypesResponse1; }
   public class VsanPerfGetSupportedDiagnosticExceptionsRequest { public VsanPerfGetSupportedDiagnosticExceptionsRequestType VsanPerfGetSupportedDiagnosticExceptions; public VsanPerfGetSupportedDiagnosticExceptionsRequest() { } public VsanPerfGetSupportedDiagnosticExceptionsRequest(VsanPerfGetSupportedDiagnosticExceptionsRequestType body) { VsanPerfGetSupportedDiagnosticExceptions = body; } }
   public class VsanPerfGetSupportedDiagnosticExceptionsResponse { public VsanPerfDiagnosticException[] VsanPerfGetSupportedDiagnosticExceptionsResponse1; }
   public class VsanPerfGetSupportedEntityTypesRequest { public VsanPerfGetSupportedEntityTypesRequestType VsanPerfGetSupportedEntityTypes; public VsanPerfGetSupportedEntityTypesRequest() { } public VsanPerfGetSupportedEntityTypesRequest(VsanPerfGetSupportedEntityTypesRequestType body) { VsanPerfGetSupportedEntityTypes = body; } }
   public class VsanPerfGetSupportedEntityTypesResponse { public VsanPerfEntityType[] VsanPerfGetSupportedEntityTypesResponse1; }
   public class VsanPerfGetSupportedHotspotEntityTypesRequest { public VsanPerfGetSupportedHotspotEntityTypesRequestType VsanPerfGetSupportedHotspotEntityTypes; public VsanPerfGetSupportedHotspotEntityTypesRequest() { } public VsanPerfGetSupportedHotspotEntityTypesRequest(VsanPerfGetSupportedHotspotEntityTypesRequestType body) { VsanPerfGetSupportedHotspotEntityTypes = body; } }
   public class VsanPerfGetSupportedHotspotEntityTypesResponse { public VsanPerfHotspotEntityType[] VsanPerfGetSupportedHotspotEntityTypesResponse1; }
   public class VsanPerfQueryClusterHealthRequest { public VsanPerfQueryClusterHealthRequestType VsanPerfQueryClusterHealth; public VsanPerfQueryClusterHealthRequest() { } public VsanPerfQueryClusterHealthRequest(VsanPerfQueryClusterHealthRequestType body) { VsanPerfQueryClusterHealth = body; } }
   public class VsanPerfQueryClusterHealthResponse { public VsanClusterHealthGroup[] VsanPerfQueryClusterHealthResponse1; }
   public class VsanPerfQueryNodeInformationRequest { public VsanPerfQueryNodeInformationRequestType VsanPerfQueryNodeInformation; public VsanPerfQueryNodeInformationRequest() { } public VsanPerfQueryNodeInformationRequest(VsanPerfQueryNodeInformationRequestType body) { VsanPerfQueryNodeInformation = body; } }
   public class VsanPerfQueryNodeInformationResponse { public VsanPerfNodeInformation[] VsanPerfQueryNodeInformationResponse1; }
   public class VsanPerfQueryPerfRequest { public VsanPerfQueryPerfRequestType VsanPerfQueryPerf; public VsanPerfQueryPerfRequest() { } public VsanPerfQueryPerfRequest(VsanPerfQueryPerfRequestType body) { VsanPerfQueryPerf = body; } }
   public class VsanPerfQueryPerfResponse { public VsanPerfEntityMetricCSV[] VsanPerfQueryPerfResponse1; }
   public class VsanPerfQueryStatsObjectInformationRequest { public VsanPerfQueryStatsObjectInformationRequestType VsanPerfQueryStatsObjectInformation; public VsanPerfQueryStatsObjectInformationRequest() { } public VsanPerfQueryStatsObjectInformationRequest(VsanPerfQueryStatsObjectInformationRequestType body) { VsanPerfQueryStatsObjectInformation = body; } }
   public class VsanPerfQueryStatsObjectInformationResponse { public VsanObjectInformation returnval; }
   public class VsanPerfQueryStatsObjectInformationResponse1 { public VsanPerfQueryStatsObjectInformationResponse VsanPerfQueryStatsObjectInformationResponse; }
   public class VsanPerfQueryTimeRangesRequest { public VsanPerfQueryTimeRangesRequestType VsanPerfQueryTimeRanges; public VsanPerfQueryTimeRangesRequest() { } public VsanPerfQueryTimeRangesRequest(VsanPerfQueryTimeRangesRequestType body) { VsanPerfQueryTimeRanges = body; } }
   public class VsanPerfQueryTimeRangesResponse { public VsanPerfTimeRange[] VsanPerfQueryTimeRangesResponse1; }
   public class VsanPerfSaveTimeRangesRequest { public VsanPerfSaveTimeRangesRequestType VsanPerfSaveTimeRanges; public VsanPerfSaveTimeRangesRequest() { } public VsanPerfSaveTimeRangesRequest(VsanPerfSaveTimeRangesRequestType body) { VsanPerfSaveTimeRanges = body; } }
   public class VsanPerfSaveTimeRangesResponse { }
   public class VsanPerfSetStatsObjectPolicyRequest { public VsanPerfSetStatsObjectPolicyRequestType VsanPerfSetStatsObjectPolicy; public VsanPerfSetStatsObjectPolicyRequest() { } public VsanPerfSetStatsObjectPolicyRequest(VsanPerfSetStatsObjectPolicyRequestType body) { VsanPerfSetStatsObjectPolicy = body; } }
   public class VsanPerfSetStatsObjectPolicyResponse { public bool returnval; }
   public class VsanPerfSetStatsObjectPolicyResponse1 { public VsanPerfSetStatsObjectPolicyResponse VsanPerfSetStatsObjectPolicyResponse; }
   public class VsanPerfToggleVerboseModeRequest { public VsanPerfToggleVerboseModeRequestType VsanPerfToggleVerboseMode; public VsanPerfToggleVerboseModeRequest() { } public VsanPerfToggleVerboseModeRequest(VsanPerfToggleVerboseModeRequestType body) { VsanPerfToggleVerboseMode = body; } }
   public class VsanPerfToggleVerboseModeResponse { }
   public class VsanPerformFileServiceEnablePreflightCheckRequest { public VsanPerformFileServiceEnablePreflightCheckRequestType VsanPerformFileServiceEnablePreflightCheck; public VsanPerformFileServiceEnablePreflightCheckRequest() { } public VsanPerformFileServiceEnablePreflightCheckRequest(VsanPerformFileServiceEnablePreflightCheckRequestType body) { VsanPerformFileServiceEnablePreflightCheck = body; } }
   public class VsanPerformFileServiceEnablePreflightCheckResponse { public VsanFileServicePreflightCheckResult returnval; }
   public class VsanPerformFileServiceEnablePreflightCheckResponse1 { public VsanPerformFileServiceEnablePreflightCheckResponse VsanPerformFileServiceEnablePreflightCheckResponse; }
   public class VsanPerformOnlineHealthCheckRequest { public VsanPerformOnlineHealthCheckRequestType VsanPerformOnlineHealthCheck; public VsanPerformOnlineHealthCheckRequest() { } public VsanPerformOnlineHealthCheckRequest(VsanPerformOnlineHealthCheckRequestType body) { VsanPerformOnlineHealthCheck = body; } }
   public class VsanPerformOnlineHealthCheckResponse { public ManagedObjectReference returnval; }
   public class VsanPerformOnlineHealthCheckResponse1 { public VsanPerformOnlineHealthCheckResponse VsanPerformOnlineHealthCheckResponse; }
   public class VsanPerformPrecheckForConversionRequest { public VsanPerformPrecheckForConversionRequestType VsanPerformPrecheckForConversion; public VsanPerformPrecheckForConversionRequest() { } public VsanPerformPrecheckForConversionRequest(VsanPerformPrecheckForConversionRequestType body) { VsanPerformPrecheckForConversion = body; } }
   public class VsanPerformPrecheckForConversionResponse { public ManagedObjectReference returnval; }
   public class VsanPerformPrecheckForConversionResponse1 { public VsanPerformPrecheckForConversionResponse VsanPerformPrecheckForConversionResponse; }
   public class VsanPerformResourceCheckRequest { public VsanPerformResourceCheckRequestType VsanPerformResourceCheck; public VsanPerformResourceCheckRequest() { } public VsanPerformResourceCheckRequest(VsanPerformResourceCheckRequestType body) { VsanPerformResourceCheck = body; } }
   public class VsanPerformResourceCheckResponse { public ManagedObjectReference returnval; }
   public class VsanPerformResourceCheckResponseType { public VsanPerformResourceCheckResponse VsanPerformResourceCheckResponse; }
   public class VsanPerformSiteMaintenancePrecheckRequest { public VsanPerformSiteMaintenancePrecheckRequestType VsanPerformSiteMaintenancePrecheck; public VsanPerformSiteMaintenancePrecheckRequest() { } public VsanPerformSiteMaintenancePrecheckRequest(VsanPerformSiteMaintenancePrecheckRequestType body) { VsanPerformSiteMaintenancePrecheck = body; } }
   public class VsanPerformSiteMaintenancePrecheckResponse { public ManagedObjectReference returnval; }
   public class VsanPerformSiteMaintenancePrecheckResponse1 { public VsanPerformSiteMaintenancePrecheckResponse VsanPerformSiteMaintenancePrecheckResponse; }
   public class VsanPerformVsanESAConversionRequest { public VsanPerformVsanESAConversionRequestType VsanPerformVsanESAConversion; public VsanPerformVsanESAConversionRequest() { } public VsanPerformVsanESAConversionRequest(VsanPerformVsanESAConversionRequestType body) { VsanPerformVsanESAConversion = body; } }
   public class VsanPerformVsanESAConversionResponse { public ManagedObjectReference returnval; }
   public class VsanPerformVsanESAConversionResponse1 { public VsanPerformVsanESAConversionResponse VsanPerformVsanESAConversionResponse; }
   public class VsanPostConfigForVcsaRequest { public VsanPostConfigForVcsaRequestType VsanPostConfigForVcsa; public VsanPostConfigForVcsaRequest() { } public VsanPostConfigForVcsaRequest(VsanPostConfigForVcsaRequestType body) { VsanPostConfigForVcsa = body; } }
   public class VsanPostConfigForVcsaResponse { public string returnval; }
   public class VsanPostConfigForVcsaResponse1 { public VsanPostConfigForVcsaResponse VsanPostConfigForVcsaResponse; }
   public class VsanPrecheckDatastoreSourceRequest { public VsanPrecheckDatastoreSourceRequestType VsanPrecheckDatastoreSource; public VsanPrecheckDatastoreSourceRequest() { } public VsanPrecheckDatastoreSourceRequest(VsanPrecheckDatastoreSourceRequestType body) { VsanPrecheckDatastoreSource = body; } }
   public class VsanPrecheckDatastoreSourceResponse { public VsanDatastoreSourcePrecheckResult returnval; }
   public class VsanPrecheckDatastoreSourceResponseType { public VsanPrecheckDatastoreSourceResponse VsanPrecheckDatastoreSourceResponse; }
   public class VsanPrepareVsanForVcsaRequest { public VsanPrepareVsanForVcsaRequestType VsanPrepareVsanForVcsa; public VsanPrepareVsanForVcsaRequest() { } public VsanPrepareVsanForVcsaRequest(VsanPrepareVsanForVcsaRequestType body) { VsanPrepareVsanForVcsa = body; } }
   public class VsanPrepareVsanForVcsaResponse { public string returnval; }
   public class VsanPrepareVsanForVcsaResponse1 { public VsanPrepareVsanForVcsaResponse VsanPrepareVsanForVcsaResponse; }
   public class VsanPurgeHclFilesRequest { public VsanPurgeHclFilesRequestType VsanPurgeHclFiles; public VsanPurgeHclFilesRequest() { } public VsanPurgeHclFilesRequest(VsanPurgeHclFilesRequestType body) { VsanPurgeHclFiles = body; } }
   public class VsanPurgeHclFilesResponse { }
   public class VsanQueryAllSupportedHealthChecksRequest { public VsanQueryAllSupportedHealthChecksRequestType VsanQueryAllSupportedHealthChecks; public VsanQueryAllSupportedHealthChecksRequest() { } public VsanQueryAllSupportedHealthChecksRequest(VsanQueryAllSupportedHealthChecksRequestType body) { VsanQueryAllSupportedHealthChecks = body; } }
   public class VsanQueryAllSupportedHealthChecksResponse { public VsanClusterHealthCheckInfo[] VsanQueryAllSupportedHealthChecksResponse1; }
   public class VsanQueryAttachToSrHistoryRequest { public VsanQueryAttachToSrHistoryRequestType VsanQueryAttachToSrHistory; public VsanQueryAttachToSrHistoryRequest() { } public VsanQueryAttachToSrHistoryRequest(VsanQueryAttachToSrHistoryRequestType body) { VsanQueryAttachToSrHistory = body; } }
   public class VsanQueryAttachToSrHistoryResponse { public VsanAttachToSrOperation[] VsanQueryAttachToSrHistoryResponse1; }
   public class VsanQueryClusterAdvCfgSyncRequest { public VsanQueryClusterAdvCfgSyncRequestType VsanQueryClusterAdvCfgSync; public VsanQueryClusterAdvCfgSyncRequest() { } public VsanQueryClusterAdvCfgSyncRequest(VsanQueryClusterAdvCfgSyncRequestType body) { VsanQueryClusterAdvCfgSync = body; } }
   public class VsanQueryClusterAdvCfgSyncResponse { public VsanClusterAdvCfgSyncResult[] VsanQueryClusterAdvCfgSyncResponse1; }
   public class VsanQueryClusterCaptureVsanPcapRequest { public VsanQueryClusterCaptureVsanPcapRequestType VsanQueryClusterCaptureVsanPcap; public VsanQueryClusterCaptureVsanPcapRequest() { } public VsanQueryClusterCaptureVsanPcapRequest(VsanQueryClusterCaptureVsanPcapRequestType body) { VsanQueryClusterCaptureVsanPcap = body; } }
   public class VsanQueryClusterCaptureVsanPcapResponse { public VsanVsanClusterPcapResult returnval; }
   public class VsanQueryClusterCaptureVsanPcapResponse1 { public VsanQueryClusterCaptureVsanPcapResponse VsanQueryClusterCaptureVsanPcapResponse; }
   public class VsanQueryClusterCheckLimitsRequest { public VsanQueryClusterCheckLimitsRequestType VsanQueryClusterCheckLimits; public VsanQueryClusterCheckLimitsRequest() { } public VsanQueryClusterCheckLimitsRequest(VsanQueryClusterCheckLimitsRequestType body) { VsanQueryClusterCheckLimits = body; } }
   public class VsanQueryClusterCheckLimitsResponse { public VsanClusterLimitHealthResult returnval; }
   public class VsanQueryClusterCheckLimitsResponse1 { public VsanQueryClusterCheckLimitsResponse VsanQueryClusterCheckLimitsResponse; }
   public class VsanQueryClusterCreateVmHealthTestRequest { public VsanQueryClusterCreateVmHealthTestRequestType VsanQueryClusterCreateVmHealthTest; public VsanQueryClusterCreateVmHealthTestRequest() { } public VsanQueryClusterCreateVmHealthTestRequest(VsanQueryClusterCreateVmHealthTestRequestType body) { VsanQueryClusterCreateVmHealthTest = body; } }
   public class VsanQueryClusterCreateVmHealthTestResponse { public VsanClusterCreateVmHealthTestResult returnval; }
   public class VsanQueryClusterCreateVmHealthTestResponse1 { public VsanQueryClusterCreateVmHealthTestResponse VsanQueryClusterCreateVmHealthTestResponse; }
   public class VsanQueryClusterDrsStatsRequest { public VsanQueryClusterDrsStatsRequestType VsanQueryClusterDrsStats; public VsanQueryClusterDrsStatsRequest() { } public VsanQueryClusterDrsStatsRequest(VsanQueryClusterDrsStatsRequestType body) { VsanQueryClusterDrsStats = body; } }
   public class VsanQueryClusterDrsStatsResponse { public VsanHostDrsStats[] VsanQueryClusterDrsStatsResponse1; }
   public class VsanQueryClusterHealthSystemVersionsRequest { public VsanQueryClusterHealthSystemVersionsRequestType VsanQueryClusterHealthSystemVersions; public VsanQueryClusterHealthSystemVersionsRequest() { } public VsanQueryClusterHealthSystemVersionsRequest(VsanQueryClusterHealthSystemVersionsRequestType body) { VsanQueryClusterHealthSystemVersions = body; } }
   public class VsanQueryClusterHealthSystemVersionsResponse { public VsanClusterHealthSystemVersionResult returnval; }
   public class VsanQueryClusterHealthSystemVersionsResponse1 { public VsanQueryClusterHealthSystemVersionsResponse VsanQueryClusterHealthSystemVersionsResponse; }
   public class VsanQueryClusterHistoricalHealthRequest { public VsanQueryClusterHistoricalHealthRequestType VsanQueryClusterHistoricalHealth; public VsanQueryClusterHistoricalHealthRequest() { } public VsanQueryClusterHistoricalHealthRequest(VsanQueryClusterHistoricalHealthRequestType body) { VsanQueryClusterHistoricalHealth = body; } }
   public class VsanQueryClusterHistoricalHealthResponse { public VsanClusterHealthSummary[] VsanQueryClusterHistoricalHealthResponse1; }
   public class VsanQueryClusterNetworkPerfTestRequest { public VsanQueryClusterNetworkPerfTestRequestType VsanQueryClusterNetworkPerfTest; public VsanQueryClusterNetworkPerfTestRequest() { } public VsanQueryClusterNetworkPerfTestRequest(VsanQueryClusterNetworkPerfTestRequestType body) { VsanQueryClusterNetworkPerfTest = body; } }
   public class VsanQueryClusterNetworkPerfTestResponse { public VsanClusterNetworkLoadTestResult returnval; }
   public class VsanQueryClusterNetworkPerfTestResponse1 { public VsanQueryClusterNetworkPerfTestResponse VsanQueryClusterNetworkPerfTestResponse; }
   public class VsanQueryClusterPhysicalDiskHealthSummaryRequest { public VsanQueryClusterPhysicalDiskHealthSummaryRequestType VsanQueryClusterPhysicalDiskHealthSummary; public VsanQueryClusterPhysicalDiskHealthSummaryRequest() { } public VsanQueryClusterPhysicalDiskHealthSummaryRequest(VsanQueryClusterPhysicalDiskHealthSummaryRequestType body) { VsanQueryClusterPhysicalDiskHealthSummary = body; } }
   public class VsanQueryClusterPhysicalDiskHealthSummaryResponse { public VsanPhysicalDiskHealthSummary[] VsanQueryClusterPhysicalDiskHealthSummaryResponse1; }
   public class VsanQueryClusterSiteMaintenanceStateRequest { public VsanQueryClusterSiteMaintenanceStateRequestType VsanQueryClusterSiteMaintenanceState; public VsanQueryClusterSiteMaintenanceStateRequest() { } public VsanQueryClusterSiteMaintenanceStateRequest(VsanQueryClusterSiteMaintenanceStateRequestType body) { VsanQueryClusterSiteMaintenanceState = body; } }
   public class VsanQueryClusterSiteMaintenanceStateResponse { public VsanSiteMaintenanceInfo[] VsanQueryClusterSiteMaintenanceStateResponse1; }
   public class VsanQueryDatastoreSourceRequest { public VsanQueryDatastoreSourceRequestType VsanQueryDatastoreSource; public VsanQueryDatastoreSourceRequest() { } public VsanQueryDatastoreSourceRequest(VsanQueryDatastoreSourceRequestType body) { VsanQueryDatastoreSource = body; } }
   public class VsanQueryDatastoreSourceResponseType { public VsanHciMeshDatastoreSource[] VsanQueryDatastoreSourceResponse1; }
   public class VsanQueryEntitySpaceUsageRequest { public VsanQueryEntitySpaceUsageRequestType VsanQueryEntitySpaceUsage; public VsanQueryEntitySpaceUsageRequest() { } public VsanQueryEntitySpaceUsageRequest(VsanQueryEntitySpaceUsageRequestType body) { VsanQueryEntitySpaceUsage = body; } }
   public class VsanQueryEntitySpaceUsageResponse { public VsanEntitySpaceUsage[] VsanQueryEntitySpaceUsageResponse1; }
   public class VsanQueryVcClusterResyncOverviewRequest { public VsanQueryVcClusterResyncOverviewRequestType VsanQueryVcClusterResyncOverview; public VsanQueryVcClusterResyncOverviewRequest() { } public VsanQueryVcClusterResyncOverviewRequest(VsanQueryVcClusterResyncOverviewRequestType body) { VsanQueryVcClusterResyncOverview = body; } }
   public class VsanQueryVcClusterResyncOverviewResponse { public VsanClusterResyncOverview returnval; }
   public class VsanQueryVcClusterResyncOverviewResponse1 { public VsanQueryVcClusterResyncOverviewResponse VsanQueryVcClusterResyncOverviewResponse; }
   public class VsanQueryHcmResyncOverviewRequest { public VsanQueryHcmResyncOverviewRequestType VsanQueryHcmResyncOverview; public VsanQueryHcmResyncOverviewRequest() { } public VsanQueryHcmResyncOverviewRequest(VsanQueryHcmResyncOverviewRequestType body) { VsanQueryHcmResyncOverview = body; } }
   public class VsanQueryHcmResyncOverviewResponse { public VsanClusterResyncOverview returnval; }
   public class VsanQueryHcmResyncOverviewResponse1 { public VsanQueryHcmResyncOverviewResponse VsanQueryHcmResyncOverviewResponse; }
   public class VsanGetFileServiceOvfInfoRequest { public VsanGetFileServiceOvfInfoRequestType VsanGetFileServiceOvfInfo; public VsanGetFileServiceOvfInfoRequest() { } public VsanGetFileServiceOvfInfoRequest(VsanGetFileServiceOvfInfoRequestType body) { VsanGetFileServiceOvfInfo = body; } }
   public class VsanGetFileServiceOvfInfoResponse { public VsanFileServiceOvfDownloadInfo[] VsanGetFileServiceOvfInfoResponse1; }
   public class VsanVcDiskManagementSystemGetEffectiveCapacityRequest { public VsanVcDiskManagementSystemGetEffectiveCapacityRequestType VsanVcDiskManagementSystemGetEffectiveCapacity; public VsanVcDiskManagementSystemGetEffectiveCapacityRequest() { } public VsanVcDiskManagementSystemGetEffectiveCapacityRequest(VsanVcDiskManagementSystemGetEffectiveCapacityRequestType body) { VsanVcDiskManagementSystemGetEffectiveCapacity = body; } }
   public class VsanVcDiskManagementSystemGetEffectiveCapacityResponse { public VsanSpaceUsage[] VsanVcDiskManagementSystemGetEffectiveCapacityResponse1; }
   public class VsanQueryFileServiceOvfsRequest { public VsanQueryFileServiceOvfsRequestType VsanQueryFileServiceOvfs; public VsanQueryFileServiceOvfsRequest() { } public VsanQueryFileServiceOvfsRequest(VsanQueryFileServiceOvfsRequestType body) { VsanQueryFileServiceOvfs = body; } }
   public class VsanQueryFileServiceOvfsResponse { public VsanFileServiceOvfSpec[] VsanQueryFileServiceOvfsResponse1; }
   public class VsanQueryHciMeshDatastoresRequest { public VsanQueryHciMeshDatastoresRequestType VsanQueryHciMeshDatastores; public VsanQueryHciMeshDatastoresRequest() { } public VsanQueryHciMeshDatastoresRequest(VsanQueryHciMeshDatastoresRequestType body) { VsanQueryHciMeshDatastores = body; } }
   public class VsanQueryHciMeshDatastoresResponseType { public VsanXvcQueryResultSet[] VsanQueryHciMeshDatastoresResponse1; }
   public class VsanQueryHealthSummaryRequest { public VsanQueryHealthSummaryRequestType VsanQueryHealthSummary; public VsanQueryHealthSummaryRequest() { } public VsanQueryHealthSummaryRequest(VsanQueryHealthSummaryRequestType body) { VsanQueryHealthSummary = body; } }
   public class VsanQueryHealthSummaryResponse { public VsanClusterHealthSummary returnval; }
   public class VsanQueryHealthSummaryResponse1 { public VsanQueryHealthSummaryResponse VsanQueryHealthSummaryResponse; }
   public class VsanQueryHistoricalHealthRequest { public VsanQueryHistoricalHealthRequestType VsanQueryHistoricalHealth; public VsanQueryHistoricalHealthRequest() { } public VsanQueryHistoricalHealthRequest(VsanQueryHistoricalHealthRequestType body) { VsanQueryHistoricalHealth = body; } }
   public class VsanQueryHistoricalHealthResponse { public VsanClusterHealthSummary[] VsanQueryHistoricalHealthResponse1; }
   public class VsanQueryHostDrsStatsRequest { public VsanQueryHostDrsStatsRequestType VsanQueryHostDrsStats; public VsanQueryHostDrsStatsRequest() { } public VsanQueryHostDrsStatsRequest(VsanQueryHostDrsStatsRequestType body) { VsanQueryHostDrsStats = body; } }
   public class VsanQueryHostDrsStatsResponse { public VsanHostDrsStats returnval; }
   public class VsanQueryHostDrsStatsResponse1 { public VsanQueryHostDrsStatsResponse VsanQueryHostDrsStatsResponse; }
   public class VsanQueryHostEMMStateRequest { public VsanQueryHostEMMStateRequestType VsanQueryHostEMMState; public VsanQueryHostEMMStateRequest() { } public VsanQueryHostEMMStateRequest(VsanQueryHostEMMStateRequestType body) { VsanQueryHostEMMState = body; } }
   public class VsanQueryHostEMMStateResponse { public VsanHostEMMSummary returnval; }
   public class VsanQueryHostEMMStateResponse1 { public VsanQueryHostEMMStateResponse VsanQueryHostEMMStateResponse; }
   public class VsanQueryHostStatusExRequest { public VsanQueryHostStatusExRequestType VsanQueryHostStatusEx; public VsanQueryHostStatusExRequest() { } public VsanQueryHostStatusExRequest(VsanQueryHostStatusExRequestType body) { VsanQueryHostStatusEx = body; } }
   public class VsanQueryHostStatusExResponse { public VsanHostClusterStatus[] VsanQueryHostStatusExResponse1; }
   public class VsanQueryInaccessibleVmSwapObjectsRequest { public VsanQueryInaccessibleVmSwapObjectsRequestType VsanQueryInaccessibleVmSwapObjects; public VsanQueryInaccessibleVmSwapObjectsRequest() { } public VsanQueryInaccessibleVmSwapObjectsRequest(VsanQueryInaccessibleVmSwapObjectsRequestType body) { VsanQueryInaccessibleVmSwapObjects = body; } }
   public class VsanQueryInaccessibleVmSwapObjectsResponse { public string[] VsanQueryInaccessibleVmSwapObjectsResponse1; }
   public class VsanQueryLSOMwbsizeRequest { public VsanQueryLSOMwbsizeRequestType VsanQueryLSOMwbsize; public VsanQueryLSOMwbsizeRequest() { } public VsanQueryLSOMwbsizeRequest(VsanQueryLSOMwbsizeRequestType body) { VsanQueryLSOMwbsize = body; } }
   public class VsanQueryLSOMwbsizeResponse { public string returnval; }
   public class VsanQueryLSOMwbsizeResponse1 { public VsanQueryLSOMwbsizeResponse VsanQueryLSOMwbsizeResponse; }
   public class VsanQueryNetworkDiagnosticsRequest { public VsanQueryNetworkDiagnosticsRequestType VsanQueryNetworkDiagnostics; public VsanQueryNetworkDiagnosticsRequest() { } public VsanQueryNetworkDiagnosticsRequest(VsanQueryNetworkDiagnosticsRequestType body) { VsanQueryNetworkDiagnostics = body; } }
   public class VsanQueryNetworkDiagnosticsResponse { public VsanNetworkDiagnostics[] VsanQueryNetworkDiagnosticsResponse1; }
   public class VsanQueryNvmeCriticalWarningStatsRequest { public VsanQueryNvmeCriticalWarningStatsRequestType VsanQueryNvmeCriticalWarningStats; public VsanQueryNvmeCriticalWarningStatsRequest() { } public VsanQueryNvmeCriticalWarningStatsRequest(VsanQueryNvmeCriticalWarningStatsRequestType body) { VsanQueryNvmeCriticalWarningStats = body; } }
   public class VsanQueryNvmeCriticalWarningStatsResponse { public string returnval; }
   public class VsanQueryNvmeCriticalWarningStatsResponse1 { public VsanQueryNvmeCriticalWarningStatsResponse VsanQueryNvmeCriticalWarningStatsResponse; }
   public class VsanQueryObjectIdentitiesRequest { public VsanQueryObjectIdentitiesRequestType VsanQueryObjectIdentities; public VsanQueryObjectIdentitiesRequest() { } public VsanQueryObjectIdentitiesRequest(VsanQueryObjectIdentitiesRequestType body) { VsanQueryObjectIdentities = body; } }
   public class VsanQueryObjectIdentitiesResponse { public VsanObjectIdentityAndHealth returnval; }
   public class VsanQueryObjectIdentitiesResponse1 { public VsanQueryObjectIdentitiesResponse VsanQueryObjectIdentitiesResponse; }
   public class VsanQueryObjectSnapshotsInfoRequest { public VsanQueryObjectSnapshotsInfoRequestType VsanQueryObjectSnapshotsInfo; public VsanQueryObjectSnapshotsInfoRequest() { } public VsanQueryObjectSnapshotsInfoRequest(VsanQueryObjectSnapshotsInfoRequestType body) { VsanQueryObjectSnapshotsInfo = body; } }
   public class VsanQueryObjectSnapshotsInfoResponse { public string returnval; }
   public class VsanQueryObjectSnapshotsInfoResponse1 { public VsanQueryObjectSnapshotsInfoResponse VsanQueryObjectSnapshotsInfoResponse; }
   public class VsanQueryPhysicalPlacementsRequest { public VsanQueryPhysicalPlacementsRequestType VsanQueryPhysicalPlacements; public VsanQueryPhysicalPlacementsRequest() { } public VsanQueryPhysicalPlacementsRequest(VsanQueryPhysicalPlacementsRequestType body) { VsanQueryPhysicalPlacements = body; } }
   public class VsanQueryPhysicalPlacementsResponse { public VsanObjectPlacement[] VsanQueryPhysicalPlacementsResponse1; }
   public class VsanQuerySpaceUsageRequest { public VsanQuerySpaceUsageRequestType VsanQuerySpaceUsage; public VsanQuerySpaceUsageRequest() { } public VsanQuerySpaceUsageRequest(VsanQuerySpaceUsageRequestType body) { VsanQuerySpaceUsage = body; } }
   public class VsanQuerySpaceUsageResponse { public VsanSpaceUsage returnval; }
   public class VsanQuerySpaceUsageResponse1 { public VsanQuerySpaceUsageResponse VsanQuerySpaceUsageResponse; }
   public class VsanQuerySyncingVsanObjectsRequest { public VsanQuerySyncingVsanObjectsRequestType VsanQuerySyncingVsanObjects; public VsanQuerySyncingVsanObjectsRequest() { } public VsanQuerySyncingVsanObjectsRequest(VsanQuerySyncingVsanObjectsRequestType body) { VsanQuerySyncingVsanObjects = body; } }
   public class VsanQuerySyncingVsanObjectsResponse { public VsanHostVsanObjectSyncQueryResult returnval; }
   public class VsanQuerySyncingVsanObjectsResponse1 { public VsanQuerySyncingVsanObjectsResponse VsanQuerySyncingVsanObjectsResponse; }
   public class VsanQueryUpgradeStatusExRequest { public VsanQueryUpgradeStatusExRequestType VsanQueryUpgradeStatusEx; public VsanQueryUpgradeStatusExRequest() { } public VsanQueryUpgradeStatusExRequest(VsanQueryUpgradeStatusExRequestType body) { VsanQueryUpgradeStatusEx = body; } }
   public class VsanQueryUpgradeStatusExResponse { public VsanUpgradeStatusEx returnval; }
   public class VsanQueryUpgradeStatusExResponse1 { public VsanQueryUpgradeStatusExResponse VsanQueryUpgradeStatusExResponse; }
   public class VsanQueryVcClusterCreateVmHealthHistoryTestRequest { public VsanQueryVcClusterCreateVmHealthHistoryTestRequestType VsanQueryVcClusterCreateVmHealthHistoryTest; public VsanQueryVcClusterCreateVmHealthHistoryTestRequest() { } public VsanQueryVcClusterCreateVmHealthHistoryTestRequest(VsanQueryVcClusterCreateVmHealthHistoryTestRequestType body) { VsanQueryVcClusterCreateVmHealthHistoryTest = body; } }
   public class VsanQueryVcClusterCreateVmHealthHistoryTestResponse { public VsanClusterCreateVmHealthTestResult[] VsanQueryVcClusterCreateVmHealthHistoryTestResponse1; }
   public class VsanQueryVcClusterCreateVmHealthTestRequest { public VsanQueryVcClusterCreateVmHealthTestRequestType VsanQueryVcClusterCreateVmHealthTest; public VsanQueryVcClusterCreateVmHealthTestRequest() { } public VsanQueryVcClusterCreateVmHealthTestRequest(VsanQueryVcClusterCreateVmHealthTestRequestType body) { VsanQueryVcClusterCreateVmHealthTest = body; } }
   public class VsanQueryVcClusterCreateVmHealthTestResponse { public VsanClusterCreateVmHealthTestResult returnval; }
   public class VsanQueryVcClusterCreateVmHealthTestResponse1 { public VsanQueryVcClusterCreateVmHealthTestResponse VsanQueryVcClusterCreateVmHealthTestResponse; }
   public class VsanQueryVcClusterHealthSummaryRequest { public VsanQueryVcClusterHealthSummaryRequestType VsanQueryVcClusterHealthSummary; public VsanQueryVcClusterHealthSummaryRequest() { } public VsanQueryVcClusterHealthSummaryRequest(VsanQueryVcClusterHealthSummaryRequestType body) { VsanQueryVcClusterHealthSummary = body; } }
   public class VsanQueryVcClusterHealthSummaryResponse { public VsanClusterHealthSummary returnval; }
   public class VsanQueryVcClusterHealthSummaryResponse1 { public VsanQueryVcClusterHealthSummaryResponse VsanQueryVcClusterHealthSummaryResponse; }
   public class VsanQueryVcClusterHealthSummaryTaskRequest { public VsanQueryVcClusterHealthSummaryTaskRequestType VsanQueryVcClusterHealthSummaryTask; public VsanQueryVcClusterHealthSummaryTaskRequest() { } public VsanQueryVcClusterHealthSummaryTaskRequest(VsanQueryVcClusterHealthSummaryTaskRequestType body) { VsanQueryVcClusterHealthSummaryTask = body; } }
   public class VsanQueryVcClusterHealthSummaryTaskResponse { public ManagedObjectReference returnval; }
   public class VsanQueryVcClusterHealthSummaryTaskResponse1 { public VsanQueryVcClusterHealthSummaryTaskResponse VsanQueryVcClusterHealthSummaryTaskResponse; }
   public class VsanQueryVcClusterNetworkPerfHistoryTestRequest { public VsanQueryVcClusterNetworkPerfHistoryTestRequestType VsanQueryVcClusterNetworkPerfHistoryTest; public VsanQueryVcClusterNetworkPerfHistoryTestRequest() { } public VsanQueryVcClusterNetworkPerfHistoryTestRequest(VsanQueryVcClusterNetworkPerfHistoryTestRequestType body) { VsanQueryVcClusterNetworkPerfHistoryTest = body; } }
   public class VsanQueryVcClusterNetworkPerfHistoryTestResponse { public VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTestResponse1; }
   public class VsanQueryVcClusterNetworkPerfTaskRequest { public VsanQueryVcClusterNetworkPerfTaskRequestType VsanQueryVcClusterNetworkPerfTask; public VsanQueryVcClusterNetworkPerfTaskRequest() { } public VsanQueryVcClusterNetworkPerfTaskRequest(VsanQueryVcClusterNetworkPerfTaskRequestType body) { VsanQueryVcClusterNetworkPerfTask = body; } }
   public class VsanQueryVcClusterNetworkPerfTaskResponse { public ManagedObjectReference returnval; }
   public class VsanQueryVcClusterNetworkPerfTaskResponse1 { public VsanQueryVcClusterNetworkPerfTaskResponse VsanQueryVcClusterNetworkPerfTaskResponse; }
   public class VsanQueryVcClusterNetworkPerfTestRequest { public VsanQueryVcClusterNetworkPerfTestRequestType VsanQueryVcClusterNetworkPerfTest; public VsanQueryVcClusterNetworkPerfTestRequest() { } public VsanQueryVcClusterNetworkPerfTestRequest(VsanQueryVcClusterNetworkPerfTestRequestType body) { VsanQueryVcClusterNetworkPerfTest = body; } }
   public class VsanQueryVcClusterNetworkPerfTestResponse { public VsanClusterNetworkLoadTestResult returnval; }
   public class VsanQueryVcClusterNetworkPerfTestResponse1 { public VsanQueryVcClusterNetworkPerfTestResponse VsanQueryVcClusterNetworkPerfTestResponse; }
   public class VsanQueryVcClusterObjExtAttrsRequest { public VsanQueryVcClusterObjExtAttrsRequestType VsanQueryVcClusterObjExtAttrs; public VsanQueryVcClusterObjExtAttrsRequest() { } public VsanQueryVcClusterObjExtAttrsRequest(VsanQueryVcClusterObjExtAttrsRequestType body) { VsanQueryVcClusterObjExtAttrs = body; } }
   public class VsanQueryVcClusterObjExtAttrsResponse { public VsanClusterObjectExtAttrs[] VsanQueryVcClusterObjExtAttrsResponse1; }
   public class VsanQueryVcClusterSmartStatsSummaryRequest { public VsanQueryVcClusterSmartStatsSummaryRequestType VsanQueryVcClusterSmartStatsSummary; public VsanQueryVcClusterSmartStatsSummaryRequest() { } public VsanQueryVcClusterSmartStatsSummaryRequest(VsanQueryVcClusterSmartStatsSummaryRequestType body) { VsanQueryVcClusterSmartStatsSummary = body; } }
   public class VsanQueryVcClusterSmartStatsSummaryResponse { public VsanSmartStatsHostSummary[] VsanQueryVcClusterSmartStatsSummaryResponse1; }
   public class VsanQueryVcClusterVmdkLoadHistoryTestRequest { public VsanQueryVcClusterVmdkLoadHistoryTestRequestType VsanQueryVcClusterVmdkLoadHistoryTest; public VsanQueryVcClusterVmdkLoadHistoryTestRequest() { } public VsanQueryVcClusterVmdkLoadHistoryTestRequest(VsanQueryVcClusterVmdkLoadHistoryTestRequestType body) { VsanQueryVcClusterVmdkLoadHistoryTest = body; } }
   public class VsanQueryVcClusterVmdkLoadHistoryTestResponse { public VsanClusterVmdkLoadTestResult[] VsanQueryVcClusterVmdkLoadHistoryTestResponse1; }
   public class VsanQueryVcClusterVmdkWorkloadTypesRequest { public VsanQueryVcClusterVmdkWorkloadTypesRequestType VsanQueryVcClusterVmdkWorkloadTypes; public VsanQueryVcClusterVmdkWorkloadTypesRequest() { } public VsanQueryVcClusterVmdkWorkloadTypesRequest(VsanQueryVcClusterVmdkWorkloadTypesRequestType body) { VsanQueryVcClusterVmdkWorkloadTypes = body; } }
   public class VsanQueryVcClusterVmdkWorkloadTypesResponse { public VsanStorageWorkloadType[] VsanQueryVcClusterVmdkWorkloadTypesResponse1; }
   public class VsanQueryVerifyClusterNetworkSettingsRequest { public VsanQueryVerifyClusterNetworkSettingsRequestType VsanQueryVerifyClusterNetworkSettings; public VsanQueryVerifyClusterNetworkSettingsRequest() { } public VsanQueryVerifyClusterNetworkSettingsRequest(VsanQueryVerifyClusterNetworkSettingsRequestType body) { VsanQueryVerifyClusterNetworkSettings = body; } }
   public class VsanQueryVerifyClusterNetworkSettingsResponse { public VsanClusterNetworkHealthResult returnval; }
   public class VsanQueryVerifyClusterNetworkSettingsResponse1 { public VsanQueryVerifyClusterNetworkSettingsResponse VsanQueryVerifyClusterNetworkSettingsResponse; }
   public class VsanQueryVsanSkyUsageRequest { public VsanQueryVsanSkyUsageRequestType VsanQueryVsanSkyUsage; public VsanQueryVsanSkyUsageRequest() { } public VsanQueryVsanSkyUsageRequest(VsanQueryVsanSkyUsageRequestType body) { VsanQueryVsanSkyUsage = body; } }
   public class VsanQueryVsanSkyUsageResponse { public ManagedObjectReference returnval; }
   public class VsanQueryVsanSkyUsageResponse1 { public VsanQueryVsanSkyUsageResponse VsanQueryVsanSkyUsageResponse; }
   public class VsanQueryWhatIfEvacuationResultRequest { public VsanQueryWhatIfEvacuationResultRequestType VsanQueryWhatIfEvacuationResult; public VsanQueryWhatIfEvacuationResultRequest() { } public VsanQueryWhatIfEvacuationResultRequest(VsanQueryWhatIfEvacuationResultRequestType body) { VsanQueryWhatIfEvacuationResult = body; } }
   public class VsanQueryWhatIfEvacuationResultResponse { public VsanWhatIfEvacResult returnval; }
   public class VsanQueryWhatIfEvacuationResultResponse1 { public VsanQueryWhatIfEvacuationResultResponse VsanQueryWhatIfEvacuationResultResponse; }
   public class VsanQueryZdomScrubberDataRequest { public VsanQueryZdomScrubberDataRequestType VsanQueryZdomScrubberData; public VsanQueryZdomScrubberDataRequest() { } public VsanQueryZdomScrubberDataRequest(VsanQueryZdomScrubberDataRequestType body) { VsanQueryZdomScrubberData = body; } }
   public class VsanQueryZdomScrubberDataResponse { public string returnval; }
   public class VsanQueryZdomScrubberDataResponse1 { public VsanQueryZdomScrubberDataResponse VsanQueryZdomScrubberDataResponse; }
   public class VsanRebalanceClusterRequest { public VsanRebalanceClusterRequestType VsanRebalanceCluster; public VsanRebalanceClusterRequest() { } public VsanRebalanceClusterRequest(VsanRebalanceClusterRequestType body) { VsanRebalanceCluster = body; } }
   public class VsanRebalanceClusterResponse { public ManagedObjectReference returnval; }
   public class VsanRebalanceClusterResponse1 { public VsanRebalanceClusterResponse VsanRebalanceClusterResponse; }
   public class VsanRebalanceFileServiceRequest { public VsanRebalanceFileServiceRequestType VsanRebalanceFileService; public VsanRebalanceFileServiceRequest() { } public VsanRebalanceFileServiceRequest(VsanRebalanceFileServiceRequestType body) { VsanRebalanceFileService = body; } }
   public class VsanRebalanceFileServiceResponse { public ManagedObjectReference returnval; }
   public class VsanRebalanceFileServiceResponse1 { public VsanRebalanceFileServiceResponse VsanRebalanceFileServiceResponse; }
   public class VsanReconfigureFileShareRequest { public VsanReconfigureFileShareRequestType VsanReconfigureFileShare; public VsanReconfigureFileShareRequest() { } public VsanReconfigureFileShareRequest(VsanReconfigureFileShareRequestType body) { VsanReconfigureFileShare = body; } }
   public class VsanReconfigureFileShareResponse { public ManagedObjectReference returnval; }
   public class VsanReconfigureFileShareResponse1 { public VsanReconfigureFileShareResponse VsanReconfigureFileShareResponse; }
   public class VsanRemediateIscsiLunsRuntimeStatusRequest { public VsanRemediateIscsiLunsRuntimeStatusRequestType VsanRemediateIscsiLunsRuntimeStatus; public VsanRemediateIscsiLunsRuntimeStatusRequest() { } public VsanRemediateIscsiLunsRuntimeStatusRequest(VsanRemediateIscsiLunsRuntimeStatusRequestType body) { VsanRemediateIscsiLunsRuntimeStatus = body; } }
   public class VsanRemediateIscsiLunsRuntimeStatusResponse { public ManagedObjectReference returnval; }
   public class VsanRemediateIscsiLunsRuntimeStatusResponse1 { public VsanRemediateIscsiLunsRuntimeStatusResponse VsanRemediateIscsiLunsRuntimeStatusResponse; }
   public class VsanRemediateVsanClusterRequest { public VsanRemediateVsanClusterRequestType VsanRemediateVsanCluster; public VsanRemediateVsanClusterRequest() { } public VsanRemediateVsanClusterRequest(VsanRemediateVsanClusterRequestType body) { VsanRemediateVsanCluster = body; } }
   public class VsanRemediateVsanClusterResponse { public ManagedObjectReference returnval; }
   public class VsanRemediateVsanClusterResponse1 { public VsanRemediateVsanClusterResponse VsanRemediateVsanClusterResponse; }
   public class VsanRemediateVsanHostRequest { public VsanRemediateVsanHostRequestType VsanRemediateVsanHost; public VsanRemediateVsanHostRequest() { } public VsanRemediateVsanHostRequest(VsanRemediateVsanHostRequestType body) { VsanRemediateVsanHost = body; } }
   public class VsanRemediateVsanHostResponse { public ManagedObjectReference returnval; }
   public class VsanRemediateVsanHostResponse1 { public VsanRemediateVsanHostResponse VsanRemediateVsanHostResponse; }
   public class VsanRemediateVsanSkyServiceRequest { public VsanRemediateVsanSkyServiceRequestType VsanRemediateVsanSkyService; public VsanRemediateVsanSkyServiceRequest() { } public VsanRemediateVsanSkyServiceRequest(VsanRemediateVsanSkyServiceRequestType body) { VsanRemediateVsanSkyService = body; } }
   public class VsanRemediateVsanSkyServiceResponse { public ManagedObjectReference returnval; }
   public class VsanRemediateVsanSkyServiceResponse1 { public VsanRemediateVsanSkyServiceResponse VsanRemediateVsanSkyServiceResponse; }
   public class VsanRepairClusterImmediateObjectsRequest { public VsanRepairClusterImmediateObjectsRequestType VsanRepairClusterImmediateObjects; public VsanRepairClusterImmediateObjectsRequest() { } public VsanRepairClusterImmediateObjectsRequest(VsanRepairClusterImmediateObjectsRequestType body) { VsanRepairClusterImmediateObjects = body; } }
   public class VsanRepairClusterImmediateObjectsResponse { public VsanClusterHealthSystemObjectsRepairResult returnval; }
   public class VsanRepairClusterImmediateObjectsResponse1 { public VsanRepairClusterImmediateObjectsResponse VsanRepairClusterImmediateObjectsResponse; }
   public class VsanRetrievePropertiesRequest { public VsanRetrievePropertiesRequestType VsanRetrieveProperties; public VsanRetrievePropertiesRequest() { } public VsanRetrievePropertiesRequest(VsanRetrievePropertiesRequestType body) { VsanRetrieveProperties = body; } }
   public class VsanRetrievePropertiesResponse { public ObjectContent[] VsanRetrievePropertiesResponse1; }
   public class VsanRollbackVdsToVssRequest { public VsanRollbackVdsToVssRequestType VsanRollbackVdsToVss; public VsanRollbackVdsToVssRequest() { } public VsanRollbackVdsToVssRequest(VsanRollbackVdsToVssRequestType body) { VsanRollbackVdsToVss = body; } }
   public class VsanRollbackVdsToVssResponse { public System.Boolean returnval; }
   public class VsanRollbackVdsToVssResponse1 { public VsanRollbackVdsToVssResponse VsanRollbackVdsToVssResponse; }
   public class VsanSetDpClusterSilentChecksRequest { public VsanSetDpClusterSilentChecksRequestType VsanSetDpClusterSilentChecks; public VsanSetDpClusterSilentChecksRequest() { } public VsanSetDpClusterSilentChecksRequest(VsanSetDpClusterSilentChecksRequestType body) { VsanSetDpClusterSilentChecks = body; } }
   public class VsanSetDpClusterSilentChecksResponse { public bool returnval; }
   public class VsanSetDpClusterSilentChecksResponse1 { public VsanSetDpClusterSilentChecksResponse VsanSetDpClusterSilentChecksResponse; }
   public class VsanSetThresholdsRequest { public VsanSetThresholdsRequestType VsanSetThresholds; public VsanSetThresholdsRequest() { } public VsanSetThresholdsRequest(VsanSetThresholdsRequestType body) { VsanSetThresholds = body; } }
   public class VsanSetThresholdsResponse { }
   public class VsanSetTraceObjectPolicyRequest { public VsanSetTraceObjectPolicyRequestType VsanSetTraceObjectPolicy; public VsanSetTraceObjectPolicyRequest() { } public VsanSetTraceObjectPolicyRequest(VsanSetTraceObjectPolicyRequestType body) { VsanSetTraceObjectPolicy = body; } }
   public class VsanSetTraceObjectPolicyResponse { public bool returnval; }
   public class VsanSetTraceObjectPolicyResponse1 { public VsanSetTraceObjectPolicyResponse VsanSetTraceObjectPolicyResponse; }
   public class VsanStartProactiveRebalanceRequest { public VsanStartProactiveRebalanceRequestType VsanStartProactiveRebalance; public VsanStartProactiveRebalanceRequest() { } public VsanStartProactiveRebalanceRequest(VsanStartProactiveRebalanceRequestType body) { VsanStartProactiveRebalance = body; } }
   public class VsanStartProactiveRebalanceResponse { public bool returnval; }
   public class VsanStartProactiveRebalanceResponse1 { public VsanStartProactiveRebalanceResponse VsanStartProactiveRebalanceResponse; }
   public class VsanStopProactiveRebalanceRequest { public VsanStopProactiveRebalanceRequestType VsanStopProactiveRebalance; public VsanStopProactiveRebalanceRequest() { } public VsanStopProactiveRebalanceRequest(VsanStopProactiveRebalanceRequestType body) { VsanStopProactiveRebalance = body; } }
   public class VsanStopProactiveRebalanceResponse { public bool returnval; }
   public class VsanStopProactiveRebalanceResponse1 { public VsanStopProactiveRebalanceResponse VsanStopProactiveRebalanceResponse; }
   public class VsanStopRebalanceClusterRequest { public VsanStopRebalanceClusterRequestType VsanStopRebalanceCluster; public VsanStopRebalanceClusterRequest() { } public VsanStopRebalanceClusterRequest(VsanStopRebalanceClusterRequestType body) { VsanStopRebalanceCluster = body; } }
   public class VsanStopRebalanceClusterResponse { public ManagedObjectReference returnval; }
   public class VsanStopRebalanceClusterResponse1 { public VsanStopRebalanceClusterResponse VsanStopRebalanceClusterResponse; }
   public class VsanUnmountDiskMappingExRequest { public VsanUnmountDiskMappingExRequestType VsanUnmountDiskMappingEx; public VsanUnmountDiskMappingExRequest() { } public VsanUnmountDiskMappingExRequest(VsanUnmountDiskMappingExRequestType body) { VsanUnmountDiskMappingEx = body; } }
   public class VsanUnmountDiskMappingExResponse { public ManagedObjectReference returnval; }
   public class VsanUnmountDiskMappingExResponse1 { public VsanUnmountDiskMappingExResponse VsanUnmountDiskMappingExResponse; }
   public class VsanUnmountStoragePoolDisksRequest { public VsanUnmountStoragePoolDisksRequestType VsanUnmountStoragePoolDisks; public VsanUnmountStoragePoolDisksRequest() { } public VsanUnmountStoragePoolDisksRequest(VsanUnmountStoragePoolDisksRequestType body) { VsanUnmountStoragePoolDisks = body; } }
   public class VsanUnmountStoragePoolDisksResponse { public ManagedObjectReference returnval; }
   public class VsanUnmountStoragePoolDisksResponse1 { public VsanUnmountStoragePoolDisksResponse VsanUnmountStoragePoolDisksResponse; }
   public class VsanUpdateDatastoreSourceRequest { public VsanUpdateDatastoreSourceRequestType VsanUpdateDatastoreSource; public VsanUpdateDatastoreSourceRequest() { } public VsanUpdateDatastoreSourceRequest(VsanUpdateDatastoreSourceRequestType body) { VsanUpdateDatastoreSource = body; } }
   public class VsanUpdateDatastoreSourceResponse { public ManagedObjectReference returnval; }
   public class VsanUpdateDatastoreSourceResponseType { public VsanUpdateDatastoreSourceResponse VsanUpdateDatastoreSourceResponse; }
   public class VsanUpgradeFsvmRequest { public VsanUpgradeFsvmRequestType VsanUpgradeFsvm; public VsanUpgradeFsvmRequest() { } public VsanUpgradeFsvmRequest(VsanUpgradeFsvmRequestType body) { VsanUpgradeFsvm = body; } }
   public class VsanUpgradeFsvmResponse { public ManagedObjectReference returnval; }
   public class VsanUpgradeFsvmResponse1 { public VsanUpgradeFsvmResponse VsanUpgradeFsvmResponse; }
   public class VsanValidateConfigSpecRequest { public VsanValidateConfigSpecRequestType VsanValidateConfigSpec; public VsanValidateConfigSpecRequest() { } public VsanValidateConfigSpecRequest(VsanValidateConfigSpecRequestType body) { VsanValidateConfigSpec = body; } }
   public class VsanValidateConfigSpecResponse { public ClusterComputeResourceValidationResultBase[] VsanValidateConfigSpecResponse1; }
   public class VsanVcAddWitnessHostForClustersRequest { public VsanVcAddWitnessHostForClustersRequestType VsanVcAddWitnessHostForClusters; public VsanVcAddWitnessHostForClustersRequest() { } public VsanVcAddWitnessHostForClustersRequest(VsanVcAddWitnessHostForClustersRequestType body) { VsanVcAddWitnessHostForClusters = body; } }
   public class VsanVcAddWitnessHostForClustersResponse { public ManagedObjectReference returnval; }
   public class VsanVcAddWitnessHostForClustersResponse1 { public VsanVcAddWitnessHostForClustersResponse VsanVcAddWitnessHostForClustersResponse; }
   public class VsanVcClusterGetHclInfoRequest { public VsanVcClusterGetHclInfoRequestType VsanVcClusterGetHclInfo; public VsanVcClusterGetHclInfoRequest() { } public VsanVcClusterGetHclInfoRequest(VsanVcClusterGetHclInfoRequestType body) { VsanVcClusterGetHclInfo = body; } }
   public class VsanVcClusterGetHclInfoResponse { public VsanClusterHclInfo returnval; }
   public class VsanVcClusterGetHclInfoResponse1 { public VsanVcClusterGetHclInfoResponse VsanVcClusterGetHclInfoResponse; }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsRequest { public VsanVcClusterQueryVerifyHealthSystemVersionsRequestType VsanVcClusterQueryVerifyHealthSystemVersions; public VsanVcClusterQueryVerifyHealthSystemVersionsRequest() { } public VsanVcClusterQueryVerifyHealthSystemVersionsRequest(VsanVcClusterQueryVerifyHealthSystemVersionsRequestType body) { VsanVcClusterQueryVerifyHealthSystemVersions = body; } }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsResponse { public VsanClusterHealthSystemVersionResult returnval; }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsResponse1 { public VsanVcClusterQueryVerifyHealthSystemVersionsResponse VsanVcClusterQueryVerifyHealthSystemVersionsResponse; }
   public class VsanVcClusterRunVmdkLoadTestRequest { public VsanVcClusterRunVmdkLoadTestRequestType VsanVcClusterRunVmdkLoadTest; public VsanVcClusterRunVmdkLoadTestRequest() { } public VsanVcClusterRunVmdkLoadTestRequest(VsanVcClusterRunVmdkLoadTestRequestType body) { VsanVcClusterRunVmdkLoadTest = body; } }
   public class VsanVcClusterRunVmdkLoadTestResponse { public ManagedObjectReference returnval; }
   public class VsanVcClusterRunVmdkLoadTestResponse1 { public VsanVcClusterRunVmdkLoadTestResponse VsanVcClusterRunVmdkLoadTestResponse; }
   public class VsanVcReplaceWitnessHostForClustersRequest { public VsanVcReplaceWitnessHostForClustersRequestType VsanVcReplaceWitnessHostForClusters; public VsanVcReplaceWitnessHostForClustersRequest() { } public VsanVcReplaceWitnessHostForClustersRequest(VsanVcReplaceWitnessHostForClustersRequestType body) { VsanVcReplaceWitnessHostForClusters = body; } }
   public class VsanVcReplaceWitnessHostForClustersResponse { public ManagedObjectReference returnval; }
   public class VsanVcReplaceWitnessHostForClustersResponse1 { public VsanVcReplaceWitnessHostForClustersResponse VsanVcReplaceWitnessHostForClustersResponse; }
   public class VsanVcUpdateHclDbFromWebRequest { public VsanVcUpdateHclDbFromWebRequestType VsanVcUpdateHclDbFromWeb; public VsanVcUpdateHclDbFromWebRequest() { } public VsanVcUpdateHclDbFromWebRequest(VsanVcUpdateHclDbFromWebRequestType body) { VsanVcUpdateHclDbFromWeb = body; } }
   public class VsanVcUpdateHclDbFromWebResponse { public bool returnval; }
   public class VsanVcUpdateHclDbFromWebResponse1 { public VsanVcUpdateHclDbFromWebResponse VsanVcUpdateHclDbFromWebResponse; }
   public class VsanVcUploadHclDbRequest { public VsanVcUploadHclDbRequestType VsanVcUploadHclDb; public VsanVcUploadHclDbRequest() { } public VsanVcUploadHclDbRequest(VsanVcUploadHclDbRequestType body) { VsanVcUploadHclDb = body; } }
   public class VsanVcUploadHclDbResponse { public bool returnval; }
   public class VsanVcUploadHclDbResponse1 { public VsanVcUploadHclDbResponse VsanVcUploadHclDbResponse; }
   public class VsanVcUploadReleaseDbRequest { public VsanVcUploadReleaseDbRequestType VsanVcUploadReleaseDb; public VsanVcUploadReleaseDbRequest() { } public VsanVcUploadReleaseDbRequest(VsanVcUploadReleaseDbRequestType body) { VsanVcUploadReleaseDb = body; } }
   public class VsanVcUploadReleaseDbResponse { }
   public class VsanVcsaGetBootstrapProgressRequest { public VsanVcsaGetBootstrapProgressRequestType VsanVcsaGetBootstrapProgress; public VsanVcsaGetBootstrapProgressRequest() { } public VsanVcsaGetBootstrapProgressRequest(VsanVcsaGetBootstrapProgressRequestType body) { VsanVcsaGetBootstrapProgress = body; } }
   public class VsanVcsaGetBootstrapProgressResponse { public VsanVcsaDeploymentProgress[] VsanVcsaGetBootstrapProgressResponse1; }
   public class VsanVdsGetMigrationPlanRequest { public VsanVdsGetMigrationPlanRequestType VsanVdsGetMigrationPlan; public VsanVdsGetMigrationPlanRequest() { } public VsanVdsGetMigrationPlanRequest(VsanVdsGetMigrationPlanRequestType body) { VsanVdsGetMigrationPlan = body; } }
   public class VsanVdsGetMigrationPlanResponse { public VsanVdsMigrationPlan returnval; }
   public class VsanVdsGetMigrationPlanResponse1 { public VsanVdsGetMigrationPlanResponse VsanVdsGetMigrationPlanResponse; }
   public class VsanVdsMigrateVssRequest { public VsanVdsMigrateVssRequestType VsanVdsMigrateVss; public VsanVdsMigrateVssRequest() { } public VsanVdsMigrateVssRequest(VsanVdsMigrateVssRequestType body) { VsanVdsMigrateVss = body; } }
   public class VsanVdsMigrateVssResponse { public ManagedObjectReference returnval; }
   public class VsanVdsMigrateVssResponse1 { public VsanVdsMigrateVssResponse VsanVdsMigrateVssResponse; }
   public class VsanVibInstallPreflightCheckRequest { public VsanVibInstallPreflightCheckRequestType VsanVibInstallPreflightCheck; public VsanVibInstallPreflightCheckRequest() { } public VsanVibInstallPreflightCheckRequest(VsanVibInstallPreflightCheckRequestType body) { VsanVibInstallPreflightCheck = body; } }
   public class VsanVibInstallPreflightCheckResponse { public VsanVibInstallPreflightStatus returnval; }
   public class VsanVibInstallPreflightCheckResponse1 { public VsanVibInstallPreflightCheckResponse VsanVibInstallPreflightCheckResponse; }
   public class VsanVibInstall_TaskRequest { public VsanVibInstallRequestType VsanVibInstall_Task; public VsanVibInstall_TaskRequest() { } public VsanVibInstall_TaskRequest(VsanVibInstallRequestType body) { VsanVibInstall_Task = body; } }
   public class VsanVibInstall_TaskResponse { public ManagedObjectReference returnval; }
   public class VsanVibInstall_TaskResponse1 { public VsanVibInstall_TaskResponse VsanVibInstall_TaskResponse; }
   public class VsanVibScanRequest { public VsanVibScanRequestType VsanVibScan; public VsanVibScanRequest() { } public VsanVibScanRequest(VsanVibScanRequestType body) { VsanVibScan = body; } }
   public class VsanVibScanResponse { public VsanVibScanResult[] VsanVibScanResponse1; }
   public class VsanVitAddIscsiInitiatorGroupRequest { public VsanVitAddIscsiInitiatorGroupRequestType VsanVitAddIscsiInitiatorGroup; public VsanVitAddIscsiInitiatorGroupRequest() { } public VsanVitAddIscsiInitiatorGroupRequest(VsanVitAddIscsiInitiatorGroupRequestType body) { VsanVitAddIscsiInitiatorGroup = body; } }
   public class VsanVitAddIscsiInitiatorGroupResponse { }
   public class VsanVitAddIscsiInitiatorsToGroupRequest { public VsanVitAddIscsiInitiatorsToGroupRequestType VsanVitAddIscsiInitiatorsToGroup; public VsanVitAddIscsiInitiatorsToGroupRequest() { } public VsanVitAddIscsiInitiatorsToGroupRequest(VsanVitAddIscsiInitiatorsToGroupRequestType body) { VsanVitAddIscsiInitiatorsToGroup = body; } }
   public class VsanVitAddIscsiInitiatorsToGroupResponse { }
   public class VsanVitAddIscsiInitiatorsToTargetRequest { public VsanVitAddIscsiInitiatorsToTargetRequestType VsanVitAddIscsiInitiatorsToTarget; public VsanVitAddIscsiInitiatorsToTargetRequest() { } public VsanVitAddIscsiInitiatorsToTargetRequest(VsanVitAddIscsiInitiatorsToTargetRequestType body) { VsanVitAddIscsiInitiatorsToTarget = body; } }
   public class VsanVitAddIscsiInitiatorsToTargetResponse { }
   public class VsanVitAddIscsiLUNRequest { public VsanVitAddIscsiLUNRequestType VsanVitAddIscsiLUN; public VsanVitAddIscsiLUNRequest() { } public VsanVitAddIscsiLUNRequest(VsanVitAddIscsiLUNRequestType body) { VsanVitAddIscsiLUN = body; } }
   public class VsanVitAddIscsiLUNResponse { public ManagedObjectReference returnval; }
   public class VsanVitAddIscsiLUNResponse1 { public VsanVitAddIscsiLUNResponse VsanVitAddIscsiLUNResponse; }
   public class VsanVitAddIscsiTargetRequest { public VsanVitAddIscsiTargetRequestType VsanVitAddIscsiTarget; public VsanVitAddIscsiTargetRequest() { } public VsanVitAddIscsiTargetRequest(VsanVitAddIscsiTargetRequestType body) { VsanVitAddIscsiTarget = body; } }
   public class VsanVitAddIscsiTargetResponse { public ManagedObjectReference returnval; }
   public class VsanVitAddIscsiTargetResponse1 { public VsanVitAddIscsiTargetResponse VsanVitAddIscsiTargetResponse; }
   public class VsanVitAddIscsiTargetToGroupRequest { public VsanVitAddIscsiTargetToGroupRequestType VsanVitAddIscsiTargetToGroup; public VsanVitAddIscsiTargetToGroupRequest() { } public VsanVitAddIscsiTargetToGroupRequest(VsanVitAddIscsiTargetToGroupRequestType body) { VsanVitAddIscsiTargetToGroup = body; } }
   public class VsanVitAddIscsiTargetToGroupResponse { }
   public class VsanVitEditIscsiLUNRequest { public VsanVitEditIscsiLUNRequestType VsanVitEditIscsiLUN; public VsanVitEditIscsiLUNRequest() { } public VsanVitEditIscsiLUNRequest(VsanVitEditIscsiLUNRequestType body) { VsanVitEditIscsiLUN = body; } }
   public class VsanVitEditIscsiLUNResponse { public ManagedObjectReference returnval; }
   public class VsanVitEditIscsiLUNResponse1 { public VsanVitEditIscsiLUNResponse VsanVitEditIscsiLUNResponse; }
   public class VsanVitEditIscsiTargetRequest { public VsanVitEditIscsiTargetRequestType VsanVitEditIscsiTarget; public VsanVitEditIscsiTargetRequest() { } public VsanVitEditIscsiTargetRequest(VsanVitEditIscsiTargetRequestType body) { VsanVitEditIscsiTarget = body; } }
   public class VsanVitEditIscsiTargetResponse { public ManagedObjectReference returnval; }
   public class VsanVitEditIscsiTargetResponse1 { public VsanVitEditIscsiTargetResponse VsanVitEditIscsiTargetResponse; }
   public class VsanVitGetHomeObjectRequest { public VsanVitGetHomeObjectRequestType VsanVitGetHomeObject; public VsanVitGetHomeObjectRequest() { } public VsanVitGetHomeObjectRequest(VsanVitGetHomeObjectRequestType body) { VsanVitGetHomeObject = body; } }
   public class VsanVitGetHomeObjectResponse { public VsanObjectInformation returnval; }
   public class VsanVitGetHomeObjectResponse1 { public VsanVitGetHomeObjectResponse VsanVitGetHomeObjectResponse; }
   public class VsanVitGetIscsiInitiatorGroupRequest { public VsanVitGetIscsiInitiatorGroupRequestType VsanVitGetIscsiInitiatorGroup; public VsanVitGetIscsiInitiatorGroupRequest() { } public VsanVitGetIscsiInitiatorGroupRequest(VsanVitGetIscsiInitiatorGroupRequestType body) { VsanVitGetIscsiInitiatorGroup = body; } }
   public class VsanVitGetIscsiInitiatorGroupResponse { public VsanIscsiInitiatorGroup returnval; }
   public class VsanVitGetIscsiInitiatorGroupResponse1 { public VsanVitGetIscsiInitiatorGroupResponse VsanVitGetIscsiInitiatorGroupResponse; }
   public class VsanVitGetIscsiInitiatorGroupsRequest { public VsanVitGetIscsiInitiatorGroupsRequestType VsanVitGetIscsiInitiatorGroups; public VsanVitGetIscsiInitiatorGroupsRequest() { } public VsanVitGetIscsiInitiatorGroupsRequest(VsanVitGetIscsiInitiatorGroupsRequestType body) { VsanVitGetIscsiInitiatorGroups = body; } }
   public class VsanVitGetIscsiInitiatorGroupsResponse { public VsanIscsiInitiatorGroup[] VsanVitGetIscsiInitiatorGroupsResponse1; }
   public class VsanVitGetIscsiLUNRequest { public VsanVitGetIscsiLUNRequestType VsanVitGetIscsiLUN; public VsanVitGetIscsiLUNRequest() { } public VsanVitGetIscsiLUNRequest(VsanVitGetIscsiLUNRequestType body) { VsanVitGetIscsiLUN = body; } }
   public class VsanVitGetIscsiLUNResponse { public VsanIscsiLUN returnval; }
   public class VsanVitGetIscsiLUNResponse1 { public VsanVitGetIscsiLUNResponse VsanVitGetIscsiLUNResponse; }
   public class VsanVitGetIscsiLUNsRequest { public VsanVitGetIscsiLUNsRequestType VsanVitGetIscsiLUNs; public VsanVitGetIscsiLUNsRequest() { } public VsanVitGetIscsiLUNsRequest(VsanVitGetIscsiLUNsRequestType body) { VsanVitGetIscsiLUNs = body; } }
   public class VsanVitGetIscsiLUNsResponse { public VsanIscsiLUN[] VsanVitGetIscsiLUNsResponse1; }
   public class VsanVitGetIscsiTargetRequest { public VsanVitGetIscsiTargetRequestType VsanVitGetIscsiTarget; public VsanVitGetIscsiTargetRequest() { } public VsanVitGetIscsiTargetRequest(VsanVitGetIscsiTargetRequestType body) { VsanVitGetIscsiTarget = body; } }
   public class VsanVitGetIscsiTargetResponse { public VsanIscsiTarget returnval; }
   public class VsanVitGetIscsiTargetResponse1 { public VsanVitGetIscsiTargetResponse VsanVitGetIscsiTargetResponse; }
   public class VsanVitGetIscsiTargetsRequest { public VsanVitGetIscsiTargetsRequestType VsanVitGetIscsiTargets; public VsanVitGetIscsiTargetsRequest() { } public VsanVitGetIscsiTargetsRequest(VsanVitGetIscsiTargetsRequestType body) { VsanVitGetIscsiTargets = body; } }
   public class VsanVitGetIscsiTargetsResponse { public VsanIscsiTarget[] VsanVitGetIscsiTargetsResponse1; }
   public class VsanVitQueryIscsiTargetServiceVersionRequest { public VsanVitQueryIscsiTargetServiceVersionRequestType VsanVitQueryIscsiTargetServiceVersion; public VsanVitQueryIscsiTargetServiceVersionRequest() { } public VsanVitQueryIscsiTargetServiceVersionRequest(VsanVitQueryIscsiTargetServiceVersionRequestType body) { VsanVitQueryIscsiTargetServiceVersion = body; } }
   public class VsanVitQueryIscsiTargetServiceVersionResponse { public string returnval; }
   public class VsanVitQueryIscsiTargetServiceVersionResponse1 { public VsanVitQueryIscsiTargetServiceVersionResponse VsanVitQueryIscsiTargetServiceVersionResponse; }
   public class VsanVitRemoveIscsiInitiatorGroupRequest { public VsanVitRemoveIscsiInitiatorGroupRequestType VsanVitRemoveIscsiInitiatorGroup; public VsanVitRemoveIscsiInitiatorGroupRequest() { } public VsanVitRemoveIscsiInitiatorGroupRequest(VsanVitRemoveIscsiInitiatorGroupRequestType body) { VsanVitRemoveIscsiInitiatorGroup = body; } }
   public class VsanVitRemoveIscsiInitiatorGroupResponse { }
   public class VsanVitRemoveIscsiInitiatorsFromGroupRequest { public VsanVitRemoveIscsiInitiatorsFromGroupRequestType VsanVitRemoveIscsiInitiatorsFromGroup; public VsanVitRemoveIscsiInitiatorsFromGroupRequest() { } public VsanVitRemoveIscsiInitiatorsFromGroupRequest(VsanVitRemoveIscsiInitiatorsFromGroupRequestType body) { VsanVitRemoveIscsiInitiatorsFromGroup = body; } }
   public class VsanVitRemoveIscsiInitiatorsFromGroupResponse { }
   public class VsanVitRemoveIscsiInitiatorsFromTargetRequest { public VsanVitRemoveIscsiInitiatorsFromTargetRequestType VsanVitRemoveIscsiInitiatorsFromTarget; public VsanVitRemoveIscsiInitiatorsFromTargetRequest() { } public VsanVitRemoveIscsiInitiatorsFromTargetRequest(VsanVitRemoveIscsiInitiatorsFromTargetRequestType body) { VsanVitRemoveIscsiInitiatorsFromTarget = body; } }
   public class VsanVitRemoveIscsiInitiatorsFromTargetResponse { }
   public class VsanVitRemoveIscsiLUNRequest { public VsanVitRemoveIscsiLUNRequestType VsanVitRemoveIscsiLUN; public VsanVitRemoveIscsiLUNRequest() { } public VsanVitRemoveIscsiLUNRequest(VsanVitRemoveIscsiLUNRequestType body) { VsanVitRemoveIscsiLUN = body; } }
   public class VsanVitRemoveIscsiLUNResponse { public ManagedObjectReference returnval; }
   public class VsanVitRemoveIscsiLUNResponse1 { public VsanVitRemoveIscsiLUNResponse VsanVitRemoveIscsiLUNResponse; }
   public class VsanVitRemoveIscsiTargetRequest { public VsanVitRemoveIscsiTargetRequestType VsanVitRemoveIscsiTarget; public VsanVitRemoveIscsiTargetRequest() { } public VsanVitRemoveIscsiTargetRequest(VsanVitRemoveIscsiTargetRequestType body) { VsanVitRemoveIscsiTarget = body; } }
   public class VsanVitRemoveIscsiTargetResponse { public ManagedObjectReference returnval; }
   public class VsanVitRemoveIscsiTargetResponse1 { public VsanVitRemoveIscsiTargetResponse VsanVitRemoveIscsiTargetResponse; }
   public class VsanVitRemoveIscsiTargetFromGroupRequest { public VsanVitRemoveIscsiTargetFromGroupRequestType VsanVitRemoveIscsiTargetFromGroup; public VsanVitRemoveIscsiTargetFromGroupRequest() { } public VsanVitRemoveIscsiTargetFromGroupRequest(VsanVitRemoveIscsiTargetFromGroupRequestType body) { VsanVitRemoveIscsiTargetFromGroup = body; } }
   public class VsanVitRemoveIscsiTargetFromGroupResponse { }
   public class VsanVssMigrateVdsRequest { public VsanVssMigrateVdsRequestType VsanVssMigrateVds; public VsanVssMigrateVdsRequest() { } public VsanVssMigrateVdsRequest(VsanVssMigrateVdsRequestType body) { VsanVssMigrateVds = body; } }
   public class VsanVssMigrateVdsResponse { public ManagedObjectReference returnval; }
   public class VsanVssMigrateVdsResponse1 { public VsanVssMigrateVdsResponse VsanVssMigrateVdsResponse; }
   public class VsanWaitForVsanHealthGenerationIdChangeRequest { public VsanWaitForVsanHealthGenerationIdChangeRequestType VsanWaitForVsanHealthGenerationIdChange; public VsanWaitForVsanHealthGenerationIdChangeRequest() { } public VsanWaitForVsanHealthGenerationIdChangeRequest(VsanWaitForVsanHealthGenerationIdChangeRequestType body) { VsanWaitForVsanHealthGenerationIdChange = body; } }
   public class VsanWaitForVsanHealthGenerationIdChangeResponse { public bool returnval; }
   public class VsanWaitForVsanHealthGenerationIdChangeResponse1 { public VsanWaitForVsanHealthGenerationIdChangeResponse VsanWaitForVsanHealthGenerationIdChangeResponse; }
   [System.ServiceModel.ServiceContract(Namespace = "urn:vsan")]
   public interface VsanhealthPortType
   {
      [System.ServiceModel.OperationContract]
      CnsAttachVolumeResponse1 CnsAttachVolume(CnsAttachVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsConfigureVolumeACLsResponse1 CnsConfigureVolumeACLs(CnsConfigureVolumeACLsRequest request);
      [System.ServiceModel.OperationContract]
      CnsCreateSnapshotsResponse1 CnsCreateSnapshots(CnsCreateSnapshotsRequest request);
      [System.ServiceModel.OperationContract]
      CnsCreateVolumeResponse1 CnsCreateVolume(CnsCreateVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsDeleteSnapshotsResponse1 CnsDeleteSnapshots(CnsDeleteSnapshotsRequest request);
      [System.ServiceModel.OperationContract]
      CnsDeleteVolumeResponse1 CnsDeleteVolume(CnsDeleteVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsDetachVolumeResponse1 CnsDetachVolume(CnsDetachVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsExtendVolumeResponse1 CnsExtendVolume(CnsExtendVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsQueryAsyncResponse1 CnsQueryAsync(CnsQueryAsyncRequest request);
      [System.ServiceModel.OperationContract]
      CnsQueryVolumeResponse1 CnsQueryVolume(CnsQueryVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsReconfigVolumePolicyResponse1 CnsReconfigVolumePolicy(CnsReconfigVolumePolicyRequest request);
      [System.ServiceModel.OperationContract]
      CnsRelocateVolumeResponse1 CnsRelocateVolume(CnsRelocateVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsSyncVolumeResponse1 CnsSyncVolume(CnsSyncVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsUnregisterVolumeResponse1 CnsUnregisterVolume(CnsUnregisterVolumeRequest request);
      [System.ServiceModel.OperationContract]
      CnsUpdateVolumeCryptoResponse1 CnsUpdateVolumeCrypto(CnsUpdateVolumeCryptoRequest request);
      [System.ServiceModel.OperationContract]
      CnsUpdateVolumeMetadataResponse1 CnsUpdateVolumeMetadata(CnsUpdateVolumeMetadataRequest request);
      [System.ServiceModel.OperationContract]
      CreateIOTripAnalyzerRecurrencesResponse CreateIOTripAnalyzerRecurrences(CreateIOTripAnalyzerRecurrencesRequest request);
      [System.ServiceModel.OperationContract]
      DeleteIoInsightInstanceResponse DeleteIoInsightInstance(DeleteIoInsightInstanceRequest request);
      [System.ServiceModel.OperationContract]
      EditIOTripAnalyzerRecurrencesResponse EditIOTripAnalyzerRecurrences(EditIOTripAnalyzerRecurrencesRequest request);
      [System.ServiceModel.OperationContract]
      EnterPartialMaintenanceMode_TaskResponse1 EnterPartialMaintenanceMode_Task(EnterPartialMaintenanceMode_TaskRequest request);
      [System.ServiceModel.OperationContract]
      ExitPartialMaintenanceMode_TaskResponse1 ExitPartialMaintenanceMode_Task(ExitPartialMaintenanceMode_TaskRequest request);
      [System.ServiceModel.OperationContract]
      FetchIsoDepotCookieResponse FetchIsoDepotCookie(FetchIsoDepotCookieRequest request);
      [System.ServiceModel.OperationContract]
      GetIOTripAnalyzerSchedulerConfigResponse1 GetIOTripAnalyzerSchedulerConfig(GetIOTripAnalyzerSchedulerConfigRequest request);
      [System.ServiceModel.OperationContract]
      GetScanStatusResponse1 GetScanStatus(GetScanStatusRequest request);
      [System.ServiceModel.OperationContract]
      GetVsanPerfDiagnosisResultResponse GetVsanPerfDiagnosisResult(GetVsanPerfDiagnosisResultRequest request);
      [System.ServiceModel.OperationContract]
      GetVsanVumConfigResponse1 GetVsanVumConfig(GetVsanVumConfigRequest request);
      [System.ServiceModel.OperationContract]
      InitializeDiskMappingsResponse1 InitializeDiskMappings(InitializeDiskMappingsRequest request);
      [System.ServiceModel.OperationContract]
      IsFileAnalyticsFeatureSupportedResponse1 IsFileAnalyticsFeatureSupported(IsFileAnalyticsFeatureSupportedRequest request);
      [System.ServiceModel.OperationContract]
      MountPrecheckResponseType MountPrecheck(MountPrecheckRequest request);
      [System.ServiceModel.OperationContract]
      PerformClusterPowerActionResponse1 PerformClusterPowerAction(PerformClusterPowerActionRequest request);
      [System.ServiceModel.OperationContract]
      PerformVsanUpgradeExResponse1 PerformVsanUpgradeEx(PerformVsanUpgradeExRequest request);
      [System.ServiceModel.OperationContract]
      PerformVsanUpgradePreflightAsyncCheck_TaskResponse1 PerformVsanUpgradePreflightAsyncCheck_Task(PerformVsanUpgradePreflightAsyncCheck_TaskRequest request);
      [System.ServiceModel.OperationContract]
      PerformVsanUpgradePreflightCheckExResponse1 PerformVsanUpgradePreflightCheckEx(PerformVsanUpgradePreflightCheckExRequest request);
      [System.ServiceModel.OperationContract]
      QueryClusterDataEfficiencyCapacityStateResponse1 QueryClusterDataEfficiencyCapacityState(QueryClusterDataEfficiencyCapacityStateRequest request);
      [System.ServiceModel.OperationContract]
      QueryClusterPowerContextResponse1 QueryClusterPowerContext(QueryClusterPowerContextRequest request);
      [System.ServiceModel.OperationContract]
      QueryDiskMappingsResponse QueryDiskMappings(QueryDiskMappingsRequest request);
      [System.ServiceModel.OperationContract]
      QueryIODiagnosticsInstancesResponse QueryIODiagnosticsInstances(QueryIODiagnosticsInstancesRequest request);
      [System.ServiceModel.OperationContract]
      QueryIODiagnosticsStatsResponse QueryIODiagnosticsStats(QueryIODiagnosticsStatsRequest request);
      [System.ServiceModel.OperationContract]
      QueryIoInsightInstancesResponse QueryIoInsightInstances(QueryIoInsightInstancesRequest request);
      [System.ServiceModel.OperationContract]
      QueryRemoteServerClustersResponse QueryRemoteServerClusters(QueryRemoteServerClustersRequest request);
      [System.ServiceModel.OperationContract]
      QuerySharedWitnessClusterInfoResponse QuerySharedWitnessClusterInfo(QuerySharedWitnessClusterInfoRequest request);
      [System.ServiceModel.OperationContract]
      QuerySharedWitnessCompatibilityResponse1 QuerySharedWitnessCompatibility(QuerySharedWitnessCompatibilityRequest request);
      [System.ServiceModel.OperationContract]
      QuerySyncingVsanObjectsSummaryResponse1 QuerySyncingVsanObjectsSummary(QuerySyncingVsanObjectsSummaryRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanCloudHealthStatusResponse1 QueryVsanCloudHealthStatus(QueryVsanCloudHealthStatusRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanManagedDisksResponse1 QueryVsanManagedDisks(QueryVsanManagedDisksRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanManagedStorageSpaceUsageResponse QueryVsanManagedStorageSpaceUsage(QueryVsanManagedStorageSpaceUsageRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanPerfHotspotEntitiesResponse QueryVsanPerfHotspotEntities(QueryVsanPerfHotspotEntitiesRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanPerfTopEntitiesResponse QueryVsanPerfTopEntities(QueryVsanPerfTopEntitiesRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanVcFileAnalyticsReportsResponse QueryVsanVcFileAnalyticsReports(QueryVsanVcFileAnalyticsReportsRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanVcFileShareDetailsResponse QueryVsanVcFileShareDetails(QueryVsanVcFileShareDetailsRequest request);
      [System.ServiceModel.OperationContract]
      QueryVsanVcFileShareRecentActivityResponse QueryVsanVcFileShareRecentActivity(QueryVsanVcFileShareRecentActivityRequest request);
      [System.ServiceModel.OperationContract]
      RebuildDiskMappingResponse1 RebuildDiskMapping(RebuildDiskMappingRequest request);
      [System.ServiceModel.OperationContract]
      RelayoutObjectsResponse1 RelayoutObjects(RelayoutObjectsRequest request);
      [System.ServiceModel.OperationContract]
      RemoteVcMountPrecheckResponseType RemoteVcMountPrecheck(RemoteVcMountPrecheckRequest request);
      [System.ServiceModel.OperationContract]
      RemoveDiskExResponse1 RemoveDiskEx(RemoveDiskExRequest request);
      [System.ServiceModel.OperationContract]
      RemoveDiskMappingExResponse1 RemoveDiskMappingEx(RemoveDiskMappingExRequest request);
      [System.ServiceModel.OperationContract]
      RemoveIOTripAnalyzerRecurrencesResponse RemoveIOTripAnalyzerRecurrences(RemoveIOTripAnalyzerRecurrencesRequest request);
      [System.ServiceModel.OperationContract]
      RenameIoInsightInstanceResponse RenameIoInsightInstance(RenameIoInsightInstanceRequest request);
      [System.ServiceModel.OperationContract]
      RetrieveAllFlashCapabilitiesResponse RetrieveAllFlashCapabilities(RetrieveAllFlashCapabilitiesRequest request);
      [System.ServiceModel.OperationContract]
      RetrieveSupportedVsanFormatVersionResponse1 RetrieveSupportedVsanFormatVersion(RetrieveSupportedVsanFormatVersionRequest request);
      [System.ServiceModel.OperationContract]
      RunLifecycleCheckResponse1 RunLifecycleCheck(RunLifecycleCheckRequest request);
      [System.ServiceModel.OperationContract]
      RunVcTestMethodResponse1 RunVcTestMethod(RunVcTestMethodRequest request);
      [System.ServiceModel.OperationContract]
      ScanClusterResponse1 ScanCluster(ScanClusterRequest request);
      [System.ServiceModel.OperationContract]
      SetVsanVcgMappingForHwDevicesResponse1 SetVsanVcgMappingForHwDevices(SetVsanVcgMappingForHwDevicesRequest request);
      [System.ServiceModel.OperationContract]
      StartIODiagnosticsTaskResponse1 StartIODiagnosticsTask(StartIODiagnosticsTaskRequest request);
      [System.ServiceModel.OperationContract]
      StartIoInsightResponse1 StartIoInsight(StartIoInsightRequest request);
      [System.ServiceModel.OperationContract]
      StopIoInsightResponse1 StopIoInsight(StopIoInsightRequest request);
      [System.ServiceModel.OperationContract]
      UnmountDiskMappingExResponse1 UnmountDiskMappingEx(UnmountDiskMappingExRequest request);
      [System.ServiceModel.OperationContract]
      UpdateClusterPowerStatusResponse1 UpdateClusterPowerStatus(UpdateClusterPowerStatusRequest request);
      [System.ServiceModel.OperationContract]
      VSANIsWitnessVirtualApplianceResponse VSANIsWitnessVirtualAppliance(VSANIsWitnessVirtualApplianceRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcAddWitnessHostResponse1 VSANVcAddWitnessHost(VSANVcAddWitnessHostRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcConvertToStretchedClusterResponse1 VSANVcConvertToStretchedCluster(VSANVcConvertToStretchedClusterRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcGetPreferredFaultDomainResponse1 VSANVcGetPreferredFaultDomain(VSANVcGetPreferredFaultDomainRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcGetWitnessHostsResponse VSANVcGetWitnessHosts(VSANVcGetWitnessHostsRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcIsWitnessHostResponse1 VSANVcIsWitnessHost(VSANVcIsWitnessHostRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcRemoveWitnessHostResponse1 VSANVcRemoveWitnessHost(VSANVcRemoveWitnessHostRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcRetrieveStretchedClusterVcCapabilityResponse VSANVcRetrieveStretchedClusterVcCapability(VSANVcRetrieveStretchedClusterVcCapabilityRequest request);
      [System.ServiceModel.OperationContract]
      VSANVcSetPreferredFaultDomainResponse1 VSANVcSetPreferredFaultDomain(VSANVcSetPreferredFaultDomainRequest request);
      [System.ServiceModel.OperationContract]
      VosQueryVsanObjectInformationResponse VosQueryVsanObjectInformation(VosQueryVsanObjectInformationRequest request);
      [System.ServiceModel.OperationContract]
      VosSetVsanObjectPolicyResponse1 VosSetVsanObjectPolicy(VosSetVsanObjectPolicyRequest request);
      [System.ServiceModel.OperationContract]
      VsanAddStoragePoolDiskResponse1 VsanAddStoragePoolDisk(VsanAddStoragePoolDiskRequest request);
      [System.ServiceModel.OperationContract]
      VsanAttachVsanSupportBundleToSrResponse1 VsanAttachVsanSupportBundleToSr(VsanAttachVsanSupportBundleToSrRequest request);
      [System.ServiceModel.OperationContract]
      VsanCheckClusterClomdLivenessResponse1 VsanCheckClusterClomdLiveness(VsanCheckClusterClomdLivenessRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterAddSkickyObjectsResponse VsanClusterAddSkickyObjects(VsanClusterAddSkickyObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterCreateFsDomainResponse1 VsanClusterCreateFsDomain(VsanClusterCreateFsDomainRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterCreateShareSnapshotResponse1 VsanClusterCreateShareSnapshot(VsanClusterCreateShareSnapshotRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterFAQueryFileAnalyticsSnapshotsResponse1 VsanClusterFAQueryFileAnalyticsSnapshots(VsanClusterFAQueryFileAnalyticsSnapshotsRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterGetClaimedCapacityResponse1 VsanClusterGetClaimedCapacity(VsanClusterGetClaimedCapacityRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterGetConfigResponse1 VsanClusterGetConfig(VsanClusterGetConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterGetHclInfoResponse1 VsanClusterGetHclInfo(VsanClusterGetHclInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterGetRuntimeStatsResponse VsanClusterGetRuntimeStats(VsanClusterGetRuntimeStatsRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterQueryFileServiceHealthSummaryResponse1 VsanClusterQueryFileServiceHealthSummary(VsanClusterQueryFileServiceHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterQueryFileSharesResponse1 VsanClusterQueryFileShares(VsanClusterQueryFileSharesRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterQueryFsDomainsResponse VsanClusterQueryFsDomains(VsanClusterQueryFsDomainsRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterQueryLocalSkickyObjectsResponse VsanClusterQueryLocalSkickyObjects(VsanClusterQueryLocalSkickyObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterQueryShareSnapshotsResponse1 VsanClusterQueryShareSnapshots(VsanClusterQueryShareSnapshotsRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterQueryVsanSkyHealthResponse1 VsanClusterQueryVsanSkyHealth(VsanClusterQueryVsanSkyHealthRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterReconfigResponse1 VsanClusterReconfig(VsanClusterReconfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterReconfigureFsDomainResponse1 VsanClusterReconfigureFsDomain(VsanClusterReconfigureFsDomainRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterRemoveFsDomainResponse1 VsanClusterRemoveFsDomain(VsanClusterRemoveFsDomainRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterRemoveShareResponse1 VsanClusterRemoveShare(VsanClusterRemoveShareRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterRemoveShareSnapshotResponse1 VsanClusterRemoveShareSnapshot(VsanClusterRemoveShareSnapshotRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterRemoveSkickyObjectsResponse VsanClusterRemoveSkickyObjects(VsanClusterRemoveSkickyObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanCompleteMigrateVmsToVdsResponse VsanCompleteMigrateVmsToVds(VsanCompleteMigrateVmsToVdsRequest request);
      [System.ServiceModel.OperationContract]
      VsanConfigureVcgNotificationServiceResponse1 VsanConfigureVcgNotificationService(VsanConfigureVcgNotificationServiceRequest request);
      [System.ServiceModel.OperationContract]
      VsanCreateDatastoreSourceResponseType VsanCreateDatastoreSource(VsanCreateDatastoreSourceRequest request);
      [System.ServiceModel.OperationContract]
      VsanCreateFileShareResponse1 VsanCreateFileShare(VsanCreateFileShareRequest request);
      [System.ServiceModel.OperationContract]
      VsanDeleteObjects_TaskResponse1 VsanDeleteObjects_Task(VsanDeleteObjects_TaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanDeleteStoragePoolDiskResponse1 VsanDeleteStoragePoolDisk(VsanDeleteStoragePoolDiskRequest request);
      [System.ServiceModel.OperationContract]
      VsanDestroyDatastoreSourceResponseType VsanDestroyDatastoreSource(VsanDestroyDatastoreSourceRequest request);
      [System.ServiceModel.OperationContract]
      VsanDownloadAndInstallVendorTool_TaskResponse1 VsanDownloadAndInstallVendorTool_Task(VsanDownloadAndInstallVendorTool_TaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanDownloadFileServiceOvfResponse1 VsanDownloadFileServiceOvf(VsanDownloadFileServiceOvfRequest request);
      [System.ServiceModel.OperationContract]
      VsanDownloadHclFile_TaskResponse1 VsanDownloadHclFile_Task(VsanDownloadHclFile_TaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanEncryptedClusterRekey_TaskResponse1 VsanEncryptedClusterRekey_Task(VsanEncryptedClusterRekey_TaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanEnterSiteMaintenanceModeResponse1 VsanEnterSiteMaintenanceMode(VsanEnterSiteMaintenanceModeRequest request);
      [System.ServiceModel.OperationContract]
      VsanExitSiteMaintenanceModeResponse1 VsanExitSiteMaintenanceMode(VsanExitSiteMaintenanceModeRequest request);
      [System.ServiceModel.OperationContract]
      VsanFindOvfDownloadUrlResponse1 VsanFindOvfDownloadUrl(VsanFindOvfDownloadUrlRequest request);
      [System.ServiceModel.OperationContract]
      VsanFlashScsiControllerFirmware_TaskResponse1 VsanFlashScsiControllerFirmware_Task(VsanFlashScsiControllerFirmware_TaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetAboutInfoExResponse1 VsanGetAboutInfoEx(VsanGetAboutInfoExRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetCapabilitiesResponse VsanGetCapabilities(VsanGetCapabilitiesRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetClusterRAIDInfoResponse1 VsanGetClusterRAIDInfo(VsanGetClusterRAIDInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetConfigurationLimitsResponse VsanGetConfigurationLimits(VsanGetConfigurationLimitsRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetDiskHclConstraintsResponse VsanGetDiskHclConstraints(VsanGetDiskHclConstraintsRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetDpClusterSilentChecksResponse VsanGetDpClusterSilentChecks(VsanGetDpClusterSilentChecksRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetHclConstraintsResponse1 VsanGetHclConstraints(VsanGetHclConstraintsRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetHclInfoResponse1 VsanGetHclInfo(VsanGetHclInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetHclInfoForEligibleDisksResponse1 VsanGetHclInfoForEligibleDisks(VsanGetHclInfoForEligibleDisksRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetNetworkDiagnosticsHealthInfoResponse1 VsanGetNetworkDiagnosticsHealthInfo(VsanGetNetworkDiagnosticsHealthInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetPrecheckStatusForConversionResponse1 VsanGetPrecheckStatusForConversion(VsanGetPrecheckStatusForConversionRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetProactiveRebalanceInfoResponse1 VsanGetProactiveRebalanceInfo(VsanGetProactiveRebalanceInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetReleaseRecommendationResponse VsanGetReleaseRecommendation(VsanGetReleaseRecommendationRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetResourceCheckStatusResponseType VsanGetResourceCheckStatus(VsanGetResourceCheckStatusRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetSiteMaintenancePrecheckStatusResponse1 VsanGetSiteMaintenancePrecheckStatus(VsanGetSiteMaintenancePrecheckStatusRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetThresholdsResponse VsanGetThresholds(VsanGetThresholdsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthGetVsanClusterSilentChecksResponse VsanHealthGetVsanClusterSilentChecks(VsanHealthGetVsanClusterSilentChecksRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthIsRebalanceRunningResponse1 VsanHealthIsRebalanceRunning(VsanHealthIsRebalanceRunningRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthQueryVsanClusterHealthCheckIntervalResponse1 VsanHealthQueryVsanClusterHealthCheckInterval(VsanHealthQueryVsanClusterHealthCheckIntervalRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthQueryVsanClusterHealthConfigResponse1 VsanHealthQueryVsanClusterHealthConfig(VsanHealthQueryVsanClusterHealthConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthQueryVsanProxyConfigResponse1 VsanHealthQueryVsanProxyConfig(VsanHealthQueryVsanProxyConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthRepairClusterObjectsImmediateResponse1 VsanHealthRepairClusterObjectsImmediate(VsanHealthRepairClusterObjectsImmediateRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSendVsanTelemetryResponse VsanHealthSendVsanTelemetry(VsanHealthSendVsanTelemetryRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetLogLevelResponse VsanHealthSetLogLevel(VsanHealthSetLogLevelRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetVsanClusterHealthCheckIntervalResponse VsanHealthSetVsanClusterHealthCheckInterval(VsanHealthSetVsanClusterHealthCheckIntervalRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetVsanClusterSilentChecksResponse1 VsanHealthSetVsanClusterSilentChecks(VsanHealthSetVsanClusterSilentChecksRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetVsanClusterTelemetryConfigResponse VsanHealthSetVsanClusterTelemetryConfig(VsanHealthSetVsanClusterTelemetryConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthTestVsanClusterTelemetryProxyResponse1 VsanHealthTestVsanClusterTelemetryProxy(VsanHealthTestVsanClusterTelemetryProxyRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthUpdateDefaultDSPolicyRecommendationResponse1 VsanHealthUpdateDefaultDSPolicyRecommendation(VsanHealthUpdateDefaultDSPolicyRecommendationRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostAbortWipeDiskResponse VsanHostAbortWipeDisk(VsanHostAbortWipeDiskRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostCancelResourceCheckResponseType VsanHostCancelResourceCheck(VsanHostCancelResourceCheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostCleanupVmdkLoadTestResponse1 VsanHostCleanupVmdkLoadTest(VsanHostCleanupVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostClomdLivenessResponse1 VsanHostClomdLiveness(VsanHostClomdLivenessRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostCreateVmHealthTestResponse1 VsanHostCreateVmHealthTest(VsanHostCreateVmHealthTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostGetRuntimeStatsResponse1 VsanHostGetRuntimeStats(VsanHostGetRuntimeStatsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostPerformPrecheckForConversionResponse1 VsanHostPerformPrecheckForConversion(VsanHostPerformPrecheckForConversionRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostPerformResourceCheckResponseType VsanHostPerformResourceCheck(VsanHostPerformResourceCheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostPrepareVmdkLoadTestResponse1 VsanHostPrepareVmdkLoadTest(VsanHostPrepareVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryAdvCfgResponse VsanHostQueryAdvCfg(VsanHostQueryAdvCfgRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryCheckLimitsResponse1 VsanHostQueryCheckLimits(VsanHostQueryCheckLimitsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryEncryptionHealthSummaryResponse1 VsanHostQueryEncryptionHealthSummary(VsanHostQueryEncryptionHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryFileServiceHealthSummaryResponse1 VsanHostQueryFileServiceHealthSummary(VsanHostQueryFileServiceHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryHealthSystemVersionResponse1 VsanHostQueryHealthSystemVersion(VsanHostQueryHealthSystemVersionRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryHostInfoByUuidsResponse VsanHostQueryHostInfoByUuids(VsanHostQueryHostInfoByUuidsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryObjectHealthSummaryResponse1 VsanHostQueryObjectHealthSummary(VsanHostQueryObjectHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryPhysicalDiskHealthSummaryResponse1 VsanHostQueryPhysicalDiskHealthSummary(VsanHostQueryPhysicalDiskHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryRunIperfClientResponse1 VsanHostQueryRunIperfClient(VsanHostQueryRunIperfClientRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryRunIperfServerResponse1 VsanHostQueryRunIperfServer(VsanHostQueryRunIperfServerRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQuerySmartStatsResponse1 VsanHostQuerySmartStats(VsanHostQuerySmartStatsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryVerifyNetworkSettingsResponse1 VsanHostQueryVerifyNetworkSettings(VsanHostQueryVerifyNetworkSettingsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryWipeDiskResponse VsanHostQueryWipeDisk(VsanHostQueryWipeDiskRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostRepairImmediateObjectsResponse1 VsanHostRepairImmediateObjects(VsanHostRepairImmediateObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostRunVmdkLoadTestResponse VsanHostRunVmdkLoadTest(VsanHostRunVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostUpdateFirmwareResponse1 VsanHostUpdateFirmware(VsanHostUpdateFirmwareRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostWipeDiskResponse1 VsanHostWipeDisk(VsanHostWipeDiskRequest request);
      [System.ServiceModel.OperationContract]
      VsanMigrateVmsToVdsResponse1 VsanMigrateVmsToVds(VsanMigrateVmsToVdsRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfCreateStatsObjectResponse1 VsanPerfCreateStatsObject(VsanPerfCreateStatsObjectRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfCreateStatsObjectTaskResponse1 VsanPerfCreateStatsObjectTask(VsanPerfCreateStatsObjectTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDeleteStatsObjectResponse1 VsanPerfDeleteStatsObject(VsanPerfDeleteStatsObjectRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDeleteStatsObjectTaskResponse1 VsanPerfDeleteStatsObjectTask(VsanPerfDeleteStatsObjectTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDeleteTimeRangeResponse VsanPerfDeleteTimeRange(VsanPerfDeleteTimeRangeRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDiagnoseResponse VsanPerfDiagnose(VsanPerfDiagnoseRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDiagnoseTaskResponse1 VsanPerfDiagnoseTask(VsanPerfDiagnoseTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfGetAggregatedEntityTypesResponse VsanPerfGetAggregatedEntityTypes(VsanPerfGetAggregatedEntityTypesRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfGetSupportedDiagnosticExceptionsResponse VsanPerfGetSupportedDiagnosticExceptions(VsanPerfGetSupportedDiagnosticExceptionsRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfGetSupportedEntityTypesResponse VsanPerfGetSupportedEntityTypes(VsanPerfGetSupportedEntityTypesRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfGetSupportedHotspotEntityTypesResponse VsanPerfGetSupportedHotspotEntityTypes(VsanPerfGetSupportedHotspotEntityTypesRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryClusterHealthResponse VsanPerfQueryClusterHealth(VsanPerfQueryClusterHealthRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryNodeInformationResponse VsanPerfQueryNodeInformation(VsanPerfQueryNodeInformationRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryPerfResponse VsanPerfQueryPerf(VsanPerfQueryPerfRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryStatsObjectInformationResponse1 VsanPerfQueryStatsObjectInformation(VsanPerfQueryStatsObjectInformationRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryTimeRangesResponse VsanPerfQueryTimeRanges(VsanPerfQueryTimeRangesRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfSaveTimeRangesResponse VsanPerfSaveTimeRanges(VsanPerfSaveTimeRangesRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfSetStatsObjectPolicyResponse1 VsanPerfSetStatsObjectPolicy(VsanPerfSetStatsObjectPolicyRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfToggleVerboseModeResponse VsanPerfToggleVerboseMode(VsanPerfToggleVerboseModeRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerformFileServiceEnablePreflightCheckResponse1 VsanPerformFileServiceEnablePreflightCheck(VsanPerformFileServiceEnablePreflightCheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerformOnlineHealthCheckResponse1 VsanPerformOnlineHealthCheck(VsanPerformOnlineHealthCheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerformPrecheckForConversionResponse1 VsanPerformPrecheckForConversion(VsanPerformPrecheckForConversionRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerformResourceCheckResponseType VsanPerformResourceCheck(VsanPerformResourceCheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerformSiteMaintenancePrecheckResponse1 VsanPerformSiteMaintenancePrecheck(VsanPerformSiteMaintenancePrecheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerformVsanESAConversionResponse1 VsanPerformVsanESAConversion(VsanPerformVsanESAConversionRequest request);
      [System.ServiceModel.OperationContract]
      VsanPostConfigForVcsaResponse1 VsanPostConfigForVcsa(VsanPostConfigForVcsaRequest request);
      [System.ServiceModel.OperationContract]
      VsanPrecheckDatastoreSourceResponseType VsanPrecheckDatastoreSource(VsanPrecheckDatastoreSourceRequest request);
      [System.ServiceModel.OperationContract]
      VsanPrepareVsanForVcsaResponse1 VsanPrepareVsanForVcsa(VsanPrepareVsanForVcsaRequest request);
      [System.ServiceModel.OperationContract]
      VsanPurgeHclFilesResponse VsanPurgeHclFiles(VsanPurgeHclFilesRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryAllSupportedHealthChecksResponse VsanQueryAllSupportedHealthChecks(VsanQueryAllSupportedHealthChecksRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryAttachToSrHistoryResponse VsanQueryAttachToSrHistory(VsanQueryAttachToSrHistoryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterAdvCfgSyncResponse VsanQueryClusterAdvCfgSync(VsanQueryClusterAdvCfgSyncRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterCaptureVsanPcapResponse1 VsanQueryClusterCaptureVsanPcap(VsanQueryClusterCaptureVsanPcapRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterCheckLimitsResponse1 VsanQueryClusterCheckLimits(VsanQueryClusterCheckLimitsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterCreateVmHealthTestResponse1 VsanQueryClusterCreateVmHealthTest(VsanQueryClusterCreateVmHealthTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterDrsStatsResponse VsanQueryClusterDrsStats(VsanQueryClusterDrsStatsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterHealthSystemVersionsResponse1 VsanQueryClusterHealthSystemVersions(VsanQueryClusterHealthSystemVersionsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterHistoricalHealthResponse VsanQueryClusterHistoricalHealth(VsanQueryClusterHistoricalHealthRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterNetworkPerfTestResponse1 VsanQueryClusterNetworkPerfTest(VsanQueryClusterNetworkPerfTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterPhysicalDiskHealthSummaryResponse VsanQueryClusterPhysicalDiskHealthSummary(VsanQueryClusterPhysicalDiskHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterSiteMaintenanceStateResponse VsanQueryClusterSiteMaintenanceState(VsanQueryClusterSiteMaintenanceStateRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryDatastoreSourceResponseType VsanQueryDatastoreSource(VsanQueryDatastoreSourceRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryEntitySpaceUsageResponse VsanQueryEntitySpaceUsage(VsanQueryEntitySpaceUsageRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryFileServiceOvfsResponse VsanQueryFileServiceOvfs(VsanQueryFileServiceOvfsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterResyncOverviewResponse1 VsanQueryVcClusterResyncOverview(VsanQueryVcClusterResyncOverviewRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHcmResyncOverviewResponse1 VsanQueryHcmResyncOverview(VsanQueryHcmResyncOverviewRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetFileServiceOvfInfoResponse VsanGetFileServiceOvfInfo(VsanGetFileServiceOvfInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcDiskManagementSystemGetEffectiveCapacityResponse VsanVcDiskManagementSystemGetEffectiveCapacity(VsanVcDiskManagementSystemGetEffectiveCapacityRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHciMeshDatastoresResponseType VsanQueryHciMeshDatastores(VsanQueryHciMeshDatastoresRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHealthSummaryResponse1 VsanQueryHealthSummary(VsanQueryHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHistoricalHealthResponse VsanQueryHistoricalHealth(VsanQueryHistoricalHealthRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHostDrsStatsResponse1 VsanQueryHostDrsStats(VsanQueryHostDrsStatsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHostEMMStateResponse1 VsanQueryHostEMMState(VsanQueryHostEMMStateRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryHostStatusExResponse VsanQueryHostStatusEx(VsanQueryHostStatusExRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryInaccessibleVmSwapObjectsResponse VsanQueryInaccessibleVmSwapObjects(VsanQueryInaccessibleVmSwapObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryLSOMwbsizeResponse1 VsanQueryLSOMwbsize(VsanQueryLSOMwbsizeRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryNetworkDiagnosticsResponse VsanQueryNetworkDiagnostics(VsanQueryNetworkDiagnosticsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryNvmeCriticalWarningStatsResponse1 VsanQueryNvmeCriticalWarningStats(VsanQueryNvmeCriticalWarningStatsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryObjectIdentitiesResponse1 VsanQueryObjectIdentities(VsanQueryObjectIdentitiesRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryObjectSnapshotsInfoResponse1 VsanQueryObjectSnapshotsInfo(VsanQueryObjectSnapshotsInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryPhysicalPlacementsResponse VsanQueryPhysicalPlacements(VsanQueryPhysicalPlacementsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQuerySpaceUsageResponse1 VsanQuerySpaceUsage(VsanQuerySpaceUsageRequest request);
      [System.ServiceModel.OperationContract]
      VsanQuerySyncingVsanObjectsResponse1 VsanQuerySyncingVsanObjects(VsanQuerySyncingVsanObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryUpgradeStatusExResponse1 VsanQueryUpgradeStatusEx(VsanQueryUpgradeStatusExRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterCreateVmHealthHistoryTestResponse VsanQueryVcClusterCreateVmHealthHistoryTest(VsanQueryVcClusterCreateVmHealthHistoryTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterCreateVmHealthTestResponse1 VsanQueryVcClusterCreateVmHealthTest(VsanQueryVcClusterCreateVmHealthTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterHealthSummaryResponse1 VsanQueryVcClusterHealthSummary(VsanQueryVcClusterHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterHealthSummaryTaskResponse1 VsanQueryVcClusterHealthSummaryTask(VsanQueryVcClusterHealthSummaryTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterNetworkPerfHistoryTestResponse VsanQueryVcClusterNetworkPerfHistoryTest(VsanQueryVcClusterNetworkPerfHistoryTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterNetworkPerfTaskResponse1 VsanQueryVcClusterNetworkPerfTask(VsanQueryVcClusterNetworkPerfTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterNetworkPerfTestResponse1 VsanQueryVcClusterNetworkPerfTest(VsanQueryVcClusterNetworkPerfTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterObjExtAttrsResponse VsanQueryVcClusterObjExtAttrs(VsanQueryVcClusterObjExtAttrsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterSmartStatsSummaryResponse VsanQueryVcClusterSmartStatsSummary(VsanQueryVcClusterSmartStatsSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterVmdkLoadHistoryTestResponse VsanQueryVcClusterVmdkLoadHistoryTest(VsanQueryVcClusterVmdkLoadHistoryTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterVmdkWorkloadTypesResponse VsanQueryVcClusterVmdkWorkloadTypes(VsanQueryVcClusterVmdkWorkloadTypesRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVerifyClusterNetworkSettingsResponse1 VsanQueryVerifyClusterNetworkSettings(VsanQueryVerifyClusterNetworkSettingsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVsanSkyUsageResponse1 VsanQueryVsanSkyUsage(VsanQueryVsanSkyUsageRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryWhatIfEvacuationResultResponse1 VsanQueryWhatIfEvacuationResult(VsanQueryWhatIfEvacuationResultRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryZdomScrubberDataResponse1 VsanQueryZdomScrubberData(VsanQueryZdomScrubberDataRequest request);
      [System.ServiceModel.OperationContract]
      VsanRebalanceClusterResponse1 VsanRebalanceCluster(VsanRebalanceClusterRequest request);
      [System.ServiceModel.OperationContract]
      VsanRebalanceFileServiceResponse1 VsanRebalanceFileService(VsanRebalanceFileServiceRequest request);
      [System.ServiceModel.OperationContract]
      VsanReconfigureFileShareResponse1 VsanReconfigureFileShare(VsanReconfigureFileShareRequest request);
      [System.ServiceModel.OperationContract]
      VsanRemediateIscsiLunsRuntimeStatusResponse1 VsanRemediateIscsiLunsRuntimeStatus(VsanRemediateIscsiLunsRuntimeStatusRequest request);
      [System.ServiceModel.OperationContract]
      VsanRemediateVsanClusterResponse1 VsanRemediateVsanCluster(VsanRemediateVsanClusterRequest request);
      [System.ServiceModel.OperationContract]
      VsanRemediateVsanHostResponse1 VsanRemediateVsanHost(VsanRemediateVsanHostRequest request);
      [System.ServiceModel.OperationContract]
      VsanRemediateVsanSkyServiceResponse1 VsanRemediateVsanSkyService(VsanRemediateVsanSkyServiceRequest request);
      [System.ServiceModel.OperationContract]
      VsanRepairClusterImmediateObjectsResponse1 VsanRepairClusterImmediateObjects(VsanRepairClusterImmediateObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanRetrievePropertiesResponse VsanRetrieveProperties(VsanRetrievePropertiesRequest request);
      [System.ServiceModel.OperationContract]
      VsanRollbackVdsToVssResponse1 VsanRollbackVdsToVss(VsanRollbackVdsToVssRequest request);
      [System.ServiceModel.OperationContract]
      VsanSetDpClusterSilentChecksResponse1 VsanSetDpClusterSilentChecks(VsanSetDpClusterSilentChecksRequest request);
      [System.ServiceModel.OperationContract]
      VsanSetThresholdsResponse VsanSetThresholds(VsanSetThresholdsRequest request);
      [System.ServiceModel.OperationContract]
      VsanSetTraceObjectPolicyResponse1 VsanSetTraceObjectPolicy(VsanSetTraceObjectPolicyRequest request);
      [System.ServiceModel.OperationContract]
      VsanStartProactiveRebalanceResponse1 VsanStartProactiveRebalance(VsanStartProactiveRebalanceRequest request);
      [System.ServiceModel.OperationContract]
      VsanStopProactiveRebalanceResponse1 VsanStopProactiveRebalance(VsanStopProactiveRebalanceRequest request);
      [System.ServiceModel.OperationContract]
      VsanStopRebalanceClusterResponse1 VsanStopRebalanceCluster(VsanStopRebalanceClusterRequest request);
      [System.ServiceModel.OperationContract]
      VsanUnmountDiskMappingExResponse1 VsanUnmountDiskMappingEx(VsanUnmountDiskMappingExRequest request);
      [System.ServiceModel.OperationContract]
      VsanUnmountStoragePoolDisksResponse1 VsanUnmountStoragePoolDisks(VsanUnmountStoragePoolDisksRequest request);
      [System.ServiceModel.OperationContract]
      VsanUpdateDatastoreSourceResponseType VsanUpdateDatastoreSource(VsanUpdateDatastoreSourceRequest request);
      [System.ServiceModel.OperationContract]
      VsanUpgradeFsvmResponse1 VsanUpgradeFsvm(VsanUpgradeFsvmRequest request);
      [System.ServiceModel.OperationContract]
      VsanValidateConfigSpecResponse VsanValidateConfigSpec(VsanValidateConfigSpecRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcAddWitnessHostForClustersResponse1 VsanVcAddWitnessHostForClusters(VsanVcAddWitnessHostForClustersRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcClusterGetHclInfoResponse1 VsanVcClusterGetHclInfo(VsanVcClusterGetHclInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcClusterQueryVerifyHealthSystemVersionsResponse1 VsanVcClusterQueryVerifyHealthSystemVersions(VsanVcClusterQueryVerifyHealthSystemVersionsRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcClusterRunVmdkLoadTestResponse1 VsanVcClusterRunVmdkLoadTest(VsanVcClusterRunVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcReplaceWitnessHostForClustersResponse1 VsanVcReplaceWitnessHostForClusters(VsanVcReplaceWitnessHostForClustersRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcUpdateHclDbFromWebResponse1 VsanVcUpdateHclDbFromWeb(VsanVcUpdateHclDbFromWebRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcUploadHclDbResponse1 VsanVcUploadHclDb(VsanVcUploadHclDbRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcUploadReleaseDbResponse VsanVcUploadReleaseDb(VsanVcUploadReleaseDbRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcsaGetBootstrapProgressResponse VsanVcsaGetBootstrapProgress(VsanVcsaGetBootstrapProgressRequest request);
      [System.ServiceModel.OperationContract]
      VsanVdsGetMigrationPlanResponse1 VsanVdsGetMigrationPlan(VsanVdsGetMigrationPlanRequest request);
      [System.ServiceModel.OperationContract]
      VsanVdsMigrateVssResponse1 VsanVdsMigrateVss(VsanVdsMigrateVssRequest request);
      [System.ServiceModel.OperationContract]
      VsanVibInstallPreflightCheckResponse1 VsanVibInstallPreflightCheck(VsanVibInstallPreflightCheckRequest request);
      [System.ServiceModel.OperationContract]
      VsanVibInstall_TaskResponse1 VsanVibInstall_Task(VsanVibInstall_TaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanVibScanResponse VsanVibScan(VsanVibScanRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitAddIscsiInitiatorGroupResponse VsanVitAddIscsiInitiatorGroup(VsanVitAddIscsiInitiatorGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitAddIscsiInitiatorsToGroupResponse VsanVitAddIscsiInitiatorsToGroup(VsanVitAddIscsiInitiatorsToGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitAddIscsiInitiatorsToTargetResponse VsanVitAddIscsiInitiatorsToTarget(VsanVitAddIscsiInitiatorsToTargetRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitAddIscsiLUNResponse1 VsanVitAddIscsiLUN(VsanVitAddIscsiLUNRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitAddIscsiTargetResponse1 VsanVitAddIscsiTarget(VsanVitAddIscsiTargetRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitAddIscsiTargetToGroupResponse VsanVitAddIscsiTargetToGroup(VsanVitAddIscsiTargetToGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitEditIscsiLUNResponse1 VsanVitEditIscsiLUN(VsanVitEditIscsiLUNRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitEditIscsiTargetResponse1 VsanVitEditIscsiTarget(VsanVitEditIscsiTargetRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetHomeObjectResponse1 VsanVitGetHomeObject(VsanVitGetHomeObjectRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetIscsiInitiatorGroupResponse1 VsanVitGetIscsiInitiatorGroup(VsanVitGetIscsiInitiatorGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetIscsiInitiatorGroupsResponse VsanVitGetIscsiInitiatorGroups(VsanVitGetIscsiInitiatorGroupsRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetIscsiLUNResponse1 VsanVitGetIscsiLUN(VsanVitGetIscsiLUNRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetIscsiLUNsResponse VsanVitGetIscsiLUNs(VsanVitGetIscsiLUNsRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetIscsiTargetResponse1 VsanVitGetIscsiTarget(VsanVitGetIscsiTargetRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitGetIscsiTargetsResponse VsanVitGetIscsiTargets(VsanVitGetIscsiTargetsRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitQueryIscsiTargetServiceVersionResponse1 VsanVitQueryIscsiTargetServiceVersion(VsanVitQueryIscsiTargetServiceVersionRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitRemoveIscsiInitiatorGroupResponse VsanVitRemoveIscsiInitiatorGroup(VsanVitRemoveIscsiInitiatorGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitRemoveIscsiInitiatorsFromGroupResponse VsanVitRemoveIscsiInitiatorsFromGroup(VsanVitRemoveIscsiInitiatorsFromGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitRemoveIscsiInitiatorsFromTargetResponse VsanVitRemoveIscsiInitiatorsFromTarget(VsanVitRemoveIscsiInitiatorsFromTargetRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitRemoveIscsiLUNResponse1 VsanVitRemoveIscsiLUN(VsanVitRemoveIscsiLUNRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitRemoveIscsiTargetResponse1 VsanVitRemoveIscsiTarget(VsanVitRemoveIscsiTargetRequest request);
      [System.ServiceModel.OperationContract]
      VsanVitRemoveIscsiTargetFromGroupResponse VsanVitRemoveIscsiTargetFromGroup(VsanVitRemoveIscsiTargetFromGroupRequest request);
      [System.ServiceModel.OperationContract]
      VsanVssMigrateVdsResponse1 VsanVssMigrateVds(VsanVssMigrateVdsRequest request);
      [System.ServiceModel.OperationContract]
      VsanWaitForVsanHealthGenerationIdChangeResponse1 VsanWaitForVsanHealthGenerationIdChange(VsanWaitForVsanHealthGenerationIdChangeRequest request);
   }
}
