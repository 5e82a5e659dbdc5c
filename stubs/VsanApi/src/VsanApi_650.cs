// Stand-in for the maker's vSAN SOAP binding (port type, request and response messages, data objects)
// in its two namespaces; the data objects carry the properties the vSAN views copy to and from them.

namespace VsanApi_650
{
   /// <summary>
   /// Declares the vSAN SOAP binding as plain data, with three kinds of type. Data objects derive
   /// from DynamicData and hold only auto-properties. Request-type classes use public fields to
   /// carry the managed object reference `_this` and the call's arguments. Each request wrapper
   /// holds one request-type body in a field named after the operation; the body constructor sets
   /// it and the parameterless one leaves it null. Each VsanhealthPortType operation takes one
   /// wrapper and returns a response: scalar and single-object results sit in a returnval field
   /// that a "1"-suffixed class wraps, array results sit directly in a field ending in "Response1",
   /// and operations with no result return an empty class. Optional value-type members are paired
   /// with a boolean ending in "Specified", which XmlSerializer by naming convention uses to decide
   /// whether the element is written. Apart from the wrappers' body constructors, no member holds
   /// logic, checks or defaults beyond C#'s zero and null.
   /// </summary>
   public class CryptoSpec : DynamicData { }
   public class DeviceGroupId : DynamicData
   {
      public string id { get; set; }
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
   /// <summary>
   /// Empty in this stub, unlike the vSphere API base type, which carries dynamicType and
   /// dynamicProperty. No data object here can hold those extra values, and DynamicProperty stands
   /// only as a separate class that nothing in this stub attaches to a data object.
   /// </summary>
   public class DynamicData { }
   public class DynamicProperty : DynamicData
   {
      public string name { get; set; }
      public object val { get; set; }
   }
   public class FaultDomainId : DynamicData
   {
      public string id { get; set; }
   }
   public class FileBackedVirtualDiskSpec : VirtualDiskSpec
   {
      public string diskType { get; set; }
      public string adapterType { get; set; }
      public long capacityKb { get; set; }
      public VirtualMachineProfileSpec[] profile { get; set; }
      public CryptoSpec crypto { get; set; }
   }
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
   public class OptionValue : DynamicData
   {
      public string key { get; set; }
      public object value { get; set; }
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
   public class ReplicationGroupId : DynamicData
   {
      public FaultDomainId faultDomainId { get; set; }
      public DeviceGroupId deviceGroupId { get; set; }
   }
   public class ReplicationSpec : DynamicData
   {
      public ReplicationGroupId replicationGroupId { get; set; }
   }
   public class ResyncIopsInfo : DynamicData
   {
      public System.Int32 resyncIops { get; set; }
   }
   public class SDDCBase : DynamicData { }
   /// <summary>
   /// Holds only a few identity fields. The vSphere API ScsiLun, with its HostDevice base, also
   /// carries members such as vendor, model and operationalState, and HostScsiDisk inherits none of
   /// them here.
   /// </summary>
   public class ScsiLun : DynamicData
   {
      public string key { get; set; }
      public string uuid { get; set; }
      public string canonicalName { get; set; }
      public string displayName { get; set; }
      public string deviceName { get; set; }
      public string lunType { get; set; }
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
   public class VimVsanHostVsanHostCapability : DynamicData
   {
      public ManagedObjectReference host { get; set; }
      public bool isSupported { get; set; }
      public bool isLicensed { get; set; }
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
   /// <summary>
   /// Empty in this stub, whereas in the vSphere API diskType and adapterType belong to this base
   /// type. Here they are declared on FileBackedVirtualDiskSpec, so any other subclass of this base
   /// carries neither.
   /// </summary>
   public class VirtualDiskSpec : DynamicData { }
   public class VirtualMachineDefinedProfileSpec : VirtualMachineProfileSpec
   {
      public string profileId { get; set; }
      public VirtualMachineProfileRawData profileData { get; set; }
      public ReplicationSpec replicationSpec { get; set; }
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
   public class VsanConfigBaseIssue : DynamicData { }
   public class VsanConfigCheckResult : DynamicData
   {
      public bool vsanEnabled { get; set; }
      public VsanConfigBaseIssue[] issues { get; set; }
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
   public class VsanFileServiceDomainConfig : DynamicData
   {
      public string name { get; set; }
      public string[] dnsServerAddresses { get; set; }
      public string[] dnsSuffixes { get; set; }
      public VsanFileServiceIpConfig[] fileServerIpConfig { get; set; }
      public VsanDirectoryServerConfig directoryServerConfig { get; set; }
      public string version { get; set; }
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
   public class VsanGenericClusterBaseIssue : DynamicData { }
   public class VsanGenericClusterBestPracticeHealth : DynamicData
   {
      public bool drsEnabled { get; set; }
      public bool haEnabled { get; set; }
      public VsanGenericClusterBaseIssue[] issues { get; set; }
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
   public class VsanHistoricalHealthTest : DynamicData
   {
      public System.DateTime timestamp { get; set; }
      public string health { get; set; }
      public VsanClusterHealthResultBase[] testDetails { get; set; }
      public VsanHealthCorrelation testCorrelation { get; set; }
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
   public class VsanHostDiskMapping : DynamicData
   {
      public HostScsiDisk ssd { get; set; }
      public HostScsiDisk[] nonSsd { get; set; }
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
   public class VsanMetricProfile : DynamicData
   {
      public string authToken { get; set; }
   }
   public class VsanMetricsConfig : DynamicData
   {
      public VsanMetricProfile[] profiles { get; set; }
   }
   public class VsanNetworkConfigBaseIssue : DynamicData { }
   public class VsanNetworkConfigBestPracticeHealth : DynamicData
   {
      public System.Boolean vdsPresent { get; set; }
      public VsanNetworkConfigBaseIssue[] issues { get; set; }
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
   public class VsanObjectHealth : DynamicData
   {
      public int numObjects { get; set; }
      public string health { get; set; }
      public string[] objUuids { get; set; }
      public string vsanClusterUuid { get; set; }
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
   public class VsanRepairObjectsResult : DynamicData
   {
      public string[] inQueueObjects { get; set; }
      public VsanFailedRepairObjectResult[] failedRepairObjects { get; set; }
      public string[] notInQueueObjects { get; set; }
   }
   public class VsanResourceHealth : DynamicData
   {
      public string resource { get; set; }
      public string health { get; set; }
      public string description { get; set; }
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
   public class VsanStorageWorkloadType : DynamicData
   {
      public VsanVmdkLoadTestSpec[] specs { get; set; }
      public string typeId { get; set; }
      public string name { get; set; }
      public string description { get; set; }
      public long duration { get; set; }
      public bool durationSpecified { get; set; }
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
   /// <summary>
   /// Empty in this stub, unlike the vSphere API upgrade status type, which carries members such as
   /// inProgress, aborted, completed, progress and history. A VsanUpgradeStatusEx here holds only
   /// the precheck members it declares itself.
   /// </summary>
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
   public class VsanVcgDeviceInfo : DynamicData
   {
      public int vcgId { get; set; }
      public string vcgModelName { get; set; }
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
   public class InitializeDiskMappingsRequestType
   {
      public ManagedObjectReference _this;
      public VimVsanHostDiskMappingCreationSpec spec;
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
   public class PerformVsanUpgradePreflightAsyncCheck_TaskRequestType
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
   public class QueryDiskMappingsRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference host;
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
   public class VSANIsWitnessVirtualApplianceRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference[] hosts;
   }
   public class VSANVcConvertToStretchedClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VsanHostDiskMapping diskMapping;
      public VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig;
      public string preferredFd;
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
   public class VsanClusterReconfigRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VimVsanReconfigSpec vsanReconfigSpec;
   }
   public class VsanGetCapabilitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference[] targets;
   }
   public class VsanGetHclInfoRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanGetProactiveRebalanceInfoRequestType
   {
      public ManagedObjectReference _this;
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
      public object _this;
      public string[] addSilentChecks;
      public object cluster;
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
   public class VsanHostPrepareVmdkLoadTestRequestType
   {
      public ManagedObjectReference _this;
      public string runname;
      public VsanVmdkLoadTestSpec[] specs;
   }
   public class VsanHostQueryAdvCfgRequestType
   {
      public ManagedObjectReference _this;
      public string[] options;
   }
   public class VsanHostQueryCheckLimitsRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostQueryHealthSystemVersionRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostQueryHostInfoByUuidsRequestType
   {
      public ManagedObjectReference _this;
      public string[] uuids;
   }
   public class VsanHostQueryObjectHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public bool includeObjUuids;
      public bool includeObjUuidsSpecified;
      public bool localHostOnly;
      public bool localHostOnlySpecified;
      public string[] objUuids;
   }
   public class VsanHostQueryPhysicalDiskHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
   }
   public class VsanHostQueryRunIperfClientRequestType
   {
      public ManagedObjectReference _this;
      public bool multicast;
      public string serverIp;
   }
   public class VsanHostQueryRunIperfServerRequestType
   {
      public ManagedObjectReference _this;
      public bool multicast;
      public string serverIp;
   }
   public class VsanHostQueryVerifyNetworkSettingsRequestType
   {
      public string[] ROBOStretchedClusterWitnesses;
      public ManagedObjectReference _this;
      public string[] peers;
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
   public class VsanPerfGetSupportedEntityTypesRequestType
   {
      public ManagedObjectReference _this;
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
   public class VsanPerfSetStatsObjectPolicyRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public VirtualMachineProfileSpec profile;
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
   public class VsanQueryClusterHealthSystemVersionsRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
   }
   public class VsanQueryClusterNetworkPerfTestRequestType
   {
      public ManagedObjectReference _this;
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
   public class VsanQueryObjectIdentitiesRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool includeHealth;
      public bool includeHealthSpecified;
      public bool includeObjIdentity;
      public bool includeObjIdentitySpecified;
      public bool includeSpaceSummary;
      public bool includeSpaceSummarySpecified;
      public string[] objTypes;
      public string[] objUuids;
   }
   public class VsanQuerySpaceUsageRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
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
   }
   public class VsanQueryVcClusterCreateVmHealthTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int timeout;
   }
   public class VsanQueryVcClusterHealthSummaryRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool fetchFromCache;
      public bool fetchFromCacheSpecified;
      public string[] fields;
      public bool includeObjUuids;
      public bool includeObjUuidsSpecified;
      public string[] objUuids;
      public object perspective;
      public int vmCreateTimeout;
      public bool vmCreateTimeoutSpecified;
   }
   public class VsanQueryVcClusterNetworkPerfHistoryTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public int count;
      public bool countSpecified;
   }
   public class VsanQueryVcClusterNetworkPerfTestRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public bool multicast;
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
   public class VsanRebalanceClusterRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public ManagedObjectReference[] targetHosts;
   }
   public class VsanRepairClusterImmediateObjectsRequestType
   {
      public ManagedObjectReference _this;
      public string esxRootPassword;
      public string[] hosts;
      public string[] uuids;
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
   public class VsanVcClusterGetHclInfoRequestType
   {
      public ManagedObjectReference _this;
      public ManagedObjectReference cluster;
      public object esxRelease;
      public bool includeHostsResult;
      public bool includeHostsResultSpecified;
      public bool includeVendorInfo;
      public bool includeVendorInfoSpecified;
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
   public class VsanWaitForVsanHealthGenerationIdChangeRequestType
   {
      public ManagedObjectReference _this;
      public int timeout;
   }
   public class InitializeDiskMappingsRequest { public InitializeDiskMappingsRequestType InitializeDiskMappings; public InitializeDiskMappingsRequest() { } public InitializeDiskMappingsRequest(InitializeDiskMappingsRequestType body) { InitializeDiskMappings = body; } }
   public class InitializeDiskMappingsResponse { public ManagedObjectReference returnval; }
   public class InitializeDiskMappingsResponse1 { public InitializeDiskMappingsResponse InitializeDiskMappingsResponse; }
   public class PerformVsanUpgradeExRequest { public PerformVsanUpgradeExRequestType PerformVsanUpgradeEx; public PerformVsanUpgradeExRequest() { } public PerformVsanUpgradeExRequest(PerformVsanUpgradeExRequestType body) { PerformVsanUpgradeEx = body; } }
   public class PerformVsanUpgradeExResponse { public ManagedObjectReference returnval; }
   public class PerformVsanUpgradeExResponse1 { public PerformVsanUpgradeExResponse PerformVsanUpgradeExResponse; }
   public class PerformVsanUpgradePreflightAsyncCheck_TaskRequest { public PerformVsanUpgradePreflightAsyncCheck_TaskRequestType PerformVsanUpgradePreflightAsyncCheck_Task; public PerformVsanUpgradePreflightAsyncCheck_TaskRequest() { } public PerformVsanUpgradePreflightAsyncCheck_TaskRequest(PerformVsanUpgradePreflightAsyncCheck_TaskRequestType body) { PerformVsanUpgradePreflightAsyncCheck_Task = body; } }
   public class PerformVsanUpgradePreflightAsyncCheck_TaskResponse { public ManagedObjectReference returnval; }
   public class PerformVsanUpgradePreflightAsyncCheck_TaskResponse1 { public PerformVsanUpgradePreflightAsyncCheck_TaskResponse PerformVsanUpgradePreflightAsyncCheck_TaskResponse; }
   public class PerformVsanUpgradePreflightCheckExRequest { public PerformVsanUpgradePreflightCheckExRequestType PerformVsanUpgradePreflightCheckEx; public PerformVsanUpgradePreflightCheckExRequest() { } public PerformVsanUpgradePreflightCheckExRequest(PerformVsanUpgradePreflightCheckExRequestType body) { PerformVsanUpgradePreflightCheckEx = body; } }
   public class PerformVsanUpgradePreflightCheckExResponse { public VsanDiskFormatConversionCheckResult returnval; }
   public class PerformVsanUpgradePreflightCheckExResponse1 { public PerformVsanUpgradePreflightCheckExResponse PerformVsanUpgradePreflightCheckExResponse; }
   public class QueryDiskMappingsRequest { public QueryDiskMappingsRequestType QueryDiskMappings; public QueryDiskMappingsRequest() { } public QueryDiskMappingsRequest(QueryDiskMappingsRequestType body) { QueryDiskMappings = body; } }
   public class QueryDiskMappingsResponse { public VimVsanHostDiskMapInfoEx[] QueryDiskMappingsResponse1; }
   public class RetrieveAllFlashCapabilitiesRequest { public RetrieveAllFlashCapabilitiesRequestType RetrieveAllFlashCapabilities; public RetrieveAllFlashCapabilitiesRequest() { } public RetrieveAllFlashCapabilitiesRequest(RetrieveAllFlashCapabilitiesRequestType body) { RetrieveAllFlashCapabilities = body; } }
   public class RetrieveAllFlashCapabilitiesResponse { public VimVsanHostVsanHostCapability[] RetrieveAllFlashCapabilitiesResponse1; }
   public class RetrieveSupportedVsanFormatVersionRequest { public RetrieveSupportedVsanFormatVersionRequestType RetrieveSupportedVsanFormatVersion; public RetrieveSupportedVsanFormatVersionRequest() { } public RetrieveSupportedVsanFormatVersionRequest(RetrieveSupportedVsanFormatVersionRequestType body) { RetrieveSupportedVsanFormatVersion = body; } }
   public class RetrieveSupportedVsanFormatVersionResponse { public int returnval; }
   public class RetrieveSupportedVsanFormatVersionResponse1 { public RetrieveSupportedVsanFormatVersionResponse RetrieveSupportedVsanFormatVersionResponse; }
   public class VSANIsWitnessVirtualApplianceRequest { public VSANIsWitnessVirtualApplianceRequestType VSANIsWitnessVirtualAppliance; public VSANIsWitnessVirtualApplianceRequest() { } public VSANIsWitnessVirtualApplianceRequest(VSANIsWitnessVirtualApplianceRequestType body) { VSANIsWitnessVirtualAppliance = body; } }
   public class VSANIsWitnessVirtualApplianceResponse { public VsanHostVirtualApplianceInfo[] VSANIsWitnessVirtualApplianceResponse1; }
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
   public class VsanAttachVsanSupportBundleToSrRequest { public VsanAttachVsanSupportBundleToSrRequestType VsanAttachVsanSupportBundleToSr; public VsanAttachVsanSupportBundleToSrRequest() { } public VsanAttachVsanSupportBundleToSrRequest(VsanAttachVsanSupportBundleToSrRequestType body) { VsanAttachVsanSupportBundleToSr = body; } }
   public class VsanAttachVsanSupportBundleToSrResponse { public ManagedObjectReference returnval; }
   public class VsanAttachVsanSupportBundleToSrResponse1 { public VsanAttachVsanSupportBundleToSrResponse VsanAttachVsanSupportBundleToSrResponse; }
   public class VsanCheckClusterClomdLivenessRequest { public VsanCheckClusterClomdLivenessRequestType VsanCheckClusterClomdLiveness; public VsanCheckClusterClomdLivenessRequest() { } public VsanCheckClusterClomdLivenessRequest(VsanCheckClusterClomdLivenessRequestType body) { VsanCheckClusterClomdLiveness = body; } }
   public class VsanCheckClusterClomdLivenessResponse { public VsanClusterClomdLivenessResult returnval; }
   public class VsanCheckClusterClomdLivenessResponse1 { public VsanCheckClusterClomdLivenessResponse VsanCheckClusterClomdLivenessResponse; }
   public class VsanClusterGetConfigRequest { public VsanClusterGetConfigRequestType VsanClusterGetConfig; public VsanClusterGetConfigRequest() { } public VsanClusterGetConfigRequest(VsanClusterGetConfigRequestType body) { VsanClusterGetConfig = body; } }
   public class VsanClusterGetConfigResponse { public VsanConfigInfoEx returnval; }
   public class VsanClusterGetConfigResponse1 { public VsanClusterGetConfigResponse VsanClusterGetConfigResponse; }
   public class VsanClusterGetHclInfoRequest { public VsanClusterGetHclInfoRequestType VsanClusterGetHclInfo; public VsanClusterGetHclInfoRequest() { } public VsanClusterGetHclInfoRequest(VsanClusterGetHclInfoRequestType body) { VsanClusterGetHclInfo = body; } }
   public class VsanClusterGetHclInfoResponse { public VsanClusterHclInfo returnval; }
   public class VsanClusterGetHclInfoResponse1 { public VsanClusterGetHclInfoResponse VsanClusterGetHclInfoResponse; }
   public class VsanClusterReconfigRequest { public VsanClusterReconfigRequestType VsanClusterReconfig; public VsanClusterReconfigRequest() { } public VsanClusterReconfigRequest(VsanClusterReconfigRequestType body) { VsanClusterReconfig = body; } }
   public class VsanClusterReconfigResponse { public ManagedObjectReference returnval; }
   public class VsanClusterReconfigResponse1 { public VsanClusterReconfigResponse VsanClusterReconfigResponse; }
   public class VsanGetCapabilitiesRequest { public VsanGetCapabilitiesRequestType VsanGetCapabilities; public VsanGetCapabilitiesRequest() { } public VsanGetCapabilitiesRequest(VsanGetCapabilitiesRequestType body) { VsanGetCapabilities = body; } }
   public class VsanGetCapabilitiesResponse { public VsanCapability[] VsanGetCapabilitiesResponse1; }
   public class VsanGetHclInfoRequest { public VsanGetHclInfoRequestType VsanGetHclInfo; public VsanGetHclInfoRequest() { } public VsanGetHclInfoRequest(VsanGetHclInfoRequestType body) { VsanGetHclInfo = body; } }
   public class VsanGetHclInfoResponse { public VsanHostHclInfo returnval; }
   public class VsanGetHclInfoResponse1 { public VsanGetHclInfoResponse VsanGetHclInfoResponse; }
   public class VsanGetProactiveRebalanceInfoRequest { public VsanGetProactiveRebalanceInfoRequestType VsanGetProactiveRebalanceInfo; public VsanGetProactiveRebalanceInfoRequest() { } public VsanGetProactiveRebalanceInfoRequest(VsanGetProactiveRebalanceInfoRequestType body) { VsanGetProactiveRebalanceInfo = body; } }
   public class VsanGetProactiveRebalanceInfoResponse { public VsanProactiveRebalanceInfoEx returnval; }
   public class VsanGetProactiveRebalanceInfoResponse1 { public VsanGetProactiveRebalanceInfoResponse VsanGetProactiveRebalanceInfoResponse; }
   public class VsanHealthIsRebalanceRunningRequest { public VsanHealthIsRebalanceRunningRequestType VsanHealthIsRebalanceRunning; public VsanHealthIsRebalanceRunningRequest() { } public VsanHealthIsRebalanceRunningRequest(VsanHealthIsRebalanceRunningRequestType body) { VsanHealthIsRebalanceRunning = body; } }
   public class VsanHealthIsRebalanceRunningResponse { public bool returnval; }
   public class VsanHealthIsRebalanceRunningResponse1 { public VsanHealthIsRebalanceRunningResponse VsanHealthIsRebalanceRunningResponse; }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalRequest { public VsanHealthQueryVsanClusterHealthCheckIntervalRequestType VsanHealthQueryVsanClusterHealthCheckInterval; public VsanHealthQueryVsanClusterHealthCheckIntervalRequest() { } public VsanHealthQueryVsanClusterHealthCheckIntervalRequest(VsanHealthQueryVsanClusterHealthCheckIntervalRequestType body) { VsanHealthQueryVsanClusterHealthCheckInterval = body; } }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalResponse { public int returnval; }
   public class VsanHealthQueryVsanClusterHealthCheckIntervalResponse1 { public VsanHealthQueryVsanClusterHealthCheckIntervalResponse VsanHealthQueryVsanClusterHealthCheckIntervalResponse; }
   public class VsanHealthQueryVsanClusterHealthConfigRequest { public VsanHealthQueryVsanClusterHealthConfigRequestType VsanHealthQueryVsanClusterHealthConfig; public VsanHealthQueryVsanClusterHealthConfigRequest() { } public VsanHealthQueryVsanClusterHealthConfigRequest(VsanHealthQueryVsanClusterHealthConfigRequestType body) { VsanHealthQueryVsanClusterHealthConfig = body; } }
   public class VsanHealthQueryVsanClusterHealthConfigResponse { public VsanClusterHealthConfigs returnval; }
   public class VsanHealthQueryVsanClusterHealthConfigResponse1 { public VsanHealthQueryVsanClusterHealthConfigResponse VsanHealthQueryVsanClusterHealthConfigResponse; }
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
   public class VsanHealthSetVsanClusterSilentChecksResponse { }
   public class VsanHealthSetVsanClusterTelemetryConfigRequest { public VsanHealthSetVsanClusterTelemetryConfigRequestType VsanHealthSetVsanClusterTelemetryConfig; public VsanHealthSetVsanClusterTelemetryConfigRequest() { } public VsanHealthSetVsanClusterTelemetryConfigRequest(VsanHealthSetVsanClusterTelemetryConfigRequestType body) { VsanHealthSetVsanClusterTelemetryConfig = body; } }
   public class VsanHealthSetVsanClusterTelemetryConfigResponse { }
   public class VsanHealthTestVsanClusterTelemetryProxyRequest { public VsanHealthTestVsanClusterTelemetryProxyRequestType VsanHealthTestVsanClusterTelemetryProxy; public VsanHealthTestVsanClusterTelemetryProxyRequest() { } public VsanHealthTestVsanClusterTelemetryProxyRequest(VsanHealthTestVsanClusterTelemetryProxyRequestType body) { VsanHealthTestVsanClusterTelemetryProxy = body; } }
   public class VsanHealthTestVsanClusterTelemetryProxyResponse { public bool returnval; }
   public class VsanHealthTestVsanClusterTelemetryProxyResponse1 { public VsanHealthTestVsanClusterTelemetryProxyResponse VsanHealthTestVsanClusterTelemetryProxyResponse; }
   public class VsanHostCleanupVmdkLoadTestRequest { public VsanHostCleanupVmdkLoadTestRequestType VsanHostCleanupVmdkLoadTest; public VsanHostCleanupVmdkLoadTestRequest() { } public VsanHostCleanupVmdkLoadTestRequest(VsanHostCleanupVmdkLoadTestRequestType body) { VsanHostCleanupVmdkLoadTest = body; } }
   public class VsanHostCleanupVmdkLoadTestResponse { public string returnval; }
   public class VsanHostCleanupVmdkLoadTestResponse1 { public VsanHostCleanupVmdkLoadTestResponse VsanHostCleanupVmdkLoadTestResponse; }
   public class VsanHostClomdLivenessRequest { public VsanHostClomdLivenessRequestType VsanHostClomdLiveness; public VsanHostClomdLivenessRequest() { } public VsanHostClomdLivenessRequest(VsanHostClomdLivenessRequestType body) { VsanHostClomdLiveness = body; } }
   public class VsanHostClomdLivenessResponse { public bool returnval; }
   public class VsanHostClomdLivenessResponse1 { public VsanHostClomdLivenessResponse VsanHostClomdLivenessResponse; }
   public class VsanHostPrepareVmdkLoadTestRequest { public VsanHostPrepareVmdkLoadTestRequestType VsanHostPrepareVmdkLoadTest; public VsanHostPrepareVmdkLoadTestRequest() { } public VsanHostPrepareVmdkLoadTestRequest(VsanHostPrepareVmdkLoadTestRequestType body) { VsanHostPrepareVmdkLoadTest = body; } }
   public class VsanHostPrepareVmdkLoadTestResponse { public string returnval; }
   public class VsanHostPrepareVmdkLoadTestResponse1 { public VsanHostPrepareVmdkLoadTestResponse VsanHostPrepareVmdkLoadTestResponse; }
   public class VsanHostQueryAdvCfgRequest { public VsanHostQueryAdvCfgRequestType VsanHostQueryAdvCfg; public VsanHostQueryAdvCfgRequest() { } public VsanHostQueryAdvCfgRequest(VsanHostQueryAdvCfgRequestType body) { VsanHostQueryAdvCfg = body; } }
   public class VsanHostQueryAdvCfgResponse { public OptionValue[] VsanHostQueryAdvCfgResponse1; }
   public class VsanHostQueryCheckLimitsRequest { public VsanHostQueryCheckLimitsRequestType VsanHostQueryCheckLimits; public VsanHostQueryCheckLimitsRequest() { } public VsanHostQueryCheckLimitsRequest(VsanHostQueryCheckLimitsRequestType body) { VsanHostQueryCheckLimits = body; } }
   public class VsanHostQueryCheckLimitsResponse { public VsanLimitHealthResult returnval; }
   public class VsanHostQueryCheckLimitsResponse1 { public VsanHostQueryCheckLimitsResponse VsanHostQueryCheckLimitsResponse; }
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
   public class VsanHostQueryVerifyNetworkSettingsRequest { public VsanHostQueryVerifyNetworkSettingsRequestType VsanHostQueryVerifyNetworkSettings; public VsanHostQueryVerifyNetworkSettingsRequest() { } public VsanHostQueryVerifyNetworkSettingsRequest(VsanHostQueryVerifyNetworkSettingsRequestType body) { VsanHostQueryVerifyNetworkSettings = body; } }
   public class VsanHostQueryVerifyNetworkSettingsResponse { public VsanNetworkHealthResult returnval; }
   public class VsanHostQueryVerifyNetworkSettingsResponse1 { public VsanHostQueryVerifyNetworkSettingsResponse VsanHostQueryVerifyNetworkSettingsResponse; }
   public class VsanHostRepairImmediateObjectsRequest { public VsanHostRepairImmediateObjectsRequestType VsanHostRepairImmediateObjects; public VsanHostRepairImmediateObjectsRequest() { } public VsanHostRepairImmediateObjectsRequest(VsanHostRepairImmediateObjectsRequestType body) { VsanHostRepairImmediateObjects = body; } }
   public class VsanHostRepairImmediateObjectsResponse { public VsanRepairObjectsResult returnval; }
   public class VsanHostRepairImmediateObjectsResponse1 { public VsanHostRepairImmediateObjectsResponse VsanHostRepairImmediateObjectsResponse; }
   public class VsanHostRunVmdkLoadTestRequest { public VsanHostRunVmdkLoadTestRequestType VsanHostRunVmdkLoadTest; public VsanHostRunVmdkLoadTestRequest() { } public VsanHostRunVmdkLoadTestRequest(VsanHostRunVmdkLoadTestRequestType body) { VsanHostRunVmdkLoadTest = body; } }
   public class VsanHostRunVmdkLoadTestResponse { public VsanVmdkLoadTestResult[] VsanHostRunVmdkLoadTestResponse1; }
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
   public class VsanPerfGetSupportedEntityTypesRequest { public VsanPerfGetSupportedEntityTypesRequestType VsanPerfGetSupportedEntityTypes; public VsanPerfGetSupportedEntityTypesRequest() { } public VsanPerfGetSupportedEntityTypesRequest(VsanPerfGetSupportedEntityTypesRequestType body) { VsanPerfGetSupportedEntityTypes = body; } }
   public class VsanPerfGetSupportedEntityTypesResponse { public VsanPerfEntityType[] VsanPerfGetSupportedEntityTypesResponse1; }
   public class VsanPerfQueryNodeInformationRequest { public VsanPerfQueryNodeInformationRequestType VsanPerfQueryNodeInformation; public VsanPerfQueryNodeInformationRequest() { } public VsanPerfQueryNodeInformationRequest(VsanPerfQueryNodeInformationRequestType body) { VsanPerfQueryNodeInformation = body; } }
   public class VsanPerfQueryNodeInformationResponse { public VsanPerfNodeInformation[] VsanPerfQueryNodeInformationResponse1; }
   public class VsanPerfQueryPerfRequest { public VsanPerfQueryPerfRequestType VsanPerfQueryPerf; public VsanPerfQueryPerfRequest() { } public VsanPerfQueryPerfRequest(VsanPerfQueryPerfRequestType body) { VsanPerfQueryPerf = body; } }
   public class VsanPerfQueryPerfResponse { public VsanPerfEntityMetricCSV[] VsanPerfQueryPerfResponse1; }
   public class VsanPerfQueryStatsObjectInformationRequest { public VsanPerfQueryStatsObjectInformationRequestType VsanPerfQueryStatsObjectInformation; public VsanPerfQueryStatsObjectInformationRequest() { } public VsanPerfQueryStatsObjectInformationRequest(VsanPerfQueryStatsObjectInformationRequestType body) { VsanPerfQueryStatsObjectInformation = body; } }
   public class VsanPerfQueryStatsObjectInformationResponse { public VsanObjectInformation returnval; }
   public class VsanPerfQueryStatsObjectInformationResponse1 { public VsanPerfQueryStatsObjectInformationResponse VsanPerfQueryStatsObjectInformationResponse; }
   public class VsanPerfSetStatsObjectPolicyRequest { public VsanPerfSetStatsObjectPolicyRequestType VsanPerfSetStatsObjectPolicy; public VsanPerfSetStatsObjectPolicyRequest() { } public VsanPerfSetStatsObjectPolicyRequest(VsanPerfSetStatsObjectPolicyRequestType body) { VsanPerfSetStatsObjectPolicy = body; } }
   public class VsanPerfSetStatsObjectPolicyResponse { public bool returnval; }
   public class VsanPerfSetStatsObjectPolicyResponse1 { public VsanPerfSetStatsObjectPolicyResponse VsanPerfSetStatsObjectPolicyResponse; }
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
   public class VsanQueryClusterHealthSystemVersionsRequest { public VsanQueryClusterHealthSystemVersionsRequestType VsanQueryClusterHealthSystemVersions; public VsanQueryClusterHealthSystemVersionsRequest() { } public VsanQueryClusterHealthSystemVersionsRequest(VsanQueryClusterHealthSystemVersionsRequestType body) { VsanQueryClusterHealthSystemVersions = body; } }
   public class VsanQueryClusterHealthSystemVersionsResponse { public VsanClusterHealthSystemVersionResult returnval; }
   public class VsanQueryClusterHealthSystemVersionsResponse1 { public VsanQueryClusterHealthSystemVersionsResponse VsanQueryClusterHealthSystemVersionsResponse; }
   public class VsanQueryClusterNetworkPerfTestRequest { public VsanQueryClusterNetworkPerfTestRequestType VsanQueryClusterNetworkPerfTest; public VsanQueryClusterNetworkPerfTestRequest() { } public VsanQueryClusterNetworkPerfTestRequest(VsanQueryClusterNetworkPerfTestRequestType body) { VsanQueryClusterNetworkPerfTest = body; } }
   public class VsanQueryClusterNetworkPerfTestResponse { public VsanClusterNetworkLoadTestResult returnval; }
   public class VsanQueryClusterNetworkPerfTestResponse1 { public VsanQueryClusterNetworkPerfTestResponse VsanQueryClusterNetworkPerfTestResponse; }
   public class VsanQueryClusterPhysicalDiskHealthSummaryRequest { public VsanQueryClusterPhysicalDiskHealthSummaryRequestType VsanQueryClusterPhysicalDiskHealthSummary; public VsanQueryClusterPhysicalDiskHealthSummaryRequest() { } public VsanQueryClusterPhysicalDiskHealthSummaryRequest(VsanQueryClusterPhysicalDiskHealthSummaryRequestType body) { VsanQueryClusterPhysicalDiskHealthSummary = body; } }
   public class VsanQueryClusterPhysicalDiskHealthSummaryResponse { public VsanPhysicalDiskHealthSummary[] VsanQueryClusterPhysicalDiskHealthSummaryResponse1; }
   public class VsanQueryObjectIdentitiesRequest { public VsanQueryObjectIdentitiesRequestType VsanQueryObjectIdentities; public VsanQueryObjectIdentitiesRequest() { } public VsanQueryObjectIdentitiesRequest(VsanQueryObjectIdentitiesRequestType body) { VsanQueryObjectIdentities = body; } }
   public class VsanQueryObjectIdentitiesResponse { public VsanObjectIdentityAndHealth returnval; }
   public class VsanQueryObjectIdentitiesResponse1 { public VsanQueryObjectIdentitiesResponse VsanQueryObjectIdentitiesResponse; }
   public class VsanQuerySpaceUsageRequest { public VsanQuerySpaceUsageRequestType VsanQuerySpaceUsage; public VsanQuerySpaceUsageRequest() { } public VsanQuerySpaceUsageRequest(VsanQuerySpaceUsageRequestType body) { VsanQuerySpaceUsage = body; } }
   public class VsanQuerySpaceUsageResponse { public VsanSpaceUsage returnval; }
   public class VsanQuerySpaceUsageResponse1 { public VsanQuerySpaceUsageResponse VsanQuerySpaceUsageResponse; }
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
   public class VsanQueryVcClusterNetworkPerfHistoryTestRequest { public VsanQueryVcClusterNetworkPerfHistoryTestRequestType VsanQueryVcClusterNetworkPerfHistoryTest; public VsanQueryVcClusterNetworkPerfHistoryTestRequest() { } public VsanQueryVcClusterNetworkPerfHistoryTestRequest(VsanQueryVcClusterNetworkPerfHistoryTestRequestType body) { VsanQueryVcClusterNetworkPerfHistoryTest = body; } }
   public class VsanQueryVcClusterNetworkPerfHistoryTestResponse { public VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTestResponse1; }
   public class VsanQueryVcClusterNetworkPerfTestRequest { public VsanQueryVcClusterNetworkPerfTestRequestType VsanQueryVcClusterNetworkPerfTest; public VsanQueryVcClusterNetworkPerfTestRequest() { } public VsanQueryVcClusterNetworkPerfTestRequest(VsanQueryVcClusterNetworkPerfTestRequestType body) { VsanQueryVcClusterNetworkPerfTest = body; } }
   public class VsanQueryVcClusterNetworkPerfTestResponse { public VsanClusterNetworkLoadTestResult returnval; }
   public class VsanQueryVcClusterNetworkPerfTestResponse1 { public VsanQueryVcClusterNetworkPerfTestResponse VsanQueryVcClusterNetworkPerfTestResponse; }
   public class VsanQueryVcClusterVmdkLoadHistoryTestRequest { public VsanQueryVcClusterVmdkLoadHistoryTestRequestType VsanQueryVcClusterVmdkLoadHistoryTest; public VsanQueryVcClusterVmdkLoadHistoryTestRequest() { } public VsanQueryVcClusterVmdkLoadHistoryTestRequest(VsanQueryVcClusterVmdkLoadHistoryTestRequestType body) { VsanQueryVcClusterVmdkLoadHistoryTest = body; } }
   public class VsanQueryVcClusterVmdkLoadHistoryTestResponse { public VsanClusterVmdkLoadTestResult[] VsanQueryVcClusterVmdkLoadHistoryTestResponse1; }
   public class VsanQueryVcClusterVmdkWorkloadTypesRequest { public VsanQueryVcClusterVmdkWorkloadTypesRequestType VsanQueryVcClusterVmdkWorkloadTypes; public VsanQueryVcClusterVmdkWorkloadTypesRequest() { } public VsanQueryVcClusterVmdkWorkloadTypesRequest(VsanQueryVcClusterVmdkWorkloadTypesRequestType body) { VsanQueryVcClusterVmdkWorkloadTypes = body; } }
   public class VsanQueryVcClusterVmdkWorkloadTypesResponse { public VsanStorageWorkloadType[] VsanQueryVcClusterVmdkWorkloadTypesResponse1; }
   public class VsanQueryVerifyClusterNetworkSettingsRequest { public VsanQueryVerifyClusterNetworkSettingsRequestType VsanQueryVerifyClusterNetworkSettings; public VsanQueryVerifyClusterNetworkSettingsRequest() { } public VsanQueryVerifyClusterNetworkSettingsRequest(VsanQueryVerifyClusterNetworkSettingsRequestType body) { VsanQueryVerifyClusterNetworkSettings = body; } }
   public class VsanQueryVerifyClusterNetworkSettingsResponse { public VsanClusterNetworkHealthResult returnval; }
   public class VsanQueryVerifyClusterNetworkSettingsResponse1 { public VsanQueryVerifyClusterNetworkSettingsResponse VsanQueryVerifyClusterNetworkSettingsResponse; }
   public class VsanRebalanceClusterRequest { public VsanRebalanceClusterRequestType VsanRebalanceCluster; public VsanRebalanceClusterRequest() { } public VsanRebalanceClusterRequest(VsanRebalanceClusterRequestType body) { VsanRebalanceCluster = body; } }
   public class VsanRebalanceClusterResponse { public ManagedObjectReference returnval; }
   public class VsanRebalanceClusterResponse1 { public VsanRebalanceClusterResponse VsanRebalanceClusterResponse; }
   public class VsanRepairClusterImmediateObjectsRequest { public VsanRepairClusterImmediateObjectsRequestType VsanRepairClusterImmediateObjects; public VsanRepairClusterImmediateObjectsRequest() { } public VsanRepairClusterImmediateObjectsRequest(VsanRepairClusterImmediateObjectsRequestType body) { VsanRepairClusterImmediateObjects = body; } }
   public class VsanRepairClusterImmediateObjectsResponse { public VsanClusterHealthSystemObjectsRepairResult returnval; }
   public class VsanRepairClusterImmediateObjectsResponse1 { public VsanRepairClusterImmediateObjectsResponse VsanRepairClusterImmediateObjectsResponse; }
   public class VsanStartProactiveRebalanceRequest { public VsanStartProactiveRebalanceRequestType VsanStartProactiveRebalance; public VsanStartProactiveRebalanceRequest() { } public VsanStartProactiveRebalanceRequest(VsanStartProactiveRebalanceRequestType body) { VsanStartProactiveRebalance = body; } }
   public class VsanStartProactiveRebalanceResponse { public bool returnval; }
   public class VsanStartProactiveRebalanceResponse1 { public VsanStartProactiveRebalanceResponse VsanStartProactiveRebalanceResponse; }
   public class VsanStopProactiveRebalanceRequest { public VsanStopProactiveRebalanceRequestType VsanStopProactiveRebalance; public VsanStopProactiveRebalanceRequest() { } public VsanStopProactiveRebalanceRequest(VsanStopProactiveRebalanceRequestType body) { VsanStopProactiveRebalance = body; } }
   public class VsanStopProactiveRebalanceResponse { public bool returnval; }
   public class VsanStopProactiveRebalanceResponse1 { public VsanStopProactiveRebalanceResponse VsanStopProactiveRebalanceResponse; }
   public class VsanStopRebalanceClusterRequest { public VsanStopRebalanceClusterRequestType VsanStopRebalanceCluster; public VsanStopRebalanceClusterRequest() { } public VsanStopRebalanceClusterRequest(VsanStopRebalanceClusterRequestType body) { VsanStopRebalanceCluster = body; } }
   public class VsanStopRebalanceClusterResponse { public ManagedObjectReference returnval; }
   public class VsanStopRebalanceClusterResponse1 { public VsanStopRebalanceClusterResponse VsanStopRebalanceClusterResponse; }
   public class VsanVcClusterGetHclInfoRequest { public VsanVcClusterGetHclInfoRequestType VsanVcClusterGetHclInfo; public VsanVcClusterGetHclInfoRequest() { } public VsanVcClusterGetHclInfoRequest(VsanVcClusterGetHclInfoRequestType body) { VsanVcClusterGetHclInfo = body; } }
   public class VsanVcClusterGetHclInfoResponse { public VsanClusterHclInfo returnval; }
   public class VsanVcClusterGetHclInfoResponse1 { public VsanVcClusterGetHclInfoResponse VsanVcClusterGetHclInfoResponse; }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsRequest { public VsanVcClusterQueryVerifyHealthSystemVersionsRequestType VsanVcClusterQueryVerifyHealthSystemVersions; public VsanVcClusterQueryVerifyHealthSystemVersionsRequest() { } public VsanVcClusterQueryVerifyHealthSystemVersionsRequest(VsanVcClusterQueryVerifyHealthSystemVersionsRequestType body) { VsanVcClusterQueryVerifyHealthSystemVersions = body; } }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsResponse { public VsanClusterHealthSystemVersionResult returnval; }
   public class VsanVcClusterQueryVerifyHealthSystemVersionsResponse1 { public VsanVcClusterQueryVerifyHealthSystemVersionsResponse VsanVcClusterQueryVerifyHealthSystemVersionsResponse; }
   public class VsanVcClusterRunVmdkLoadTestRequest { public VsanVcClusterRunVmdkLoadTestRequestType VsanVcClusterRunVmdkLoadTest; public VsanVcClusterRunVmdkLoadTestRequest() { } public VsanVcClusterRunVmdkLoadTestRequest(VsanVcClusterRunVmdkLoadTestRequestType body) { VsanVcClusterRunVmdkLoadTest = body; } }
   public class VsanVcClusterRunVmdkLoadTestResponse { public ManagedObjectReference returnval; }
   public class VsanVcClusterRunVmdkLoadTestResponse1 { public VsanVcClusterRunVmdkLoadTestResponse VsanVcClusterRunVmdkLoadTestResponse; }
   public class VsanVcUpdateHclDbFromWebRequest { public VsanVcUpdateHclDbFromWebRequestType VsanVcUpdateHclDbFromWeb; public VsanVcUpdateHclDbFromWebRequest() { } public VsanVcUpdateHclDbFromWebRequest(VsanVcUpdateHclDbFromWebRequestType body) { VsanVcUpdateHclDbFromWeb = body; } }
   public class VsanVcUpdateHclDbFromWebResponse { public bool returnval; }
   public class VsanVcUpdateHclDbFromWebResponse1 { public VsanVcUpdateHclDbFromWebResponse VsanVcUpdateHclDbFromWebResponse; }
   public class VsanVcUploadHclDbRequest { public VsanVcUploadHclDbRequestType VsanVcUploadHclDb; public VsanVcUploadHclDbRequest() { } public VsanVcUploadHclDbRequest(VsanVcUploadHclDbRequestType body) { VsanVcUploadHclDb = body; } }
   public class VsanVcUploadHclDbResponse { public bool returnval; }
   public class VsanVcUploadHclDbResponse1 { public VsanVcUploadHclDbResponse VsanVcUploadHclDbResponse; }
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
   public class VsanWaitForVsanHealthGenerationIdChangeRequest { public VsanWaitForVsanHealthGenerationIdChangeRequestType VsanWaitForVsanHealthGenerationIdChange; public VsanWaitForVsanHealthGenerationIdChangeRequest() { } public VsanWaitForVsanHealthGenerationIdChangeRequest(VsanWaitForVsanHealthGenerationIdChangeRequestType body) { VsanWaitForVsanHealthGenerationIdChange = body; } }
   public class VsanWaitForVsanHealthGenerationIdChangeResponse { public bool returnval; }
   public class VsanWaitForVsanHealthGenerationIdChangeResponse1 { public VsanWaitForVsanHealthGenerationIdChangeResponse VsanWaitForVsanHealthGenerationIdChangeResponse; }
   /// <summary>
   /// The contract and its operations carry no Action, ReplyAction, fault or serializer-format
   /// settings. WCF therefore applies its defaults: the DataContractSerializer, and an Action built
   /// from namespace, contract and operation name, such as
   /// "urn:vsan/VsanhealthPortType/InitializeDiskMappings".
   /// </summary>
   [System.ServiceModel.ServiceContract(Namespace = "urn:vsan")]
   public interface VsanhealthPortType
   {
      [System.ServiceModel.OperationContract]
      InitializeDiskMappingsResponse1 InitializeDiskMappings(InitializeDiskMappingsRequest request);
      [System.ServiceModel.OperationContract]
      PerformVsanUpgradeExResponse1 PerformVsanUpgradeEx(PerformVsanUpgradeExRequest request);
      [System.ServiceModel.OperationContract]
      PerformVsanUpgradePreflightAsyncCheck_TaskResponse1 PerformVsanUpgradePreflightAsyncCheck_Task(PerformVsanUpgradePreflightAsyncCheck_TaskRequest request);
      [System.ServiceModel.OperationContract]
      PerformVsanUpgradePreflightCheckExResponse1 PerformVsanUpgradePreflightCheckEx(PerformVsanUpgradePreflightCheckExRequest request);
      [System.ServiceModel.OperationContract]
      QueryDiskMappingsResponse QueryDiskMappings(QueryDiskMappingsRequest request);
      [System.ServiceModel.OperationContract]
      RetrieveAllFlashCapabilitiesResponse RetrieveAllFlashCapabilities(RetrieveAllFlashCapabilitiesRequest request);
      [System.ServiceModel.OperationContract]
      RetrieveSupportedVsanFormatVersionResponse1 RetrieveSupportedVsanFormatVersion(RetrieveSupportedVsanFormatVersionRequest request);
      [System.ServiceModel.OperationContract]
      VSANIsWitnessVirtualApplianceResponse VSANIsWitnessVirtualAppliance(VSANIsWitnessVirtualApplianceRequest request);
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
      VsanAttachVsanSupportBundleToSrResponse1 VsanAttachVsanSupportBundleToSr(VsanAttachVsanSupportBundleToSrRequest request);
      [System.ServiceModel.OperationContract]
      VsanCheckClusterClomdLivenessResponse1 VsanCheckClusterClomdLiveness(VsanCheckClusterClomdLivenessRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterGetConfigResponse1 VsanClusterGetConfig(VsanClusterGetConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterGetHclInfoResponse1 VsanClusterGetHclInfo(VsanClusterGetHclInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanClusterReconfigResponse1 VsanClusterReconfig(VsanClusterReconfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetCapabilitiesResponse VsanGetCapabilities(VsanGetCapabilitiesRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetHclInfoResponse1 VsanGetHclInfo(VsanGetHclInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanGetProactiveRebalanceInfoResponse1 VsanGetProactiveRebalanceInfo(VsanGetProactiveRebalanceInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthIsRebalanceRunningResponse1 VsanHealthIsRebalanceRunning(VsanHealthIsRebalanceRunningRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthQueryVsanClusterHealthCheckIntervalResponse1 VsanHealthQueryVsanClusterHealthCheckInterval(VsanHealthQueryVsanClusterHealthCheckIntervalRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthQueryVsanClusterHealthConfigResponse1 VsanHealthQueryVsanClusterHealthConfig(VsanHealthQueryVsanClusterHealthConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthRepairClusterObjectsImmediateResponse1 VsanHealthRepairClusterObjectsImmediate(VsanHealthRepairClusterObjectsImmediateRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSendVsanTelemetryResponse VsanHealthSendVsanTelemetry(VsanHealthSendVsanTelemetryRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetLogLevelResponse VsanHealthSetLogLevel(VsanHealthSetLogLevelRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetVsanClusterHealthCheckIntervalResponse VsanHealthSetVsanClusterHealthCheckInterval(VsanHealthSetVsanClusterHealthCheckIntervalRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetVsanClusterSilentChecksResponse VsanHealthSetVsanClusterSilentChecks(VsanHealthSetVsanClusterSilentChecksRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthSetVsanClusterTelemetryConfigResponse VsanHealthSetVsanClusterTelemetryConfig(VsanHealthSetVsanClusterTelemetryConfigRequest request);
      [System.ServiceModel.OperationContract]
      VsanHealthTestVsanClusterTelemetryProxyResponse1 VsanHealthTestVsanClusterTelemetryProxy(VsanHealthTestVsanClusterTelemetryProxyRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostCleanupVmdkLoadTestResponse1 VsanHostCleanupVmdkLoadTest(VsanHostCleanupVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostClomdLivenessResponse1 VsanHostClomdLiveness(VsanHostClomdLivenessRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostPrepareVmdkLoadTestResponse1 VsanHostPrepareVmdkLoadTest(VsanHostPrepareVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryAdvCfgResponse VsanHostQueryAdvCfg(VsanHostQueryAdvCfgRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostQueryCheckLimitsResponse1 VsanHostQueryCheckLimits(VsanHostQueryCheckLimitsRequest request);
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
      VsanHostQueryVerifyNetworkSettingsResponse1 VsanHostQueryVerifyNetworkSettings(VsanHostQueryVerifyNetworkSettingsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostRepairImmediateObjectsResponse1 VsanHostRepairImmediateObjects(VsanHostRepairImmediateObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanHostRunVmdkLoadTestResponse VsanHostRunVmdkLoadTest(VsanHostRunVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfCreateStatsObjectResponse1 VsanPerfCreateStatsObject(VsanPerfCreateStatsObjectRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfCreateStatsObjectTaskResponse1 VsanPerfCreateStatsObjectTask(VsanPerfCreateStatsObjectTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDeleteStatsObjectResponse1 VsanPerfDeleteStatsObject(VsanPerfDeleteStatsObjectRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfDeleteStatsObjectTaskResponse1 VsanPerfDeleteStatsObjectTask(VsanPerfDeleteStatsObjectTaskRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfGetSupportedEntityTypesResponse VsanPerfGetSupportedEntityTypes(VsanPerfGetSupportedEntityTypesRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryNodeInformationResponse VsanPerfQueryNodeInformation(VsanPerfQueryNodeInformationRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryPerfResponse VsanPerfQueryPerf(VsanPerfQueryPerfRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfQueryStatsObjectInformationResponse1 VsanPerfQueryStatsObjectInformation(VsanPerfQueryStatsObjectInformationRequest request);
      [System.ServiceModel.OperationContract]
      VsanPerfSetStatsObjectPolicyResponse1 VsanPerfSetStatsObjectPolicy(VsanPerfSetStatsObjectPolicyRequest request);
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
      VsanQueryClusterHealthSystemVersionsResponse1 VsanQueryClusterHealthSystemVersions(VsanQueryClusterHealthSystemVersionsRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterNetworkPerfTestResponse1 VsanQueryClusterNetworkPerfTest(VsanQueryClusterNetworkPerfTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryClusterPhysicalDiskHealthSummaryResponse VsanQueryClusterPhysicalDiskHealthSummary(VsanQueryClusterPhysicalDiskHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryObjectIdentitiesResponse1 VsanQueryObjectIdentities(VsanQueryObjectIdentitiesRequest request);
      [System.ServiceModel.OperationContract]
      VsanQuerySpaceUsageResponse1 VsanQuerySpaceUsage(VsanQuerySpaceUsageRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryUpgradeStatusExResponse1 VsanQueryUpgradeStatusEx(VsanQueryUpgradeStatusExRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterCreateVmHealthHistoryTestResponse VsanQueryVcClusterCreateVmHealthHistoryTest(VsanQueryVcClusterCreateVmHealthHistoryTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterCreateVmHealthTestResponse1 VsanQueryVcClusterCreateVmHealthTest(VsanQueryVcClusterCreateVmHealthTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterHealthSummaryResponse1 VsanQueryVcClusterHealthSummary(VsanQueryVcClusterHealthSummaryRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterNetworkPerfHistoryTestResponse VsanQueryVcClusterNetworkPerfHistoryTest(VsanQueryVcClusterNetworkPerfHistoryTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterNetworkPerfTestResponse1 VsanQueryVcClusterNetworkPerfTest(VsanQueryVcClusterNetworkPerfTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterVmdkLoadHistoryTestResponse VsanQueryVcClusterVmdkLoadHistoryTest(VsanQueryVcClusterVmdkLoadHistoryTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVcClusterVmdkWorkloadTypesResponse VsanQueryVcClusterVmdkWorkloadTypes(VsanQueryVcClusterVmdkWorkloadTypesRequest request);
      [System.ServiceModel.OperationContract]
      VsanQueryVerifyClusterNetworkSettingsResponse1 VsanQueryVerifyClusterNetworkSettings(VsanQueryVerifyClusterNetworkSettingsRequest request);
      [System.ServiceModel.OperationContract]
      VsanRebalanceClusterResponse1 VsanRebalanceCluster(VsanRebalanceClusterRequest request);
      [System.ServiceModel.OperationContract]
      VsanRepairClusterImmediateObjectsResponse1 VsanRepairClusterImmediateObjects(VsanRepairClusterImmediateObjectsRequest request);
      [System.ServiceModel.OperationContract]
      VsanStartProactiveRebalanceResponse1 VsanStartProactiveRebalance(VsanStartProactiveRebalanceRequest request);
      [System.ServiceModel.OperationContract]
      VsanStopProactiveRebalanceResponse1 VsanStopProactiveRebalance(VsanStopProactiveRebalanceRequest request);
      [System.ServiceModel.OperationContract]
      VsanStopRebalanceClusterResponse1 VsanStopRebalanceCluster(VsanStopRebalanceClusterRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcClusterGetHclInfoResponse1 VsanVcClusterGetHclInfo(VsanVcClusterGetHclInfoRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcClusterQueryVerifyHealthSystemVersionsResponse1 VsanVcClusterQueryVerifyHealthSystemVersions(VsanVcClusterQueryVerifyHealthSystemVersionsRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcClusterRunVmdkLoadTestResponse1 VsanVcClusterRunVmdkLoadTest(VsanVcClusterRunVmdkLoadTestRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcUpdateHclDbFromWebResponse1 VsanVcUpdateHclDbFromWeb(VsanVcUpdateHclDbFromWebRequest request);
      [System.ServiceModel.OperationContract]
      VsanVcUploadHclDbResponse1 VsanVcUploadHclDb(VsanVcUploadHclDbRequest request);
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
      VsanWaitForVsanHealthGenerationIdChangeResponse1 VsanWaitForVsanHealthGenerationIdChange(VsanWaitForVsanHealthGenerationIdChangeRequest request);
   }
}
