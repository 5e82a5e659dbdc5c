/*
 * Declares plain data types made only of public auto-properties, with no methods, validation or
 * shared state. Each class derives from DynamicData from EvteTo.Vim, or from another type in this
 * file or namespace. Objects nest by reference: VsanClusterHealthTest holds
 * VsanClusterHealthResultBase rows, VsanHealthExtMgmtPreCheckResult holds VsanClusterHealthTest
 * objects, and VsanHclNicInfo extends VsanHclCommonDeviceInfo. A value is built by setting
 * properties and linking objects in any order. Nullable value types may be null, while plain
 * Boolean, Int32, Int64, Single and DateTime members always hold a value, starting at false, 0 or
 * default(DateTime). Reference and array members start as null.
 */
namespace EvteTo.Vsan.Views
{
    using System;
    using EvteTo.Vim;

    /// <summary>
    /// Extends VsanHclCommonDeviceInfo, declared further down in this file, so a NIC entry carries
    /// every device, driver and firmware member of that base plus the five members below; code
    /// typed to the base sees only the inherited part unless it casts.
    /// </summary>
    public class VsanHclNicInfo : VsanHclCommonDeviceInfo
    {
        public string Vmknic { get; set; }

        /// <summary>
        /// Nullable, so it has three states; a test written as UseByVsan == true treats null like
        /// false, while HasValue tells an unset value apart.
        /// </summary>
        public Nullable<System.Boolean> UseByVsan { get; set; }

        public VsanNicRdmaInfo RdmaConfig { get; set; }

        public string[] VsanHostCompatibility { get; set; }

        /// <summary>
        /// Null when no speed is set, which a plain Int32 could not tell apart from 0; the setter
        /// does no range check, so a negative number is stored as given.
        /// </summary>
        public Nullable<System.Int32> NicLinkSpeedInMbps { get; set; }
    }

    public class VsanSnapshotQueryResult : DynamicData
    {
        /// <summary>
        /// Starts as null, so callers have to check for null as well as for zero length before
        /// iterating.
        /// </summary>
        public VsanObjectDetail[] Objects { get; set; }
    }

    public class VimClusterVSANWitnessHostInfo : DynamicData
    {
        public string NodeUuid { get; set; }

        public string FaultDomainName { get; set; }

        public string PreferredFdName { get; set; }

        public string PreferredFdUuid { get; set; }

        public string UnicastAgentAddr { get; set; }

        public ManagedObjectReference Host { get; set; }

        public Nullable<System.Boolean> MetadataMode { get; set; }
    }

    public class DiskInfo : DynamicData
    {
        public string DiskUuid { get; set; }

        public string DiskName { get; set; }

        public Nullable<System.Boolean> IsSsd { get; set; }
    }

    public class VsanHealthExtMgmtPreCheckResult : DynamicData
    {
        /// <summary>
        /// Unlike the per-check flags below, this is a plain Boolean, so a fresh instance reads
        /// false and an unset result looks the same as a failed one. The nullable flags keep null
        /// apart from false, and nothing in the class derives OverallResult from them.
        /// </summary>
        public System.Boolean OverallResult { get; set; }

        public Nullable<System.Boolean> EsxVersionCheckPassed { get; set; }

        public Nullable<System.Boolean> DrsCheckPassed { get; set; }

        public Nullable<System.Boolean> EamConnectionCheckPassed { get; set; }

        public Nullable<System.Boolean> InstallStateCheckPassed { get; set; }

        /// <summary>
        /// Holds VsanClusterHealthTest objects declared in this file, so a pre-check result can
        /// carry the same per-test details, actions and history as any other health test.
        /// </summary>
        public VsanClusterHealthTest[] Results { get; set; }

        public Nullable<System.Boolean> VumRegistered { get; set; }
    }

    public class VsanHostComponentSyncState : DynamicData
    {
        public string Uuid { get; set; }

        public string DiskUuid { get; set; }

        public string HostUuid { get; set; }

        /// <summary>
        /// Plain Int64 that reads 0 until set, while RecoveryETA beside it is nullable; only the
        /// second can mark an absent value.
        /// </summary>
        public System.Int64 BytesToSync { get; set; }

        public Nullable<System.Int64> RecoveryETA { get; set; }

        public string[] Reasons { get; set; }
    }

    /// <summary>
    /// Both thresholds are strings, unlike VsanHealthThreshold in this file, whose YellowValue and
    /// RedValue are Int64. A caller comparing them with a metric must parse them, and nothing here
    /// checks that they parse or that Direction holds a known value.
    /// </summary>
    public class VsanPerfThreshold : DynamicData
    {
        public string Direction { get; set; }

        public string Yellow { get; set; }

        public string Red { get; set; }
    }

    public class VsanHostQueryCheckLimitsSpec : DynamicData
    {
        public string[] OptionTypes { get; set; }

        /// <summary>
        /// FetchAll defaults to false and OptionTypes to null; the class enforces no relation
        /// between the two.
        /// </summary>
        public System.Boolean FetchAll { get; set; }
    }

    public class VsanConfigNotAllDisksClaimedIssue : VsanConfigBaseIssue
    {
        public ManagedObjectReference Host { get; set; }

        public string[] Disks { get; set; }
    }

    /// <summary>
    /// Base of VsanHclNicInfo above. It pairs single current values with arrays of listed values,
    /// such as DriverVersion with DriverVersionsOnHcl and FwVersion with FwVersionOnHcl, and keeps
    /// nullable verdicts like DriverVersionSupported beside them; nothing recomputes a verdict from
    /// the strings, so the two can disagree if set separately.
    /// </summary>
    public class VsanHclCommonDeviceInfo : DynamicData
    {
        public string DeviceName { get; set; }

        public string DisplayName { get; set; }

        public string DriverName { get; set; }

        public string DriverVersion { get; set; }

        /// <summary>
        /// Each of the four ids is nullable on its own; for example, VendorId and DeviceId can be
        /// set while SubVendorId and SubDeviceId stay null.
        /// </summary>
        public Nullable<System.Int64> VendorId { get; set; }

        public Nullable<System.Int64> DeviceId { get; set; }

        public Nullable<System.Int64> SubVendorId { get; set; }

        public Nullable<System.Int64> SubDeviceId { get; set; }

        public KeyValue[] ExtraInfo { get; set; }

        public Nullable<System.Boolean> DeviceOnHcl { get; set; }

        public Nullable<System.Boolean> ReleaseSupported { get; set; }

        public string[] ReleasesOnHcl { get; set; }

        public string[] DriverVersionsOnHcl { get; set; }

        public Nullable<System.Boolean> DriverVersionSupported { get; set; }

        public Nullable<System.Boolean> FwVersionSupported { get; set; }

        public string[] FwVersionOnHcl { get; set; }

        public string FwVersion { get; set; }

        public VsanHclDriverInfo[] DriversOnHcl { get; set; }
    }

    public class VsanPolicyStatus : DynamicData
    {
        public string Id { get; set; }

        public string ExpectedValue { get; set; }

        public string CurrentValue { get; set; }
    }

    /// <summary>
    /// Recursive: NestedRows holds rows of this same type, so results form a tree of any depth.
    /// Code walking it has to recurse or keep a stack, and the type does not stop a row from
    /// appearing inside its own subtree.
    /// </summary>
    public class VsanClusterHealthResultRow : DynamicData
    {
        /// <summary>
        /// A flat string array with no column names; which value sits at which index depends only
        /// on whoever fills the row.
        /// </summary>
        public string[] Values { get; set; }

        public VsanClusterHealthResultRow[] NestedRows { get; set; }

        public VsanHealthDataDrivenAction[] Actions { get; set; }
    }

    public class VsanObjectQuerySpec : DynamicData
    {
        public string Uuid { get; set; }

        public string SpbmProfileGenerationId { get; set; }
    }

    public class VsanXVCDatastoreInfo : DynamicData
    {
        public ManagedObjectReference Datastore { get; set; }

        public string OwnerVc { get; set; }
    }

    public class CnsEntityMetadata : DynamicData
    {
        public string EntityName { get; set; }

        public KeyValue[] Labels { get; set; }

        public Nullable<System.Boolean> Delete { get; set; }

        public string ClusterId { get; set; }
    }

    public class VsanDatastoreSpec : DynamicData
    {
        public string Uuid { get; set; }

        public string Name { get; set; }
    }

    public class VsanHwToVcgInfoMappingSpec : DynamicData
    {
        public string Entity { get; set; }

        public VsanHwToVcgInfoMapping[] VsanHwToVcgInfoMappings { get; set; }
    }

    public class CnsFileCreateSpec : CnsBaseCreateSpec
    {
    }

    public class VsanPerfHotspotEntitiesMetrics : DynamicData
    {
        public string EntityRefId { get; set; }

        /// <summary>
        /// Both times are non-nullable, so an unset instance holds default(DateTime) in each, and
        /// the class does not require EndTime to come after StartTime.
        /// </summary>
        public System.DateTime StartTime { get; set; }

        public System.DateTime EndTime { get; set; }

        public VsanPerfMetricSeriesCSV[] MetricsValue { get; set; }
    }

    public class QueryVsanManagedStorageSpaceUsageSpec : DynamicData
    {
        public string[] DatastoreTypes { get; set; }
    }

    public class VsanFileShareSnapshotQuerySpec : DynamicData
    {
        public string ShareUuid { get; set; }

        public string[] SnapshotNames { get; set; }

        /// <summary>
        /// Here the time bounds are nullable, so either end of the range can be left open. PageSize
        /// and PageNumber are nullable too, and a set value of 0 stays 0 instead of counting as
        /// unset.
        /// </summary>
        public Nullable<System.DateTime> StartTime { get; set; }

        public Nullable<System.DateTime> EndTime { get; set; }

        public Nullable<System.Int32> PageSize { get; set; }

        public Nullable<System.Int32> PageNumber { get; set; }
    }

    public class VsanWhatIfEvacResult : DynamicData
    {
        public VsanWhatIfEvacDetail NoAction { get; set; }

        public VsanWhatIfEvacDetail EnsureAccess { get; set; }

        public VsanWhatIfEvacDetail EvacAllData { get; set; }
    }

    public class VsanHostHealthSystemVersionResult : DynamicData
    {
        public string Hostname { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Error sits beside Version and Build on one object, so a result can carry both data and a
        /// fault. The same holds for the other result types here that have an Error member.
        /// </summary>
        public LocalizedMethodFault Error { get; set; }

        public string Build { get; set; }
    }

    public class VsanIscsiLUN : VsanIscsiLUNCommonInfo
    {
        public string TargetAlias { get; set; }

        public string Uuid { get; set; }

        public System.Int64 ActualSize { get; set; }

        public VsanObjectInformation ObjectInformation { get; set; }
    }

    public class VsanPerfGraph : DynamicData
    {
        public string Id { get; set; }

        public VsanPerfMetricId[] Metrics { get; set; }

        public string Unit { get; set; }

        public VsanPerfThreshold Threshold { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Refers to another VsanPerfGraph, so graphs can chain; a graph may even refer to itself,
        /// so a loop that keeps following SecondGraph has no built-in end.
        /// </summary>
        public VsanPerfGraph SecondGraph { get; set; }
    }

    public class VsanRemoteVcInfo : DynamicData
    {
        public string LinkType { get; set; }

        public string VcHost { get; set; }
    }

    public class VimClusterVSANStretchedClusterCapability : DynamicData
    {
        public string HostMoId { get; set; }

        public string ConnStatus { get; set; }

        public Nullable<System.Boolean> IsSupported { get; set; }

        public VimHostVSANStretchedClusterHostCapability HostCapability { get; set; }
    }

    /// <summary>
    /// Holds only Label. VsanClusterHealthTest.TestDetails is typed as an array of this class, so
    /// its elements may be derived types, and code needs a type check to reach anything beyond
    /// Label.
    /// </summary>
    public class VsanClusterHealthResultBase : DynamicData
    {
        public string Label { get; set; }
    }

    public class VsanFileServiceDomainConfig : DynamicData
    {
        public string Name { get; set; }

        public string[] DnsServerAddresses { get; set; }

        public string[] DnsSuffixes { get; set; }

        public VsanFileServiceIpConfig[] FileServerIpConfig { get; set; }

        public VsanDirectoryServerConfig DirectoryServerConfig { get; set; }

        public string Version { get; set; }
    }

    public class VsanHigherObjectsPresentDuringDowngradeIssue : VsanUpgradeSystemPreflightCheckIssue
    {
        public string[] Uuids { get; set; }
    }

    public class VsanIscsiTargetCommonInfo : VsanIscsiTargetBasicInfo
    {
        public VsanIscsiTargetAuthSpec AuthSpec { get; set; }

        public Nullable<System.Int32> Port { get; set; }

        public string NetworkInterface { get; set; }

        public string AffinityLocation { get; set; }
    }

    public class RemoteVsanSiteAffinity : DynamicData
    {
        public RemoteVsanSite ClientSite { get; set; }

        public RemoteVsanSite ServerSite { get; set; }
    }

    public class VsanClusterHciMeshDitEncryptionHealthSummary : DynamicData
    {
        public string OverallHealth { get; set; }

        /// <summary>
        /// Two arrays share one element type, split into client and server sides, and a third has a
        /// different type; OverallHealth is stored separately and is not computed from the arrays.
        /// </summary>
        public VsanHostHciMeshDitEncryptionHealthSummary[] HostClientClusterSummary { get; set; }

        public VsanHostHciMeshDitEncryptionHealthSummary[] HostServerClusterSummary { get; set; }

        public VsanClientServerHciMeshDitEncryptionHealthSummary[] ServerClusterSummary { get; set; }
    }

    public class VsanIODiagnosticsInstanceQuerySpec : DynamicData
    {
        public VsanIODiagnosticsTarget[] Targets { get; set; }

        /// <summary>
        /// StartTime always holds a value, while EndTime may be null; VsanIODiagnosticsInstance
        /// below makes both non-nullable.
        /// </summary>
        public System.DateTime StartTime { get; set; }

        public Nullable<System.DateTime> EndTime { get; set; }
    }

    public class VsanHostClientHostUnicastInfo : DynamicData
    {
        public string HostUuid { get; set; }

        public VsanUnicastAddressInfo[] UnicastSpec { get; set; }

        public VirtualMachineCertThumbprint[] ThumbprintList { get; set; }
    }

    public class VsanFileShareSmbOptions : DynamicData
    {
        public string Encryption { get; set; }

        public Nullable<System.Boolean> AccessBasedEnumeration { get; set; }
    }

    public class VsanIODiagnosticsInstance : DynamicData
    {
        public string Name { get; set; }

        public string State { get; set; }

        public VsanIODiagnosticsInstanceEvent[] Events { get; set; }

        public VsanIODiagnosticsTarget[] Targets { get; set; }

        public System.DateTime StartTime { get; set; }

        public System.DateTime EndTime { get; set; }

        public string RecurrenceName { get; set; }
    }

    /// <summary>
    /// Adds no members, so an instance carries only what DynamicData provides, and only its runtime
    /// type tells it apart.
    /// </summary>
    public class VsanNetworkConfigBaseIssue : DynamicData
    {
    }

    public class VsanHostClomdLivenessResult : DynamicData
    {
        public string Hostname { get; set; }

        public string ClomdStat { get; set; }

        public LocalizedMethodFault Error { get; set; }
    }

    /// <summary>
    /// Derives from ClusterComputeResourceValidationResultBase rather than from DynamicData
    /// directly, and adds a status string and a LocalizableMessage.
    /// </summary>
    public class VsanClusterConfigPrecheckItem : ClusterComputeResourceValidationResultBase
    {
        public string Status { get; set; }

        public LocalizableMessage Description { get; set; }
    }

    public class CnsVolumeExtendSpec : DynamicData
    {
        public CnsVolumeId VolumeId { get; set; }

        public System.Int64 CapacityInMb { get; set; }
    }

    /// <summary>
    /// TestHealthyEntities and TestAllEntities are separate nullable counts, and the class does not
    /// check that the first is at most the second. A ratio built from them must handle null and a
    /// zero total, such as 0 of 0.
    /// </summary>
    public class VsanClusterHealthTest : DynamicData
    {
        public string TestId { get; set; }

        public string TestName { get; set; }

        public string TestDescription { get; set; }

        public string TestShortDescription { get; set; }

        public Nullable<System.Int32> TestHealthyEntities { get; set; }

        public Nullable<System.Int32> TestAllEntities { get; set; }

        public string TestHealth { get; set; }

        public VsanClusterHealthResultBase[] TestDetails { get; set; }

        public VsanClusterHealthAction[] TestActions { get; set; }

        public VsanHistoricalHealthTest[] HistoricalResults { get; set; }

        public VsanHealthCorrelation TestCorrelation { get; set; }

        public Nullable<System.Int32> ReducedScore { get; set; }

        public string Category { get; set; }

        public string RiskIfNotFix { get; set; }

        public Nullable<System.DateTime> LastStatusChangeTime { get; set; }
    }

    public class CnsVolumeCreateResult : CnsVolumeOperationResult
    {
        public string Name { get; set; }

        public CnsPlacementResult[] PlacementResults { get; set; }
    }

    public class VsanDaemonHealth : DynamicData
    {
        public string Name { get; set; }

        /// <summary>
        /// Alive is a plain Boolean, so a new instance reads false, and whether Error is set does
        /// not depend on it.
        /// </summary>
        public System.Boolean Alive { get; set; }

        public LocalizedMethodFault Error { get; set; }
    }

    public class CnsNFSAccessControlSpec : CnsAccessControlSpec
    {
        public VsanFileShareNetPermission NetPermission { get; set; }

        public Nullable<System.Boolean> Delete { get; set; }
    }

    public class CnsVolumeMetadataUpdateSpec : DynamicData
    {
        public CnsVolumeId VolumeId { get; set; }

        public CnsVolumeMetadata Metadata { get; set; }
    }

    public class VsanObjectSnapshotId : DynamicData
    {
        public string Uuid { get; set; }

        /// <summary>
        /// 0 is both the default and a value that can be stored, so an unset SnapshotId cannot be
        /// told apart from one set to 0.
        /// </summary>
        public System.Int32 SnapshotId { get; set; }

        public string Cookie { get; set; }
    }

    public class VsanHealthThreshold : DynamicData
    {
        /// <summary>
        /// Both values read 0 until set, and the class does not order YellowValue against RedValue
        /// or require Target to be set.
        /// </summary>
        public System.Int64 YellowValue { get; set; }

        public System.Int64 RedValue { get; set; }

        public string Target { get; set; }

        public Nullable<System.Boolean> Enabled { get; set; }
    }

    public class VsanStoragePoolDisk : DynamicData
    {
        public string DiskName { get; set; }

        public string DiskType { get; set; }
    }

    public class VsanIscsiTargetServiceDefaultConfigSpec : DynamicData
    {
        public string NetworkInterface { get; set; }

        public Nullable<System.Int32> Port { get; set; }

        public VsanIscsiTargetAuthSpec IscsiTargetAuthSpec { get; set; }
    }

    public class VsanBasicDeviceInfo : DynamicData
    {
        public string DeviceName { get; set; }

        public string PciId { get; set; }

        public string FwVersion { get; set; }

        public string[] Features { get; set; }
    }

    public class VsanSmartParameter : DynamicData
    {
        public string Parameter { get; set; }

        public Nullable<System.Int32> Value { get; set; }

        public Nullable<System.Int32> Threshold { get; set; }

        public Nullable<System.Int32> Worst { get; set; }
    }

    public class CnsCursor : DynamicData
    {
        /// <summary>
        /// Offset and Limit are plain Int64 and start at 0, while TotalRecords is nullable.
        /// CnsQueryResult below pairs a cursor with its Volumes array, and nothing checks that the
        /// array length matches Limit.
        /// </summary>
        public System.Int64 Offset { get; set; }

        public System.Int64 Limit { get; set; }

        public Nullable<System.Int64> TotalRecords { get; set; }
    }

    public class ResyncIopsInfo : DynamicData
    {
        public System.Int32 ResyncIops { get; set; }
    }

    /// <summary>
    /// Adds two IPv6 address strings to the members of VsanHostIpConfig; they are free text with no
    /// format check.
    /// </summary>
    public class VsanHostIpConfigEx : VsanHostIpConfig
    {
        public string UpstreamIpV6Address { get; set; }

        public string DownstreamIpV6Address { get; set; }
    }

    public class VsanVumConfig : DynamicData
    {
        public string BaselinePreferenceType { get; set; }
    }

    public class VsanFileServiceOvfSpec : DynamicData
    {
        public string Version { get; set; }

        public Nullable<System.DateTime> UpdateTime { get; set; }

        public ManagedObjectReference Task { get; set; }
    }

    public class CnsVolumeId : DynamicData
    {
        public string Id { get; set; }
    }

    public class VsanHostVmdkLoadTestResult : DynamicData
    {
        public string Hostname { get; set; }

        public System.Boolean IssueFound { get; set; }

        public string FaultMessage { get; set; }

        public VsanVmdkLoadTestResult[] VmdkResults { get; set; }
    }

    public class PerformClusterPowerActionSpec : DynamicData
    {
        public string TargetPowerStatus { get; set; }

        public Nullable<System.Boolean> IsOrchestration { get; set; }

        public string InitialPowerStatus { get; set; }

        public string PowerOffReason { get; set; }

        /// <summary>
        /// InfraVMs and InfraVMUuids are separate arrays with no link kept between them, so they
        /// need not match in length or order.
        /// </summary>
        public ManagedObjectReference[] InfraVMs { get; set; }

        public string[] InfraVMUuids { get; set; }
    }

    /// <summary>
    /// CnsFileCreateSpec above adds nothing to the same base, so the two create specs differ only
    /// by this member and their runtime type.
    /// </summary>
    public class CnsBlockCreateSpec : CnsBaseCreateSpec
    {
        public CryptoSpec CryptoSpec { get; set; }
    }

    public class VsanPropertyConstraint : VsanResourceConstraint
    {
        public string PropertyName { get; set; }

        public string Comparator { get; set; }

        /// <summary>
        /// A KeyAnyValue, so the compared value can be of any type, and Comparator is a string that
        /// nothing here restricts.
        /// </summary>
        public KeyAnyValue ComparableValue { get; set; }
    }

    public class VsanHealthObjectStats : DynamicData
    {
        public System.Int64 NumAutoManagedObjects { get; set; }

        public System.Int64 NumFTT3ManagedObjects { get; set; }
    }

    public class VsanIOLatencyMetrics : DynamicData
    {
        public System.Int32 TotalCount { get; set; }

        /// <summary>
        /// A Single keeps about seven significant digits, so 1234.5678 is stored as about 1234.568.
        /// The mean always has a value, while StddevLatency can be absent.
        /// </summary>
        public System.Single AverageLatency { get; set; }

        public Nullable<System.Single> StddevLatency { get; set; }
    }

    public class VsanFileServiceRootFsHealth : DynamicData
    {
        public Nullable<System.Boolean> Created { get; set; }

        public string Health { get; set; }

        public string Description { get; set; }
    }

    public class VsanRuntimeStatsHostMap : DynamicData
    {
        public ManagedObjectReference Host { get; set; }

        public VsanHostRuntimeStats Stats { get; set; }
    }

    public class VsanDiskGroupResourceCheckResult : EntityResourceCheckDetails
    {
        public VsanDiskResourceCheckResult CacheTierDisk { get; set; }

        public VsanDiskResourceCheckResult[] CapacityTierDisks { get; set; }
    }

    public class VsanHostRuntimeStats : DynamicData
    {
        /// <summary>
        /// Each nested stats object and each nullable count can be null on its own, so readers
        /// check them one by one.
        /// </summary>
        public ResyncIopsInfo ResyncIopsInfo { get; set; }

        public VsanConfigGeneration ConfigGeneration { get; set; }

        public Nullable<System.Int32> SupportedClusterSize { get; set; }

        public RepairTimerInfo RepairTimerInfo { get; set; }

        public Nullable<System.Int32> ComponentLimitPerCluster { get; set; }

        public Nullable<System.Int32> MaxWitnessClusters { get; set; }
    }

    public class VsanHealthQuerySpec : DynamicData
    {
        public Nullable<System.Boolean> IncludeAllRemoteClusters { get; set; }

        public string[] RemoteClusterUuids { get; set; }

        public Nullable<System.Boolean> LatencyOnly { get; set; }

        public string Mode { get; set; }
    }

    public class VsanResourceCheckComponentResult : VsanResourceCheckResult
    {
        public string Type { get; set; }
    }

    public class VsanHistoricalHealthConfig : DynamicData
    {
        public System.Boolean Enabled { get; set; }
    }

    public class VsanHostHwDeviceId : DynamicData
    {
        public DevicePciId PciId { get; set; }

        public string ProductId { get; set; }

        public Nullable<System.Int64> DiskCapacity { get; set; }
    }

    public class VsanSiteFaultDomainConfig : DynamicData
    {
        public VsanSiteFaultDomain[] SiteFaultDomains { get; set; }
    }

    public class VimVsanHostTrimDiskEntry : DynamicData
    {
        public string DiskName { get; set; }

        public string DiskType { get; set; }
    }

    public class VsanServerHostUnicastInfo : DynamicData
    {
        public string HostUuid { get; set; }

        public string NodeType { get; set; }

        public VsanUnicastAddressInfo[] UnicastSpec { get; set; }

        public VirtualMachineCertThumbprint[] ThumbprintList { get; set; }
    }

    public class VsanDataEncryptionConfig : DynamicData
    {
        /// <summary>
        /// A plain Boolean defaulting to false, while Changing, EraseDisksBeforeUse and Syncing are
        /// nullable. The current and Old-prefixed strings are stored independently, and the class
        /// neither keeps them in step nor checks their contents.
        /// </summary>
        public System.Boolean EncryptionEnabled { get; set; }

        public KeyProviderId KmsProviderId { get; set; }

        public string KekId { get; set; }

        public string HostKeyId { get; set; }

        public Nullable<System.Int64> DekGenerationId { get; set; }

        public Nullable<System.Boolean> Changing { get; set; }

        public Nullable<System.Boolean> EraseDisksBeforeUse { get; set; }

        public string WrappedDek { get; set; }

        public string DekId { get; set; }

        public string OldWrappedDek { get; set; }

        public string OldDekId { get; set; }

        public string KekVerifier { get; set; }

        public string DekVerifier { get; set; }

        public string OldDekVerifier { get; set; }

        public string Iv { get; set; }

        public Nullable<System.Boolean> Syncing { get; set; }
    }

    public class CnsQueryResult : DynamicData
    {
        public CnsVolume[] Volumes { get; set; }

        public CnsCursor Cursor { get; set; }
    }

    public class VsanPrepareVsanForVcsaSpec : DynamicData
    {
        public VimVsanHostDiskMappingCreationSpec VsanDiskMappingCreationSpec { get; set; }

        public VsanDataEfficiencyConfig VsanDataEfficiencyConfig { get; set; }

        public string TaskId { get; set; }

        /// <summary>
        /// Although named VsanDataEncryptionConfig, this holds a VsanHostEncryptionInfo, not the
        /// class of that name declared above, so assign by type, not by name.
        /// </summary>
        public VsanHostEncryptionInfo VsanDataEncryptionConfig { get; set; }

        public VsanAddStoragePoolDiskSpec VsanAddStoragePoolDiskSpec { get; set; }

        public VsanHostCreateNativeKeyProviderSpec CreateNativeKeyProviderSpec { get; set; }
    }

    public class VsanPerfMemberInfo : DynamicData
    {
        /// <summary>
        /// A single Thumbprint and a ThumbprintList are both kept, and nothing ties one to the
        /// other.
        /// </summary>
        public string Thumbprint { get; set; }

        public VirtualMachineCertThumbprint[] ThumbprintList { get; set; }

        public string MemberUuid { get; set; }

        public Nullable<System.Boolean> IsSupportUnicast { get; set; }

        public VsanUnicastAddressInfo[] UnicastAddressInfos { get; set; }

        public string Hostname { get; set; }
    }

    public class CnsVolumeCryptoUpdateSpec : DynamicData
    {
        public CnsVolumeId VolumeId { get; set; }

        public VirtualMachineProfileSpec[] Profile { get; set; }

        public DiskCryptoSpec DisksCrypto { get; set; }
    }

    public class HostSpbmPolicyBlobInfo : DynamicData
    {
        public string PolicyBlob { get; set; }

        public string Namespace { get; set; }
    }

    public class VsanKmsHealth : DynamicData
    {
        public string ServerName { get; set; }

        public string Health { get; set; }

        public LocalizedMethodFault Error { get; set; }

        public string TrustHealth { get; set; }

        public string CertHealth { get; set; }

        /// <summary>
        /// Nullable, so null marks an absent date; TrustHealth and CertHealth are separate strings
        /// from the overall Health.
        /// </summary>
        public Nullable<System.DateTime> CertExpireDate { get; set; }
    }

    public class VsanPhysicalDiskHealthSummary : DynamicData
    {
        public string OverallHealth { get; set; }

        public VsanResourceHealth[] HeapsWithIssues { get; set; }

        public VsanResourceHealth[] SlabsWithIssues { get; set; }

        public VsanPhysicalDiskHealth[] Disks { get; set; }

        public VsanResourceHealth[] ComponentsWithIssues { get; set; }

        public string Hostname { get; set; }

        /// <summary>
        /// A nullable Int32 kept beside the issue arrays, which may each be null or empty
        /// independently of Error.
        /// </summary>
        public Nullable<System.Int32> HostDedupScope { get; set; }

        public LocalizedMethodFault Error { get; set; }

        public VsanLicensedDiskResult[] LicensedDisks { get; set; }
    }

    public class VsanUpgradeSystemUpgradeHistoryStoragePoolOp : VsanUpgradeSystemUpgradeHistoryItem
    {
        public string Operation { get; set; }

        /// <summary>
        /// Despite its name, this holds a VimVsanHostStoragePoolDiskInfo, not the DiskInfo class
        /// declared earlier in this file.
        /// </summary>
        public VimVsanHostStoragePoolDiskInfo DiskInfo { get; set; }
    }
}
