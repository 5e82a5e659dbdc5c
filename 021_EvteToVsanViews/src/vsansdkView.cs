/*
 * Declares plain data-holder classes with auto-implemented get/set properties and no methods, each
 * derived from DynamicData or from another base class. Values move only by setting and reading
 * properties: nothing validates, computes or orders them, so no call order is needed. Optional
 * scalars are declared System.Nullable, so an unset value stays null and can be told apart from 0
 * or false, while plain int, long, float and bool properties read 0 or false until set. Array and
 * object properties start as null, not empty. Several holders build on others declared here, as
 * CnsVolume holds CnsVolumeMetadata, which holds CnsContainerCluster, and VsanIscsiLUNSpec extends
 * VsanIscsiLUNCommonInfo.
 */
using System;
using EvteTo.Vim;
namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Three plain int counters that each read 0 on a new instance, so a count never set can't be
    /// told from a real zero. Nothing here totals them: with Error 2, Warning 1 and Info 4, a
    /// reader wanting 7 must add them up itself.
    /// </summary>
    public class VsanHealthStatusCounts : DynamicData {
        public int Error {
            get;
            set;
        }
        
        public int Warning {
            get;
            set;
        }
        
        public int Info {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs a threshold array with one historical setting. Both are references that stay null
    /// until assigned, so a spec built without them carries neither part rather than empty
    /// defaults.
    /// </summary>
    public class VsanHealthConfigSpec : DynamicData {
        public VsanHealthThreshold[] HealthCheckThresholdSpec {
            get;
            set;
        }
        
        public VsanHistoricalHealthConfig HistoricalHealthConfig {
            get;
            set;
        }
    }

    /// <summary>
    /// IsSupported and IsEnabled are independent bools that both default to false, and nothing
    /// stops IsEnabled being true while IsSupported is false. Instances sit in
    /// VsanNetworkDiagnosticsHealthInfo.PnicTSOInfo, where entries are told apart only by NicName
    /// and duplicate names are not rejected.
    /// </summary>
    public class PnicTSOInfo : DynamicData {
        public string NicName {
            get;
            set;
        }
        
        public bool IsSupported {
            get;
            set;
        }
        
        public bool IsEnabled {
            get;
            set;
        }
    }

    public class RemoteVsanSite : DynamicData {
        public string Name {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds only a per-host result array to what EntityResourceCheckDetails declares. Hosts stays
    /// null until set.
    /// </summary>
    public class VsanFaultDomainResourceCheckResult : EntityResourceCheckDetails {
        public VsanHostResourceCheckResult[] Hosts {
            get;
            set;
        }
    }

    /// <summary>
    /// Keeps a container cluster both as the single ContainerCluster and as ContainerClusterArray.
    /// These are separate properties that nothing keeps in step, so assigning one leaves the other
    /// as it was. CnsVolume.Metadata refers to an instance of this class.
    /// </summary>
    public class CnsVolumeMetadata : DynamicData {
        public CnsContainerCluster ContainerCluster {
            get;
            set;
        }
        
        public CnsEntityMetadata[] EntityMetadata {
            get;
            set;
        }
        
        public CnsContainerCluster[] ContainerClusterArray {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members, so it carries only what VsanHealthActionBase declares and differs from
    /// that base only by its runtime type, which readers can test with is or as.
    /// </summary>
    public class VsanHealthTxtBasedAction : VsanHealthActionBase {
    }

    public class VsanHistoricalHealthTest : DynamicData {
        /// <summary>
        /// DateTime is not nullable here, so an instance whose time was never set reads
        /// DateTime.MinValue rather than null. Code that must spot a missing time has to compare
        /// against that value.
        /// </summary>
        public DateTime Timestamp {
            get;
            set;
        }
        
        public string Health {
            get;
            set;
        }
        
        /// <summary>
        /// Typed as the base VsanClusterHealthResultBase, so the array can also hold derived
        /// results such as VsanClusterHealthResultWithRemediation. Readers must check the runtime
        /// type to reach the extra remediation fields.
        /// </summary>
        public VsanClusterHealthResultBase[] TestDetails {
            get;
            set;
        }
        
        public VsanHealthCorrelation TestCorrelation {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds only a Details array to VsanMountPrecheckItem. A result with no latency details holds
    /// null, not an empty array, unless one is assigned.
    /// </summary>
    public class VsanMountPrecheckNetworkLatencyResult : VsanMountPrecheckItem {
        public VsanMountPrecheckNetworkLatencyDetail[] Details {
            get;
            set;
        }
    }

    public class VimVsanHostUpdateStoragePoolDiskSpec : DynamicData {
        public string[] DiskUuids {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so a spec that leaves the format version unset holds null, which is distinct
        /// from an explicit version of 0.
        /// </summary>
        public System.Nullable<long> DiskFormatVersion {
            get;
            set;
        }
    }

    /// <summary>
    /// Identities and SpaceSummary are separate arrays, and nothing here pairs their entries by
    /// index or checks that their lengths match. RawData is kept as one unparsed string beside the
    /// typed fields.
    /// </summary>
    public class VsanObjectIdentityAndHealth : DynamicData {
        public VsanObjectIdentity[] Identities {
            get;
            set;
        }
        
        public VsanObjectOverallHealth Health {
            get;
            set;
        }
        
        public VsanObjectSpaceSummary[] SpaceSummary {
            get;
            set;
        }
        
        public string RawData {
            get;
            set;
        }
    }

    /// <summary>
    /// Every member is nullable or an array, so an instance with nothing set holds only nulls.
    /// Success false is therefore distinct from an unknown outcome. FailedDueToInaccessibleObjects
    /// is stored apart from the InaccessibleObjects list, and nothing derives one from the other.
    /// </summary>
    public class VsanWhatIfEvacDetail : DynamicData {
        public System.Nullable<bool> Success {
            get;
            set;
        }
        
        public System.Nullable<long> BytesToSync {
            get;
            set;
        }
        
        public string[] InaccessibleObjects {
            get;
            set;
        }
        
        public string[] IncompliantObjects {
            get;
            set;
        }
        
        public System.Nullable<long> ExtraSpaceNeeded {
            get;
            set;
        }
        
        public System.Nullable<bool> FailedDueToInaccessibleObjects {
            get;
            set;
        }
    }

    /// <summary>
    /// AggregationData holds one CSV metric set and ExceptionData holds many. AggregationFunction
    /// is only a string label, and no code here applies it to the data.
    /// </summary>
    public class VsanPerfDiagnosticResult : DynamicData {
        public string ExceptionId {
            get;
            set;
        }
        
        public string Recommendation {
            get;
            set;
        }
        
        public string AggregationFunction {
            get;
            set;
        }
        
        public VsanPerfEntityMetricCSV AggregationData {
            get;
            set;
        }
        
        public VsanPerfEntityMetricCSV[] ExceptionData {
            get;
            set;
        }
    }

    /// <summary>
    /// Inherits LunId, Alias, LunSize and Status from VsanIscsiLUNCommonInfo, so it carries both
    /// LunId and NewLunId. Both are nullable ints: LunId 3 with NewLunId left null holds no new id,
    /// while NewLunId 0 holds an explicit zero.
    /// </summary>
    public class VsanIscsiLUNSpec : VsanIscsiLUNCommonInfo {
        public VirtualMachineProfileSpec StoragePolicy {
            get;
            set;
        }
        
        public System.Nullable<int> NewLunId {
            get;
            set;
        }
    }

    /// <summary>
    /// Every field is a string except Delete, a nullable bool with three states: null (not given),
    /// false and true. None of the strings is checked against a fixed set of values.
    /// </summary>
    public class CnsContainerCluster : DynamicData {
        public string ClusterType {
            get;
            set;
        }
        
        public string ClusterId {
            get;
            set;
        }
        
        public string VSphereUser {
            get;
            set;
        }
        
        public string ClusterFlavor {
            get;
            set;
        }
        
        public string ClusterDistribution {
            get;
            set;
        }
        
        public System.Nullable<bool> Delete {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs one host name with that host's disk stats array. There is no key beyond Hostname, so
    /// two summaries with the same name are not merged or rejected.
    /// </summary>
    public class VsanSmartStatsHostSummary : DynamicData {
        public string Hostname {
            get;
            set;
        }
        
        public VsanSmartDiskStats[] SmartStats {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds User, Password and Cert strings to VsanRemoteVcInfo. Each is stored exactly as
    /// assigned, with no parsing or format check.
    /// </summary>
    public class VsanRemoteVcInfoStandalone : VsanRemoteVcInfo {
        public string User {
            get;
            set;
        }
        
        public string Password {
            get;
            set;
        }
        
        public string Cert {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds a single string and nothing else. No length or format check is made when it is set.
    /// </summary>
    public class VsanMetricProfile : DynamicData {
        public string AuthToken {
            get;
            set;
        }
    }

    /// <summary>
    /// Five plain int counters, each 0 until set. Nothing checks that they are non-negative or
    /// relates them to one another, so no total is derived here.
    /// </summary>
    public class VsanObjectHealthTelemetrySummary : DynamicData {
        public int HealthyObjectCount {
            get;
            set;
        }
        
        public int InaccessibleObjectCount {
            get;
            set;
        }
        
        public int NeedRetryObjectCount {
            get;
            set;
        }
        
        public int PdlObjectCount {
            get;
            set;
        }
        
        public int ClusterHostCount {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds two constraint arrays of different element types, VsanHclMinFwConstraint and
    /// VsanHclDeviceConstraint, each independent and null until set. ProductId, Vendor and
    /// PartNumber are free strings.
    /// </summary>
    public class VsanHclDiskConstraint : DynamicData {
        public string ProductId {
            get;
            set;
        }
        
        public string Vendor {
            get;
            set;
        }
        
        public VsanHclMinFwConstraint[] Constraints {
            get;
            set;
        }
        
        public VsanHclDeviceConstraint[] PcieConstraints {
            get;
            set;
        }
        
        public string PartNumber {
            get;
            set;
        }
    }

    /// <summary>
    /// Extends CnsVolumeSource with both a volume id and a snapshot id. Nothing here checks that
    /// the snapshot belongs to that volume. LinkedClone is nullable, so leaving it unset is
    /// distinct from false.
    /// </summary>
    public class CnsSnapshotVolumeSource : CnsVolumeSource {
        public CnsVolumeId VolumeId {
            get;
            set;
        }
        
        public CnsSnapshotId SnapshotId {
            get;
            set;
        }
        
        public System.Nullable<bool> LinkedClone {
            get;
            set;
        }
    }

    /// <summary>
    /// Six descriptive strings plus a nullable collection interval. A null interval means none was
    /// given, unlike an explicit 0, and no unit or range is enforced.
    /// </summary>
    public class VsanPerfMetricId : DynamicData {
        public string Label {
            get;
            set;
        }
        
        public string Group {
            get;
            set;
        }
        
        public string RollupType {
            get;
            set;
        }
        
        public string StatsType {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public string Description {
            get;
            set;
        }
        
        public System.Nullable<int> MetricsCollectInterval {
            get;
            set;
        }
    }

    /// <summary>
    /// The key-related values are plain strings stored as assigned, with no encoding or length
    /// check. TpmRequired is nullable, so null, false and true are three distinct states.
    /// </summary>
    public class VsanHostCreateNativeKeyProviderSpec : DynamicData {
        public string Provider {
            get;
            set;
        }
        
        public string KeyId {
            get;
            set;
        }
        
        public string KeyDerivationKey {
            get;
            set;
        }
        
        public System.Nullable<bool> TpmRequired {
            get;
            set;
        }
    }

    /// <summary>
    /// VlanId is nullable, so an unset VLAN reads null rather than 0. The distributed-switch form,
    /// VsanIscsiVipDVswitchConfig, uses a port group reference and DvsUuid instead, and nothing
    /// links the two classes.
    /// </summary>
    public class VsanIscsiVipVswitchConfig : DynamicData {
        public string VswitchName {
            get;
            set;
        }
        
        public System.Nullable<int> VlanId {
            get;
            set;
        }
    }

    /// <summary>
    /// Enabled is a plain bool, so a new config reads false until it is set. DiagnosticMode and
    /// VerboseMode are nullable and stay null when not given.
    /// </summary>
    public class VsanPerfsvcConfig : DynamicData {
        public bool Enabled {
            get;
            set;
        }
        
        public VirtualMachineProfileSpec Profile {
            get;
            set;
        }
        
        public System.Nullable<bool> DiagnosticMode {
            get;
            set;
        }
        
        public System.Nullable<bool> VerboseMode {
            get;
            set;
        }
    }

    /// <summary>
    /// Wraps one array of datastore info entries. It stays null until assigned, with no
    /// deduplication of entries.
    /// </summary>
    public class VsanXVCDatastoreConfig : DynamicData {
        public VsanXVCDatastoreInfo[] XvcDatastores {
            get;
            set;
        }
    }

    /// <summary>
    /// IssueFound is a plain bool stored independently of the three health strings and the host
    /// arrays. Nothing here derives it from them, so it can disagree with them.
    /// </summary>
    public class VsanClusterLimitHealthResult : DynamicData {
        public bool IssueFound {
            get;
            set;
        }
        
        public string ComponentLimitHealth {
            get;
            set;
        }
        
        public string DiskFreeSpaceHealth {
            get;
            set;
        }
        
        public string RcFreeReservationHealth {
            get;
            set;
        }
        
        public VsanLimitHealthResult[] HostResults {
            get;
            set;
        }
        
        public VsanClusterWhatifHostFailuresResult[] WhatifHostFailures {
            get;
            set;
        }
        
        public string[] HostsCommFailure {
            get;
            set;
        }
    }

    /// <summary>
    /// Compatible is a plain bool that defaults to false, so an unfilled result reads as
    /// incompatible. IncompatibleReasons is a separate array that nothing requires to be non-empty
    /// when Compatible is false.
    /// </summary>
    public class VSANEntityCompatibilityResult : DynamicData {
        public ManagedObjectReference Entity {
            get;
            set;
        }
        
        public bool Compatible {
            get;
            set;
        }
        
        public LocalizableMessage[] IncompatibleReasons {
            get;
            set;
        }
        
        public KeyAnyValue[] ExtendedAttributes {
            get;
            set;
        }
    }

    /// <summary>
    /// One per-host summary array plus a single store-level health string. Nothing here aggregates
    /// the host entries into that string.
    /// </summary>
    public class VsanClusterGlobalDedupHealthSummary : DynamicData {
        public VsanHostGlobalDedupConfigHealthSummary[] DedupConfigHealth {
            get;
            set;
        }
        
        public string DedupStoreHealth {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds no members, so it carries only Enabled and Configs inherited from VsanVbossConfig and
    /// differs from it only by runtime type.
    /// </summary>
    public class VsanVbossHostConfig : VsanVbossConfig {
    }

    /// <summary>
    /// IsVirtualAppliance is a plain bool that defaults to false. SharedClusters stays null, not
    /// empty, when no clusters are assigned.
    /// </summary>
    public class LifecycleWitnessDetails : DynamicData {
        public ManagedObjectReference Host {
            get;
            set;
        }
        
        public bool IsVirtualAppliance {
            get;
            set;
        }
        
        public ManagedObjectReference[] SharedClusters {
            get;
            set;
        }
    }

    /// <summary>
    /// One nullable flag and three nested configuration references, all null until assigned. A
    /// partly filled instance can carry, for example, only DiskConfiguration.
    /// </summary>
    public class VsanEsaConfigInfo : DynamicData {
        public System.Nullable<bool> HclDiskClaimEnabled {
            get;
            set;
        }
        
        public VsanDatastoreDefaultPolicySelectionConfig DatastoreDefaultPolicySelectionConfig {
            get;
            set;
        }
        
        public VsanEsaDiskConfiguration DiskConfiguration {
            get;
            set;
        }
        
        public VsanAutoRAIDConfig AutoRAIDConfig {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members. It holds exactly what VsanMountPrecheckResult declares and differs from
    /// it only by runtime type.
    /// </summary>
    public class VsanDatastoreSourcePrecheckResult : VsanMountPrecheckResult {
    }

    public class VsanPerfTopEntity : DynamicData {
        public string EntityRefId {
            get;
            set;
        }
        
        /// <summary>
        /// Value is stored as a string, so sorting entries by it compares text: ordinal order puts
        /// "10" before "9". Any numeric ordering needs a parse first.
        /// </summary>
        public string Value {
            get;
            set;
        }
    }

    public class VsanHostVsanObjectSyncQueryResult : DynamicData {
        /// <summary>
        /// The three totals are nullable longs that are set independently of the Objects array.
        /// Objects may hold 3 entries while TotalObjectsToSync holds any value or null, because
        /// nothing computes one from the other.
        /// </summary>
        public System.Nullable<long> TotalObjectsToSync {
            get;
            set;
        }
        
        public System.Nullable<long> TotalBytesToSync {
            get;
            set;
        }
        
        public System.Nullable<long> TotalRecoveryETA {
            get;
            set;
        }
        
        public VsanHostVsanObjectSyncState[] Objects {
            get;
            set;
        }
        
        public VsanSyncingObjectRecoveryDetails SyncingObjectRecoveryDetails {
            get;
            set;
        }
    }

    /// <summary>
    /// Nine nullable longs plus one nested metadata-size object, with nothing derived here. A
    /// reader computing a ratio must handle null and zero: LogicalCapacityUsed 200 over
    /// PhysicalCapacityUsed 100 gives 2.0, but a physical value of 0 or null gives no ratio.
    /// </summary>
    public class VimVsanDataEfficiencyCapacityState : DynamicData {
        public System.Nullable<long> LogicalCapacity {
            get;
            set;
        }
        
        public System.Nullable<long> LogicalCapacityUsed {
            get;
            set;
        }
        
        public System.Nullable<long> PhysicalCapacity {
            get;
            set;
        }
        
        public System.Nullable<long> PhysicalCapacityUsed {
            get;
            set;
        }
        
        public System.Nullable<long> DedupMetadataSize {
            get;
            set;
        }
        
        public VsanSpaceEfficiencyMetadataSize SpaceEfficiencyMetadataSize {
            get;
            set;
        }
        
        public System.Nullable<long> EsaDedupSpaceSaving {
            get;
            set;
        }
        
        public System.Nullable<long> EsaCompressionSpaceSaving {
            get;
            set;
        }
        
        public System.Nullable<long> TotalSpaceUsedWithoutOverhead {
            get;
            set;
        }
        
        public System.Nullable<long> DedupEnabledObjectSpaceUsed {
            get;
            set;
        }
    }

    /// <summary>
    /// SyncMode is a string array, so several modes can be passed at once. No value in it is
    /// checked against a known set.
    /// </summary>
    public class CnsSyncVolumeSpec : DynamicData {
        public CnsVolumeId VolumeId {
            get;
            set;
        }
        
        public ManagedObjectReference Datastore {
            get;
            set;
        }
        
        public string[] SyncMode {
            get;
            set;
        }
    }

    /// <summary>
    /// Base of VsanIscsiLUNSpec. LunId is nullable while LunSize is a plain long, so an unset size
    /// reads 0 and no range or unit is enforced.
    /// </summary>
    public class VsanIscsiLUNCommonInfo : DynamicData {
        public System.Nullable<int> LunId {
            get;
            set;
        }
        
        public string Alias {
            get;
            set;
        }
        
        public long LunSize {
            get;
            set;
        }
        
        public string Status {
            get;
            set;
        }
    }

    /// <summary>
    /// Each match value comes with a companion "op" string, for example Diskname with Disknameop,
    /// and nothing here checks that an op is present when its value is set. SsdEndurancePtg is a
    /// plain float with no range check, so -5 or 150 is stored as given.
    /// </summary>
    public class SSDEnduranceThresholdSpec : DynamicData {
        public string Clustername {
            get;
            set;
        }
        
        public string Clusternameop {
            get;
            set;
        }
        
        public string Hostname {
            get;
            set;
        }
        
        public string Hostnameop {
            get;
            set;
        }
        
        public string Diskname {
            get;
            set;
        }
        
        public string Disknameop {
            get;
            set;
        }
        
        public string Diskvendorname {
            get;
            set;
        }
        
        public string Diskvendorop {
            get;
            set;
        }
        
        public float SsdEndurancePtg {
            get;
            set;
        }
        
        public string Severity {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds an operator string and one key/value operand. No comparison is carried out here.
    /// VsanNestJsonComparator groups several of these.
    /// </summary>
    public class VsanJsonComparator : VsanComparator {
        public string Comparator {
            get;
            set;
        }
        
        public KeyAnyValue ComparableValue {
            get;
            set;
        }
    }

    /// <summary>
    /// Many facts come in triples: a found value, a list of accepted values and a supported flag,
    /// as with DriverVersion, DriverVersionsOnHcl and DriverVersionSupported, or QueueDepth,
    /// QueueDepthOnHcl and QueueDepthSupported. Nothing computes the flag, so setting DriverVersion
    /// to a string listed in DriverVersionsOnHcl leaves DriverVersionSupported unchanged.
    /// </summary>
    public class VsanHclControllerInfo : DynamicData {
        public string DeviceName {
            get;
            set;
        }
        
        public string DeviceDisplayName {
            get;
            set;
        }
        
        public string DriverName {
            get;
            set;
        }
        
        public string DriverVersion {
            get;
            set;
        }
        
        /// <summary>
        /// The four id fields are nullable longs, so a missing id reads null rather than 0. Callers
        /// that print them as hex must format them themselves.
        /// </summary>
        public System.Nullable<long> VendorId {
            get;
            set;
        }
        
        public System.Nullable<long> DeviceId {
            get;
            set;
        }
        
        public System.Nullable<long> SubVendorId {
            get;
            set;
        }
        
        public System.Nullable<long> SubDeviceId {
            get;
            set;
        }
        
        public KeyValue[] ExtraInfo {
            get;
            set;
        }
        
        public System.Nullable<bool> DeviceOnHcl {
            get;
            set;
        }
        
        public System.Nullable<bool> ReleaseSupported {
            get;
            set;
        }
        
        public string[] ReleasesOnHcl {
            get;
            set;
        }
        
        public string[] DriverVersionsOnHcl {
            get;
            set;
        }
        
        public System.Nullable<bool> DriverVersionSupported {
            get;
            set;
        }
        
        public System.Nullable<bool> FwVersionSupported {
            get;
            set;
        }
        
        public string[] FwVersionOnHcl {
            get;
            set;
        }
        
        public System.Nullable<bool> CacheConfigSupported {
            get;
            set;
        }
        
        public string[] CacheConfigOnHcl {
            get;
            set;
        }
        
        public System.Nullable<bool> RaidConfigSupported {
            get;
            set;
        }
        
        public string[] RaidConfigOnHcl {
            get;
            set;
        }
        
        public string FwVersion {
            get;
            set;
        }
        
        public string RaidConfig {
            get;
            set;
        }
        
        public string CacheConfig {
            get;
            set;
        }
        
        public VsanHostCimProviderInfo CimProviderInfo {
            get;
            set;
        }
        
        public System.Nullable<bool> UsedByVsan {
            get;
            set;
        }
        
        public VsanHclDiskInfo[] Disks {
            get;
            set;
        }
        
        public LocalizedMethodFault[] Issues {
            get;
            set;
        }
        
        public string[] RemediableIssues {
            get;
            set;
        }
        
        public VsanHclDriverInfo[] DriversOnHcl {
            get;
            set;
        }
        
        public string FwAuxVersion {
            get;
            set;
        }
        
        public System.Nullable<long> QueueDepth {
            get;
            set;
        }
        
        public System.Nullable<long> QueueDepthOnHcl {
            get;
            set;
        }
        
        public System.Nullable<bool> QueueDepthSupported {
            get;
            set;
        }
        
        public string DiskMode {
            get;
            set;
        }
        
        public string[] DiskModeOnHcl {
            get;
            set;
        }
        
        public System.Nullable<bool> DiskModeSupported {
            get;
            set;
        }
        
        public string ToolName {
            get;
            set;
        }
        
        public string ToolVersion {
            get;
            set;
        }
        
        public string ProductId {
            get;
            set;
        }
        
        public System.Nullable<long> DiskCapacity {
            get;
            set;
        }
        
        public VsanVcgDeviceInfo[] VcgEntryInfo {
            get;
            set;
        }
        
        public string ControllerType {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so no selection reads null. In contrast, VsanHwToVcgInfoMapping.VcgId is a
        /// plain int that reads 0 when unset.
        /// </summary>
        public System.Nullable<int> UserSelectedVcgId {
            get;
            set;
        }
        
        public string[] VsanCompatibility {
            get;
            set;
        }
    }

    /// <summary>
    /// The address list is a plain string array that is neither parsed nor validated. Uuid and
    /// HostnameInCmmds are unrelated strings with nothing cross-checking them.
    /// </summary>
    public class VsanQueryResultHostInfo : DynamicData {
        public string Uuid {
            get;
            set;
        }
        
        public string HostnameInCmmds {
            get;
            set;
        }
        
        public string[] VsanIpv4Addresses {
            get;
            set;
        }
    }

    /// <summary>
    /// Every scalar is nullable, so a partial config can carry only the settings it means to set
    /// and leave the rest null, which is distinct from false or 0.
    /// </summary>
    public class VsanExtendedConfig : DynamicData {
        public System.Nullable<long> ObjectRepairTimer {
            get;
            set;
        }
        
        public System.Nullable<bool> DisableSiteReadLocality {
            get;
            set;
        }
        
        public System.Nullable<bool> EnableCustomizedSwapObject {
            get;
            set;
        }
        
        public System.Nullable<bool> LargeScaleClusterSupport {
            get;
            set;
        }
        
        public VsanProactiveRebalanceInfo ProactiveRebalanceInfo {
            get;
            set;
        }
        
        public VsanCapacityReservationInfo CapacityReservationInfo {
            get;
            set;
        }
    }

    /// <summary>
    /// SpbmProfileGenerationId is a nullable int here, while the matching field in
    /// VsanObjectProfileInfo is a plain int, so a query may omit the generation and a profile
    /// record cannot.
    /// </summary>
    public class VsanComplianceQuerySpec : DynamicData {
        public string[] Uuids {
            get;
            set;
        }
        
        public string SpbmProfileId {
            get;
            set;
        }
        
        public System.Nullable<int> SpbmProfileGenerationId {
            get;
            set;
        }
    }

    public class CnsQuerySelection : DynamicData {
        public string[] Names {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds one witness host reference plus two witness arrays of different element types. Nothing
    /// here checks that both arrays are filled or that their lengths match.
    /// </summary>
    public class VsanVcStretchedClusterConfigSpec : DynamicData {
        public ManagedObjectReference WitnessHost {
            get;
            set;
        }
        
        public VsanStretchedClusterConfig[] Clusters {
            get;
            set;
        }
        
        /// <summary>
        /// The element type is named through EvteTo.Vim explicitly, so the reference resolves to
        /// that namespace even if a type of the same name is visible from here.
        /// </summary>
        public EvteTo.Vim.VsanHostDiskMapping[] WitnessDiskMappings {
            get;
            set;
        }
        
        public VsanAddStoragePoolDiskSpec[] WitnessStoragePoolSpecs {
            get;
            set;
        }
    }

    /// <summary>
    /// Carries both a single VmdkIOSpec and a VmdkIOSpecSequence, and nothing here picks between
    /// them or forbids setting both. StepDurationSec is nullable and stays null when not given.
    /// </summary>
    public class VsanVmdkLoadTestSpec : DynamicData {
        public FileBackedVirtualDiskSpec VmdkCreateSpec {
            get;
            set;
        }
        
        public VsanVmdkIOLoadSpec VmdkIOSpec {
            get;
            set;
        }
        
        public VsanVmdkIOLoadSpec[] VmdkIOSpecSequence {
            get;
            set;
        }
        
        public System.Nullable<long> StepDurationSec {
            get;
            set;
        }
    }

    public class VimVsanHostTrimDiskSpec : DynamicData {
        public VimVsanHostTrimDiskEntry[] Disks {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members and differs from CnsVolumeRelocateSpec only by its runtime type.
    /// </summary>
    public class CnsBlockVolumeRelocateSpec : CnsVolumeRelocateSpec {
    }

    /// <summary>
    /// Mixes string filters with nullable counts: NumberOfDisks and DiskCapacity read null when not
    /// given. None of the values is range-checked, so 0 or negative counts are stored as given.
    /// </summary>
    public class DiskClaimConfiguration : DynamicData {
        public string DiskType {
            get;
            set;
        }
        
        public string DiskNamePrefix {
            get;
            set;
        }
        
        public System.Nullable<int> NumberOfDisks {
            get;
            set;
        }
        
        public string DiskModel {
            get;
            set;
        }
        
        public string Vendor {
            get;
            set;
        }
        
        public System.Nullable<long> DiskCapacity {
            get;
            set;
        }
    }

    public class VsanObjectProfileInfo : DynamicData {
        public string VsanObjectUuid {
            get;
            set;
        }
        
        public string SpbmProfileId {
            get;
            set;
        }
        
        /// <summary>
        /// A plain int, so an unset generation reads 0 and can't be told from a real generation 0.
        /// </summary>
        public int SpbmProfileGenerationNum {
            get;
            set;
        }
    }

    /// <summary>
    /// Wraps one placement-details array that stays null until assigned.
    /// </summary>
    public class VsanObjectPlacement : DynamicData {
        public VsanObjectPlacementDetails[] Details {
            get;
            set;
        }
    }

    /// <summary>
    /// Two hash strings stored as given. Nothing computes or compares them here.
    /// </summary>
    public class HostSpbmHashInfo : DynamicData {
        public string PolicyInfoHash {
            get;
            set;
        }
        
        public string DatastoreInfoHash {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members of its own, so it holds only what DynamicData declares.
    /// </summary>
    public class CnsAccessControlSpec : DynamicData {
    }

    public class VsanXvcQuerySpec : DynamicData {
        public string ObjectModel {
            get;
            set;
        }
        
        public string[] Properties {
            get;
            set;
        }
        
        public VsanXvcQueryFilter Filter {
            get;
            set;
        }
        
        /// <summary>
        /// Offset and Limit are nullable ints with no range check, so -1 is stored as given and
        /// null means not given. VsanFileShareQuerySpec, by contrast, uses a string Offset and a
        /// long Limit.
        /// </summary>
        public System.Nullable<int> Offset {
            get;
            set;
        }
        
        public System.Nullable<int> Limit {
            get;
            set;
        }
        
        public System.Nullable<bool> ReturnTotalCount {
            get;
            set;
        }
    }

    /// <summary>
    /// Identifies the switch by a port group reference and a DvsUuid string. Nothing checks that
    /// the two refer to the same switch.
    /// </summary>
    public class VsanIscsiVipDVswitchConfig : DynamicData {
        public ManagedObjectReference PortGroup {
            get;
            set;
        }
        
        public string DvsUuid {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members of its own, so it holds only what DynamicData declares.
    /// </summary>
    public class VsanConfigBaseIssue : DynamicData {
    }

    /// <summary>
    /// The status fields are free strings, not enums, so no set of values is enforced. Metadata
    /// leads to CnsVolumeMetadata and from there to CnsContainerCluster.
    /// </summary>
    public class CnsVolume : DynamicData {
        public CnsVolumeId VolumeId {
            get;
            set;
        }
        
        public string DatastoreUrl {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public string VolumeType {
            get;
            set;
        }
        
        public string StoragePolicyId {
            get;
            set;
        }
        
        public CnsVolumeMetadata Metadata {
            get;
            set;
        }
        
        public CnsBackingObjectDetails BackingObjectDetails {
            get;
            set;
        }
        
        public string ComplianceStatus {
            get;
            set;
        }
        
        public string DatastoreAccessibilityStatus {
            get;
            set;
        }
        
        public string HealthStatus {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs a type string with a localizable reason. Either may be null, and nothing requires
    /// both.
    /// </summary>
    public class VsanIODiagnosticsFailedCheck : DynamicData {
        public string UnsupportedType {
            get;
            set;
        }
        
        public LocalizableMessage Reason {
            get;
            set;
        }
    }

    /// <summary>
    /// Four nullable include flags and a LabelKeys array, all null until set, so a property set
    /// that is left empty asks for nothing explicitly. VsanFileShareQuerySpec.Properties holds an
    /// instance.
    /// </summary>
    public class VsanFileShareQueryProperties : DynamicData {
        public System.Nullable<bool> IncludeBasic {
            get;
            set;
        }
        
        public System.Nullable<bool> IncludeUsedCapacity {
            get;
            set;
        }
        
        public System.Nullable<bool> IncludeVsanObjectUuids {
            get;
            set;
        }
        
        public System.Nullable<bool> IncludeAllLabels {
            get;
            set;
        }
        
        public string[] LabelKeys {
            get;
            set;
        }
    }

    /// <summary>
    /// PartitionUnknown is nullable and is stored apart from Hosts, so an instance can list hosts
    /// while leaving the unknown state null.
    /// </summary>
    public class VsanClusterNetworkPartitionInfo : DynamicData {
        public string[] Hosts {
            get;
            set;
        }
        
        public System.Nullable<bool> PartitionUnknown {
            get;
            set;
        }
    }

    /// <summary>
    /// Extends VsanClusterHealthResultBase with remediation text, detail tables, troubleshooting
    /// and links. Because it is a subtype, it can be stored in
    /// VsanHistoricalHealthTest.TestDetails.
    /// </summary>
    public class VsanClusterHealthResultWithRemediation : VsanClusterHealthResultBase {
        public string IssueDescription {
            get;
            set;
        }
        
        public VsanClusterHealthResultTable[] IssueDetail {
            get;
            set;
        }
        
        public VsanHealthTroubleshooting Troubleshooting {
            get;
            set;
        }
        
        public VsanClusterHealthLink[] AdditionalResources {
            get;
            set;
        }
    }

    /// <summary>
    /// One fault-domain array plus an optional witness reference, each null until set. The witness
    /// is not tied to any fault domain here.
    /// </summary>
    public class VimClusterVsanFaultDomainsConfigSpec : DynamicData {
        public VimClusterVsanFaultDomainSpec[] FaultDomains {
            get;
            set;
        }
        
        public VimClusterVsanWitnessSpec Witness {
            get;
            set;
        }
    }

    public class VsanFileShareSnapshotQueryResult : DynamicData {
        public VsanFileShareSnapshot[] Snapshots {
            get;
            set;
        }
        
        /// <summary>
        /// TotalCount is set independently of Snapshots.Length. A page of 20 snapshots may report
        /// 150, or null when no count was asked for.
        /// </summary>
        public System.Nullable<int> TotalCount {
            get;
            set;
        }
    }

    /// <summary>
    /// Base of VsanVbossHostConfig. Enabled is a plain bool that defaults to false, and Configs
    /// stays null until assigned.
    /// </summary>
    public class VsanVbossConfig : DynamicData {
        public bool Enabled {
            get;
            set;
        }
        
        public VsanVbossObjectStoreConfig[] Configs {
            get;
            set;
        }
    }

    /// <summary>
    /// Groups several VsanJsonComparator entries with a Conjoiner string. No combining logic lives
    /// here, and the conjoiner value is not checked.
    /// </summary>
    public class VsanNestJsonComparator : VsanComparator {
        public VsanJsonComparator[] NestedComparators {
            get;
            set;
        }
        
        public string Conjoiner {
            get;
            set;
        }
    }

    public class VsanClusterConfig : DynamicData {
        /// <summary>
        /// The config type is named through EvteTo.Vim explicitly. ToBeDeleted below is nullable,
        /// so null, false and true stay distinct.
        /// </summary>
        public EvteTo.Vim.VsanClusterConfigInfo Config {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public string[] Hosts {
            get;
            set;
        }
        
        public System.Nullable<bool> ToBeDeleted {
            get;
            set;
        }
    }

    /// <summary>
    /// BandwidthBps and TotalBytes are plain longs that read 0 when unset. LossPct is an integral
    /// nullable long, so it can't hold a fraction such as 0.5, while JitterMs is a nullable float.
    /// </summary>
    public class VsanNetworkLoadTestResult : DynamicData {
        public string Hostname {
            get;
            set;
        }
        
        public string Status {
            get;
            set;
        }
        
        public bool Client {
            get;
            set;
        }
        
        public long BandwidthBps {
            get;
            set;
        }
        
        public long TotalBytes {
            get;
            set;
        }
        
        public System.Nullable<long> LostDatagrams {
            get;
            set;
        }
        
        public System.Nullable<long> LossPct {
            get;
            set;
        }
        
        public System.Nullable<long> SentDatagrams {
            get;
            set;
        }
        
        public System.Nullable<float> JitterMs {
            get;
            set;
        }
    }

    /// <summary>
    /// Initiators is a string array and Targets a typed array. Nothing checks either for duplicates
    /// or keeps them in step.
    /// </summary>
    public class VsanIscsiInitiatorGroup : DynamicData {
        public string Name {
            get;
            set;
        }
        
        public string[] Initiators {
            get;
            set;
        }
        
        public VsanIscsiTargetBasicInfo[] Targets {
            get;
            set;
        }
    }

    /// <summary>
    /// Port is nullable with no range check, so values outside 0 to 65535 are stored as given and
    /// null means no port.
    /// </summary>
    public class VsanUnicastAddressInfo : DynamicData {
        public string Address {
            get;
            set;
        }
        
        public System.Nullable<int> Port {
            get;
            set;
        }
        
        public string NicType {
            get;
            set;
        }
    }

    /// <summary>
    /// Enabled and RekeyInterval are nullable, and State is a free string that nothing derives from
    /// Enabled, so the two can disagree.
    /// </summary>
    public class VsanDataInTransitEncryptionConfig : DynamicData {
        public System.Nullable<bool> Enabled {
            get;
            set;
        }
        
        public System.Nullable<int> RekeyInterval {
            get;
            set;
        }
        
        public string State {
            get;
            set;
        }
    }

    /// <summary>
    /// MetadataMode is nullable, so null, false and true are three distinct states. The two strings
    /// are stored without validation.
    /// </summary>
    public class VsanWitnessHostConfig : DynamicData {
        public string SubClusterUuid {
            get;
            set;
        }
        
        public string PreferredFaultDomainName {
            get;
            set;
        }
        
        public System.Nullable<bool> MetadataMode {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds a Commands string array to VsanHealthActionBase. The sibling VsanHealthTxtBasedAction
    /// declares no extra members.
    /// </summary>
    public class VsanHealthCmdBasedAction : VsanHealthActionBase {
        public string[] Commands {
            get;
            set;
        }
    }

    public class VsanHwToVcgInfoMapping : DynamicData {
        public VsanHostHwDeviceId VsanHostHwDeviceId {
            get;
            set;
        }
        
        /// <summary>
        /// A plain int, so a mapping whose id was never set reads 0.
        /// </summary>
        public int VcgId {
            get;
            set;
        }
    }

    public class VsanCompatibilityCheckResult : DynamicData {
        public string Status {
            get;
            set;
        }
        
        public LocalizableMessage Message {
            get;
            set;
        }
    }

    /// <summary>
    /// MemorySize is nullable and reads null when not given. The compatibility list is a free
    /// string array.
    /// </summary>
    public class VsanHclMemInfo : DynamicData {
        public System.Nullable<long> MemorySize {
            get;
            set;
        }
        
        public string[] VsanHostCompatibility {
            get;
            set;
        }
    }

    public class VsanNetworkDiagnosticsHealthInfo : DynamicData {
        public HostVirtualNic[] VnicInfo {
            get;
            set;
        }
        
        /// <summary>
        /// These properties share names with their element types. C# accepts this, and inside the
        /// class a bare PnicTSOInfo resolves to the property or to the type depending on how it is
        /// used.
        /// </summary>
        public PnicTSOInfo[] PnicTSOInfo {
            get;
            set;
        }
        
        public LACPInfo[] LACPInfo {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds domain, credential and OU strings plus a preferred-server array to
    /// VsanDirectoryServerConfig. None of them is validated here.
    /// </summary>
    public class ActiveVsanDirectoryServerConfig : VsanDirectoryServerConfig {
        public string ActiveDirectoryDomainName {
            get;
            set;
        }
        
        public string Username {
            get;
            set;
        }
        
        public string Password {
            get;
            set;
        }
        
        public string OrganizationalUnit {
            get;
            set;
        }
        
        public string[] PreferredADServers {
            get;
            set;
        }
    }

    public class VsanFileShareQuerySpec : DynamicData {
        public string DomainName {
            get;
            set;
        }
        
        public string[] Uuids {
            get;
            set;
        }
        
        public string[] Names {
            get;
            set;
        }
        
        /// <summary>
        /// Offset is a string while Limit and PageNumber are nullable longs. Both an offset and a
        /// page number can be set, and nothing here chooses between them or checks their ranges.
        /// </summary>
        public string Offset {
            get;
            set;
        }
        
        public System.Nullable<long> Limit {
            get;
            set;
        }
        
        public string[] ManagedBy {
            get;
            set;
        }
        
        public string[] Protocols {
            get;
            set;
        }
        
        public System.Nullable<long> PageNumber {
            get;
            set;
        }
        
        public VsanFileShareQueryProperties Properties {
            get;
            set;
        }
    }
}
