/*
 * Declares data-only types that carry configuration, status and result values, with no methods or
 * constructors, only auto-implemented get/set properties. Most derive directly from
 * EvteTo.Vim.DynamicData, while several extend other Vim types or types declared here, so a
 * base-typed property or array can hold a subclass instance. The types nest into trees: an
 * antivirus scan config holds on-demand and on-access configs, data-protection info holds pairings
 * that hold load-balancer arrays, and VM crypto runtime info holds state info that holds per-disk
 * backing infos. Nullable value properties keep "not set" as null, while non-nullable ones read as
 * zero, false or DateTime.MinValue when never assigned. Nothing here enforces a call order, a
 * range, or consistency between related fields.
 */
namespace EvteTo.Vsan.Views {
	using System;
	using EvteTo.Vim;

	/// <summary>
	/// Reached through VsanFileShareAntiVirusScanConfig.OnAccessScanConfig; its ScanActions and
	/// AvScanExclusionRules are separate references, so either can be null whatever Enabled holds.
	/// </summary>
	public class VsanFileShareAntiVirusOnAccessScanConfig : EvteTo.Vim.DynamicData {
		/// <summary>
		/// Nullable, so null (never set) stays distinct from an explicit false; readers must decide
		/// how to treat null.
		/// </summary>
		public bool? Enabled {
			get;
			set;
		}

		public string OnAccessScanType {
			get;
			set;
		}

		public VsanFileShareAntiVirusScanActionConfig ScanActions {
			get;
			set;
		}

		public VsanFileShareAntiVirusExclusionRules AvScanExclusionRules {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds only Info, the element carried by the update, to the fields inherited from
	/// ArrayUpdateSpec.
	/// </summary>
	public class ClusterDasVmPreemptiblePairSpec : EvteTo.Vim.ArrayUpdateSpec {
		public ClusterDasVmPreemptiblePairInfo Info {
			get;
			set;
		}
	}

	/// <summary>
	/// Every member is nullable or a reference, so a new instance carries no values at all until
	/// assigned.
	/// </summary>
	public class VirtualMachineVirtualDeviceSwapDeviceSwapInfo : EvteTo.Vim.DynamicData {
		public bool? Enabled {
			get;
			set;
		}

		public bool? Applicable {
			get;
			set;
		}

		public string Status {
			get;
			set;
		}
	}

	/// <summary>
	/// IpInfo and FcInfo are independent references; nothing here requires that exactly one of them
	/// is set.
	/// </summary>
	public class VASAStorageArrayDiscoverySvcInfo : EvteTo.Vim.DynamicData {
		public string PortType {
			get;
			set;
		}

		public string SvcNqn {
			get;
			set;
		}

		public VASAStorageArrayDiscoveryIpTransport IpInfo {
			get;
			set;
		}

		public VASAStorageArrayDiscoveryFcTransport FcInfo {
			get;
			set;
		}
	}

	public class HostPartialMaintenanceModeRuntimeInfo : EvteTo.Vim.DynamicData {
		public string Key {
			get;
			set;
		}

		public string HostStatus {
			get;
			set;
		}
	}

	/// <summary>
	/// Port is a plain int, so an unassigned port reads as 0 rather than null; IcapServerPool may
	/// be null or empty.
	/// </summary>
	public class FileServiceAntiVirusConfig : EvteTo.Vim.DynamicData {
		public string[] IcapServerPool {
			get;
			set;
		}

		public int Port {
			get;
			set;
		}

		public string AntiVirusServiceName {
			get;
			set;
		}
	}

	/// <summary>
	/// IssueFound is stored, not computed from DpdLivenessResult, so whoever fills this object must
	/// set both.
	/// </summary>
	public class VsanClusterDpdLivenessResult : EvteTo.Vim.DynamicData {
		public VsanHostDpdLivenessResult[] DpdLivenessResult {
			get;
			set;
		}

		public bool IssueFound {
			get;
			set;
		}
	}

	/// <summary>
	/// Also the base of CryptoResumeSpecBackingSpec, which adds DiskId; CryptoResumeSpec holds one
	/// instance of this type for the whole operation and subclass instances in BackingSpecs.
	/// </summary>
	public class CryptoResumeSpecCryptoOpSpec : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.VirtualMachineProfileSpec[] Profile {
			get;
			set;
		}

		public EvteTo.Vim.CryptoSpec CryptoSpec {
			get;
			set;
		}
	}

	/// <summary>
	/// All five counters are non-nullable longs, so an unreported value reads as 0 and cannot be
	/// told apart from a real zero.
	/// </summary>
	public class HostProxySwitchEnsInfo : EvteTo.Vim.DynamicData {
		public long OpsVersion {
			get;
			set;
		}

		public long NumPSOps {
			get;
			set;
		}

		public long NumLcoreOps {
			get;
			set;
		}

		public long ErrorStatus {
			get;
			set;
		}

		public long LcoreStatus {
			get;
			set;
		}
	}

	public class CryptoManagerHostKeyStatus : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.CryptoKeyId KeyId {
			get;
			set;
		}

		/// <summary>
		/// Plain bool: an instance that was never filled reports false.
		/// </summary>
		public bool Present {
			get;
			set;
		}

		public string ManagementType {
			get;
			set;
		}
	}

	/// <summary>
	/// Capacity and FreeSpace are 64-bit, so values above 2,147,483,647 fit; nothing here checks
	/// that FreeSpace does not exceed Capacity.
	/// </summary>
	public class VsanXvcDatastoreItem : EvteTo.Vim.DynamicData {
		public string OwnerVC {
			get;
			set;
		}

		public string OwnerDC {
			get;
			set;
		}

		public string OwnerCluster {
			get;
			set;
		}

		public string DatastoreName {
			get;
			set;
		}

		public string DatastoreMoId {
			get;
			set;
		}

		public string ContainerId {
			get;
			set;
		}

		public long Capacity {
			get;
			set;
		}

		public long FreeSpace {
			get;
			set;
		}
	}

	public class HostSgxRegistrationInfo : EvteTo.Vim.DynamicData {
		public string Status {
			get;
			set;
		}

		/// <summary>
		/// Nullable, so null means no value was given, which differs from a stored 0.
		/// </summary>
		public int? BiosError {
			get;
			set;
		}

		public string RegistrationUrl {
			get;
			set;
		}

		public string Type {
			get;
			set;
		}

		public string Ppid {
			get;
			set;
		}

		/// <summary>
		/// Null when never assigned, instead of DateTime.MinValue.
		/// </summary>
		public DateTime? LastRegisteredTime {
			get;
			set;
		}
	}

	/// <summary>
	/// IsDurable is stored apart from the four string arrays; an empty or null array does not set
	/// it.
	/// </summary>
	public class VsanDurabilityResult : EvteTo.Vim.DynamicData {
		public bool IsDurable {
			get;
			set;
		}

		public string[] ExceedCompLimit {
			get;
			set;
		}

		public string[] NoSpace {
			get;
			set;
		}

		public string[] NoResource {
			get;
			set;
		}

		public string[] StaleDurabilityComp {
			get;
			set;
		}
	}

	/// <summary>
	/// One host name with a status entry per archival URL checked.
	/// </summary>
	public class VsanArchivalAccessibilityResult : EvteTo.Vim.DynamicData {
		public string Hostname {
			get;
			set;
		}

		public VsanArchivalAccessibilityStatus[] ArchivalHealthStatus {
			get;
			set;
		}
	}

	/// <summary>
	/// LanEnabled is a plain bool defaulting to false; IPv4 data is held as single strings while
	/// IPv6 uses an array.
	/// </summary>
	public class BmcInfo : EvteTo.Vim.DynamicData {
		public string BmcVersion {
			get;
			set;
		}

		public string IpmiVersion {
			get;
			set;
		}

		public string Manufacturer {
			get;
			set;
		}

		public bool LanEnabled {
			get;
			set;
		}

		public string MacAddress {
			get;
			set;
		}

		public string Ipv4Address {
			get;
			set;
		}

		public string Ipv4Subnet {
			get;
			set;
		}

		public string Ipv4Gateway {
			get;
			set;
		}

		public string[] Ipv6Addresses {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds no members; the subclass type alone sets it apart from other VirtualDevice instances.
	/// </summary>
	public class VirtualQAT : EvteTo.Vim.VirtualDevice {
	}

	/// <summary>
	/// ScanDuration is kept as text; nothing here parses it into a time span.
	/// </summary>
	public class FileAnalyticsScanStatus : EvteTo.Vim.DynamicData {
		public DateTime? LastScanTime {
			get;
			set;
		}

		public string ScanDuration {
			get;
			set;
		}
	}

	/// <summary>
	/// Each subject field is a free string; no format or length is checked here.
	/// </summary>
	public class CryptoManagerKmipCertSignRequest : EvteTo.Vim.DynamicData {
		public string CommonName {
			get;
			set;
		}

		public string Organization {
			get;
			set;
		}

		public string OrganizationUnit {
			get;
			set;
		}

		public string Locality {
			get;
			set;
		}

		public string State {
			get;
			set;
		}

		public string Country {
			get;
			set;
		}

		public string Email {
			get;
			set;
		}
	}

	/// <summary>
	/// Used as the element type of VimVsanHostAddStoragePoolDiskSpec.Disks.
	/// </summary>
	public class VimVsanHostStoragePoolDisk : EvteTo.Vim.DynamicData {
		public string DiskName {
			get;
			set;
		}

		public string DiskType {
			get;
			set;
		}
	}

	public class VirtualQATDeviceBackingInfo : EvteTo.Vim.VirtualDeviceDeviceBackingInfo {
		public string DeviceType {
			get;
			set;
		}
	}

	/// <summary>
	/// Pairs one host reference with the physical NIC array reported for it.
	/// </summary>
	public class DVSManagerPhysicalNicsList : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.ManagedObjectReference Host {
			get;
			set;
		}

		public EvteTo.Vim.PhysicalNic[] PhysicalNics {
			get;
			set;
		}
	}

	/// <summary>
	/// Enabled is a plain bool, so an unset instance reads as false; there is no null state here.
	/// </summary>
	public class VimVsanClusterVsanPMemConfigSpec : EvteTo.Vim.DynamicData {
		public bool Enabled {
			get;
			set;
		}
	}

	/// <summary>
	/// Top of a chain: CryptoStateInfo holds per-disk BackingInfos and one CryptoOpInfo.
	/// </summary>
	public class VirtualMachineRuntimeInfoCrypto : EvteTo.Vim.DynamicData {
		public string State {
			get;
			set;
		}

		public bool? IntegrityCheckPassed {
			get;
			set;
		}

		public VirtualMachineCryptoStateInfo CryptoStateInfo {
			get;
			set;
		}
	}

	/// <summary>
	/// LocalLoadBalancers is typed as the basic info and PeerLoadBalancers as the detailed info;
	/// since the detailed type derives from the basic one, LocalLoadBalancers can also hold
	/// detailed entries.
	/// </summary>
	public class VsanDataProtectionPairingInfo : EvteTo.Vim.DynamicData {
		public string PairingId {
			get;
			set;
		}

		public DataProtectionPeerSiteInfo PeerSite {
			get;
			set;
		}

		public string PeerClusterUuid {
			get;
			set;
		}

		public string PeerDatastoreUrl {
			get;
			set;
		}

		public string LocalDatastoreUrl {
			get;
			set;
		}

		public string PeerClusterName {
			get;
			set;
		}

		public string PeerDatastoreName {
			get;
			set;
		}

		public DataProtectionLoadBalancerBasicInfo[] LocalLoadBalancers {
			get;
			set;
		}

		public DataProtectionLoadBalancerDetailedInfo[] PeerLoadBalancers {
			get;
			set;
		}

		/// <summary>
		/// Nullable, so null is distinct from an explicit false.
		/// </summary>
		public bool? DeletePairing {
			get;
			set;
		}
	}

	/// <summary>
	/// Reading and Units are strings, so numeric use needs parsing by the reader.
	/// </summary>
	public class DpuStatusInfoOperationalInfo : EvteTo.Vim.DynamicData {
		public string SensorId {
			get;
			set;
		}

		public EvteTo.Vim.ElementDescription HealthState {
			get;
			set;
		}

		public string Reading {
			get;
			set;
		}

		public string Units {
			get;
			set;
		}

		public DateTime? TimeStamp {
			get;
			set;
		}
	}

	/// <summary>
	/// CanConfigChange and CurrentVersion are nullable and stay null unless set.
	/// </summary>
	public class ClusterNasDatastoreConfigInfo : EvteTo.Vim.DynamicData {
		public int? CurrentVersion {
			get;
			set;
		}

		public EvteTo.Vim.HostNasVolumeSpec[] NasVolSpec {
			get;
			set;
		}

		public bool? CanConfigChange {
			get;
			set;
		}
	}

	/// <summary>
	/// Extends the basic load-balancer info with three string members, so it can stand wherever the
	/// basic type is expected.
	/// </summary>
	public class DataProtectionLoadBalancerDetailedInfo : DataProtectionLoadBalancerBasicInfo {
		public string Url {
			get;
			set;
		}

		public string Thumbprint {
			get;
			set;
		}

		public string PublicKey {
			get;
			set;
		}
	}

	/// <summary>
	/// BackingSpecs entries each carry their own Profile and CryptoSpec inherited from
	/// CryptoResumeSpecCryptoOpSpec, alongside the shared CryptoOpSpec.
	/// </summary>
	public class CryptoResumeSpec : EvteTo.Vim.DynamicData {
		public CryptoResumeSpecBackingSpec[] BackingSpecs {
			get;
			set;
		}

		public CryptoResumeSpecCryptoOpSpec CryptoOpSpec {
			get;
			set;
		}
	}

	/// <summary>
	/// All three values are plain ints defaulting to 0; no range is checked here.
	/// </summary>
	public class HostLowLevelProvisioningManagerPromoteDisksSpec : EvteTo.Vim.DynamicData {
		public int DiskId {
			get;
			set;
		}

		public int OffsetFromBottom {
			get;
			set;
		}

		public int NumLinks {
			get;
			set;
		}
	}

	public class VASAStorageArrayDiscoveryFcTransport : EvteTo.Vim.DynamicData {
		public string NodeWwn {
			get;
			set;
		}

		public string PortWwn {
			get;
			set;
		}
	}

	public class VASAStorageArrayDiscoveryIpTransport : EvteTo.Vim.DynamicData {
		public string IpAddress {
			get;
			set;
		}

		public string PortNumber {
			get;
			set;
		}
	}

	/// <summary>
	/// Error stays null unless a fault is recorded; DpdStatus is a separate string.
	/// </summary>
	public class VsanHostDpdLivenessResult : EvteTo.Vim.DynamicData {
		public string Hostname {
			get;
			set;
		}

		public string DpdStatus {
			get;
			set;
		}

		public EvteTo.Vim.LocalizedMethodFault Error {
			get;
			set;
		}
	}

	/// <summary>
	/// Same shape as the host result above: a status string plus an optional fault.
	/// </summary>
	public class VsanArchivalAccessibilityStatus : EvteTo.Vim.DynamicData {
		public string ArchivalUrl {
			get;
			set;
		}

		public string HealthState {
			get;
			set;
		}

		public EvteTo.Vim.LocalizedMethodFault Error {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds only the VM reference to the fields of VsanEntitySpaceUsage.
	/// </summary>
	public class VsanVmSpaceUsage : VsanEntitySpaceUsage {
		public EvteTo.Vim.ManagedObjectReference Vm {
			get;
			set;
		}
	}

	public class VirtualQATOption : EvteTo.Vim.VirtualDeviceOption {
	}

	/// <summary>
	/// CurrentUsage, Quota, Growth and AccessCount are non-nullable longs defaulting to 0; no
	/// relation between usage and quota is enforced.
	/// </summary>
	public class VsanFileAnalyticsFileShareDetails : EvteTo.Vim.DynamicData {
		public string ShareName {
			get;
			set;
		}

		public string[] Protocols {
			get;
			set;
		}

		public long CurrentUsage {
			get;
			set;
		}

		public long Quota {
			get;
			set;
		}

		public long Growth {
			get;
			set;
		}

		public long AccessCount {
			get;
			set;
		}

		/// <summary>
		/// Nullable here, unlike LastOperationTime in VsanFileAnalyticsRecentActivity.
		/// </summary>
		public DateTime? LastOperationTime {
			get;
			set;
		}

		public string LastOperation {
			get;
			set;
		}

		public string ShareUuid {
			get;
			set;
		}
	}

	/// <summary>
	/// Error and Warning are separate faults and may both be set; ProtectionTargetInfo is
	/// base-typed, so it can hold an archival or local target subclass.
	/// </summary>
	public class VsanDataProtectionSpaceUsage : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.LocalizedMethodFault Error {
			get;
			set;
		}

		public EvteTo.Vim.LocalizedMethodFault Warning {
			get;
			set;
		}

		public VsanDataProtectionTargetSiteInfo ProtectionTargetInfo {
			get;
			set;
		}

		public VsanDataProtectionSpaceUsageStats DpUsageStats {
			get;
			set;
		}
	}

	public class FileAnalyticsTaskStatusType : EvteTo.Vim.DynamicData {
		public string TaskStatus {
			get;
			set;
		}
	}

	public class VsanFileShareAntiVirusExclusionRules : EvteTo.Vim.DynamicData {
		public string[] FileTypes {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds screen, context object and key/value metadata to the fields of
	/// VsanClusterHealthLinkBase.
	/// </summary>
	public class VsanClusterHealthInternalLink : VsanClusterHealthLinkBase {
		public string Screen {
			get;
			set;
		}

		public EvteTo.Vim.ManagedObjectReference ContextObject {
			get;
			set;
		}

		public EvteTo.Vim.KeyValue[] Metadata {
			get;
			set;
		}
	}

	/// <summary>
	/// Both timestamps and SensorNumber are nullable, so missing values stay null.
	/// </summary>
	public class HostPresenceSensorInfo : EvteTo.Vim.DynamicData {
		public string Name {
			get;
			set;
		}

		public string Id {
			get;
			set;
		}

		public string SensorType {
			get;
			set;
		}

		public string PresenceState {
			get;
			set;
		}

		public long? SensorNumber {
			get;
			set;
		}

		public DateTime? InstalledTimeStamp {
			get;
			set;
		}

		public DateTime? RemovedTimeStamp {
			get;
			set;
		}

		public EvteTo.Vim.KeyAnyValue[] Arguments {
			get;
			set;
		}
	}

	/// <summary>
	/// Nullable members leave each setting null until assigned.
	/// </summary>
	public class VirtualMachineVirtualNuma : EvteTo.Vim.DynamicData {
		public int? CoresPerNumaNode {
			get;
			set;
		}

		public bool? ExposeVnumaOnCpuHotadd {
			get;
			set;
		}
	}

	public class VsanFileServiceAntiVirusFileScanResult : EvteTo.Vim.DynamicData {
		public string FilePath {
			get;
			set;
		}

		public string ThreatName {
			get;
			set;
		}

		public string ThreatType {
			get;
			set;
		}

		public string ThreatId {
			get;
			set;
		}
	}

	/// <summary>
	/// HostGroupName is an array while VmGroupName is a single string.
	/// </summary>
	public class ClusterFtVmHostRuleInfo : EvteTo.Vim.ClusterRuleInfo {
		public string VmGroupName {
			get;
			set;
		}

		public string[] HostGroupName {
			get;
			set;
		}
	}

	/// <summary>
	/// Both rates are nullable; nothing here relates one to the other.
	/// </summary>
	public class VsanObjectScrubConfig : EvteTo.Vim.DynamicData {
		public int? ObjectScrubRate {
			get;
			set;
		}

		public int? ObjectScrubRateBase {
			get;
			set;
		}
	}

	public class VsanMaxUpgradeSystemPreflightCheckResult : EvteTo.Vim.VsanUpgradeSystemPreflightCheckResult {
		public string DiskToRestore {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds DatastoreUrl to the base target site info; VsanDataProtectionArchivalLocation has a
	/// property of the same name but does not share this type.
	/// </summary>
	public class VsanDataProtectionArchivalTargetSiteInfo : VsanDataProtectionTargetSiteInfo {
		public string DatastoreUrl {
			get;
			set;
		}
	}

	public class VsanVcVcgSubscriptionInfo : EvteTo.Vim.DynamicData {
		public DateTime? Timestamp {
			get;
			set;
		}

		public VsanClusterSubscriptionInfo[] ClusterDetails {
			get;
			set;
		}
	}

	public class CryptoPauseSpec : EvteTo.Vim.DynamicData {
		public bool? Persist {
			get;
			set;
		}
	}

	/// <summary>
	/// DeviceClass is an ElementDescription here, while VirtualPCIPassthroughDvxBackingInfo holds a
	/// string DeviceClass.
	/// </summary>
	public class VirtualMachineDvxClassInfo : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.ElementDescription DeviceClass {
			get;
			set;
		}

		public string VendorName {
			get;
			set;
		}

		public bool SriovNic {
			get;
			set;
		}

		public EvteTo.Vim.OptionDef[] ConfigParams {
			get;
			set;
		}
	}

	/// <summary>
	/// Version is a raw byte array, stored as given with no decoding here.
	/// </summary>
	public class HostTpmVersionEventDetails : EvteTo.Vim.HostTpmEventDetails {
		public byte[] Version {
			get;
			set;
		}
	}

	public class VirtualMachineVirtualDeviceGroupsVendorDeviceGroup : VirtualMachineVirtualDeviceGroupsDeviceGroup {
		public string DeviceGroupName {
			get;
			set;
		}
	}

	public class VirtualMachineCertThumbprint : EvteTo.Vim.DynamicData {
		public string Thumbprint {
			get;
			set;
		}

		public string HashAlgorithm {
			get;
			set;
		}
	}

	public class NoPermissionEntityPrivileges : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.ManagedObjectReference Entity {
			get;
			set;
		}

		public string[] PrivilegeIds {
			get;
			set;
		}
	}

	/// <summary>
	/// Every added member is nullable or a reference, so a new instance leaves each added option
	/// null; the rest comes from OvfCreateImportSpecParams.
	/// </summary>
	public class OvfImportParams : EvteTo.Vim.OvfCreateImportSpecParams {
		public bool? PushMode {
			get;
			set;
		}

		public bool? SignatureRequired {
			get;
			set;
		}

		public bool? SkipManifestCheck {
			get;
			set;
		}

		public bool? PowerOn {
			get;
			set;
		}

		public EvteTo.Vim.KeyValue[] CustomHttpHeaders {
			get;
			set;
		}

		public string SourceCertificate {
			get;
			set;
		}

		public string DefaultStorageProfile {
			get;
			set;
		}

		public string DefaultStorageRawProfile {
			get;
			set;
		}

		public string DefaultPMemStorageProfile {
			get;
			set;
		}
	}

	public class VirtualQATDeviceBackingOption : EvteTo.Vim.VirtualDeviceDeviceBackingOption {
	}

	/// <summary>
	/// PackageIndex and CoreNumber are plain ints defaulting to 0.
	/// </summary>
	public class VsanHclCpuInfo : EvteTo.Vim.DynamicData {
		public int PackageIndex {
			get;
			set;
		}

		public int CoreNumber {
			get;
			set;
		}

		public string Cpuid {
			get;
			set;
		}

		public string Model {
			get;
			set;
		}

		public string Series {
			get;
			set;
		}

		public string[] VsanHostCompatibility {
			get;
			set;
		}
	}

	/// <summary>
	/// Categories and each ReportData row's Values are separate arrays; nothing here ties their
	/// lengths.
	/// </summary>
	public class VsanFileAnalyticsReport : EvteTo.Vim.DynamicData {
		public string ReportGroupedBy {
			get;
			set;
		}

		public string[] Categories {
			get;
			set;
		}

		public VsanFileAnalyticsReportData[] ReportData {
			get;
			set;
		}
	}

	public class VimVsanHostAddStoragePoolDiskSpec : EvteTo.Vim.DynamicData {
		public EvteTo.Vim.ManagedObjectReference Host {
			get;
			set;
		}

		public VimVsanHostStoragePoolDisk[] Disks {
			get;
			set;
		}
	}

	public class VirtualPCIPassthroughDvxBackingOption : EvteTo.Vim.VirtualDeviceBackingOption {
	}

	/// <summary>
	/// InSync is stored, not compared from ClusterValue and HostValues, so the filler must keep it
	/// consistent.
	/// </summary>
	public class VsanClusterDataProtectionCfgSyncResult : EvteTo.Vim.DynamicData {
		public bool InSync {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public string ClusterValue {
			get;
			set;
		}

		public VsanClusterDataProtectionCfgSyncHostResult[] HostValues {
			get;
			set;
		}
	}

	/// <summary>
	/// Both arrays use the same element type; only the property a value sits in marks it active or
	/// inactive.
	/// </summary>
	public class VsanDataProtectionRemoteSpaceUsage : EvteTo.Vim.DynamicData {
		public VsanDataProtectionSpaceUsage[] ActiveDataProtectionsUsage {
			get;
			set;
		}

		public VsanDataProtectionSpaceUsage[] InactiveDataProtectionsUsage {
			get;
			set;
		}
	}

	/// <summary>
	/// Both flags are nullable and independent; nothing here stops both from being true.
	/// </summary>
	public class VsanFileShareAntiVirusScanActionConfig : EvteTo.Vim.DynamicData {
		public bool? MoveToQuarantineIfInfected {
			get;
			set;
		}

		public bool? DeleteFileIfInfected {
			get;
			set;
		}

		public string QuarantineLocation {
			get;
			set;
		}
	}

	/// <summary>
	/// UsageThreshold and IncomingReplicationPort are nullable ints; no range is checked here.
	/// </summary>
	public class VsanDataProtectionInfo : EvteTo.Vim.DynamicData {
		public VsanDataProtectionArchivalLocation ArchivalTarget {
			get;
			set;
		}

		public int? UsageThreshold {
			get;
			set;
		}

		public VsanDataProtectionPairingInfo[] PairingInfo {
			get;
			set;
		}

		public int? IncomingReplicationPort {
			get;
			set;
		}
	}

	public class VsanFileAnalyticsReportData : EvteTo.Vim.DynamicData {
		public string Label {
			get;
			set;
		}

		public string[] Values {
			get;
			set;
		}
	}

	/// <summary>
	/// DiskId is a plain int, so an unset instance reads as disk 0.
	/// </summary>
	public class VirtualMachineCryptoStateInfoBackingInfo : VirtualMachineCryptoStateInfoCryptoOpInfo {
		public int DiskId {
			get;
			set;
		}
	}

	/// <summary>
	/// Holds basic and detailed arrays side by side; the detailed type extends the basic one.
	/// </summary>
	public class DataProtectionLoadBalancersInfo : EvteTo.Vim.DynamicData {
		public DataProtectionLoadBalancerBasicInfo[] BasicLoadBalancerInfo {
			get;
			set;
		}

		public DataProtectionLoadBalancerDetailedInfo[] DetailedLoadBalancerInfo {
			get;
			set;
		}
	}

	/// <summary>
	/// Acquired, Heartbeat and RefCount are nullable and stay null when not reported.
	/// </summary>
	public class FileLockInfo : EvteTo.Vim.DynamicData {
		public string FilePath {
			get;
			set;
		}

		public string Host {
			get;
			set;
		}

		public string Mac {
			get;
			set;
		}

		public string Id {
			get;
			set;
		}

		public string WorldName {
			get;
			set;
		}

		public string OwnerId {
			get;
			set;
		}

		public string LockMode {
			get;
			set;
		}

		public DateTime? Acquired {
			get;
			set;
		}

		public DateTime? Heartbeat {
			get;
			set;
		}

		public int? RefCount {
			get;
			set;
		}
	}

	/// <summary>
	/// Extends the host hardware element info with a FRU record and a sensor array.
	/// </summary>
	public class DpuStatusInfo : EvteTo.Vim.HostHardwareElementInfo {
		public string DpuId {
			get;
			set;
		}

		public HostFru Fru {
			get;
			set;
		}

		public DpuStatusInfoOperationalInfo[] Sensors {
			get;
			set;
		}
	}

	/// <summary>
	/// LockInfo and Fault are independent; nothing here makes them exclusive.
	/// </summary>
	public class FileLockInfoResult : EvteTo.Vim.DynamicData {
		public FileLockInfo[] LockInfo {
			get;
			set;
		}

		public EvteTo.Vim.LocalizedMethodFault Fault {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds no members; the type itself is the only distinction.
	/// </summary>
	public class VsanDataProtectionRemoteTargetSiteInfo : EvteTo.Vim.DynamicData {
	}

	public class HostFru : EvteTo.Vim.DynamicData {
		public string Type {
			get;
			set;
		}

		public string PartName {
			get;
			set;
		}

		public string PartNumber {
			get;
			set;
		}

		public string Manufacturer {
			get;
			set;
		}

		public string SerialNumber {
			get;
			set;
		}

		public DateTime? MfgTimeStamp {
			get;
			set;
		}
	}

	public class VsanFileShareAntiVirusScanConfig : EvteTo.Vim.DynamicData {
		public VsanFileShareAntiVirusOnDemandScanConfig OnDemandScanConfig {
			get;
			set;
		}

		public VsanFileShareAntiVirusOnAccessScanConfig OnAccessScanConfig {
			get;
			set;
		}
	}

	/// <summary>
	/// Base of the archival and local target site infos; TargetType is a stored string and is not
	/// derived from the runtime subclass.
	/// </summary>
	public class VsanDataProtectionTargetSiteInfo : EvteTo.Vim.DynamicData {
		public string TargetType {
			get;
			set;
		}
	}

	/// <summary>
	/// Unlike VirtualMachineVirtualNuma, adds AutoCoresPerNumaNode and a MemorySizeMB array.
	/// </summary>
	public class VirtualMachineVirtualNumaInfo : EvteTo.Vim.DynamicData {
		public int? CoresPerNumaNode {
			get;
			set;
		}

		public bool? AutoCoresPerNumaNode {
			get;
			set;
		}

		public int[] MemorySizeMB {
			get;
			set;
		}

		public bool? VnumaOnCpuHotaddExposed {
			get;
			set;
		}
	}

	public class VsanObjectHealthStateV2 : EvteTo.Vim.DynamicData {
		public string ComplianceLevel {
			get;
			set;
		}

		public string IncomplianceReason {
			get;
			set;
		}

		public string RebuildState {
			get;
			set;
		}

		public string PolicyApplicationState {
			get;
			set;
		}
	}

	/// <summary>
	/// ClusterConfiguredUsageThreshold is nullable; IssueFound is stored, not derived from the host
	/// results.
	/// </summary>
	public class VsanClusterDatastoreUsageResult : EvteTo.Vim.DynamicData {
		public VsanHostDatastoreUsageResult[] DatastoreUsageResult {
			get;
			set;
		}

		public int? ClusterConfiguredUsageThreshold {
			get;
			set;
		}

		public bool IssueFound {
			get;
			set;
		}
	}

	public class EvteToDvsDpuCapability : EvteTo.Vim.DynamicData {
		public bool? NetworkOffloadSupported {
			get;
			set;
		}
	}

	/// <summary>
	/// ConfigParams holds OptionValue entries, unlike the OptionDef array in
	/// VirtualMachineDvxClassInfo.
	/// </summary>
	public class VirtualPCIPassthroughDvxBackingInfo : EvteTo.Vim.VirtualDeviceBackingInfo {
		public string DeviceClass {
			get;
			set;
		}

		public EvteTo.Vim.OptionValue[] ConfigParams {
			get;
			set;
		}
	}

	public class VsanDataProtectionArchivalLocation : EvteTo.Vim.DynamicData {
		public string DatastoreUrl {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds DiskId to the crypto-op fields; DiskId is a plain int defaulting to 0.
	/// </summary>
	public class CryptoResumeSpecBackingSpec : CryptoResumeSpecCryptoOpSpec {
		public int DiskId {
			get;
			set;
		}
	}

	/// <summary>
	/// Adds no members; the subclass type marks a local target.
	/// </summary>
	public class VsanLocalProtectionTargetSiteInfo : VsanDataProtectionTargetSiteInfo {
	}

	public class VirtualMachineCryptoStateInfo : EvteTo.Vim.DynamicData {
		public VirtualMachineCryptoStateInfoBackingInfo[] BackingInfos {
			get;
			set;
		}

		public VirtualMachineCryptoStateInfoCryptoOpInfo CryptoOpInfo {
			get;
			set;
		}

		/// <summary>
		/// Non-nullable, so an unset start time reads as DateTime.MinValue instead of null.
		/// </summary>
		public DateTime StartTime {
			get;
			set;
		}
	}

	public class VirtualMachineVendorDeviceGroupInfo : EvteTo.Vim.VirtualMachineTargetInfo {
		public string DeviceGroupName {
			get;
			set;
		}

		public string DeviceGroupDescription {
			get;
			set;
		}

		public VirtualMachineVendorDeviceGroupInfoComponentDeviceInfo[] ComponentDeviceInfo {
			get;
			set;
		}
	}

	public class ClusterClusterInitialPlacementAction : EvteTo.Vim.ClusterInitialPlacementAction {
		public EvteTo.Vim.VirtualMachineConfigSpec ConfigSpec {
			get;
			set;
		}
	}

	public class VsanFileAnalyticsRecentActivity : EvteTo.Vim.DynamicData {
		public string FileName {
			get;
			set;
		}

		public string FileLocation {
			get;
			set;
		}

		public string FileShareUuid {
			get;
			set;
		}

		/// <summary>
		/// Non-nullable here, so a missing time reads as DateTime.MinValue.
		/// </summary>
		public DateTime LastOperationTime {
			get;
			set;
		}

		public string LastOperation {
			get;
			set;
		}
	}

	/// <summary>
	/// Both keys are plain ints defaulting to 0.
	/// </summary>
	public class VirtualDeviceDeviceGroupInfo : EvteTo.Vim.DynamicData {
		public int GroupInstanceKey {
			get;
			set;
		}

		public int SequenceId {
			get;
			set;
		}
	}

	public class HostTpmSignerEventDetails : EvteTo.Vim.HostTpmBootSecurityOptionEventDetails {
	}

	public class VsanFileServiceAntiVirusScanResult : EvteTo.Vim.DynamicData {
		public string ShareUuid {
			get;
			set;
		}

		public string ScanStatus {
			get;
			set;
		}

		public VsanFileServiceAntiVirusEngineInfo ScanEngineInfo {
			get;
			set;
		}

		public DateTime? ScanStartTime {
			get;
			set;
		}

		public DateTime? ScanCompletionTime {
			get;
			set;
		}

		public int? TotalFiles {
			get;
			set;
		}

		/// <summary>
		/// Single-precision float keeps about 7 significant digits: 16,777,217 is stored as
		/// 16,777,216.
		/// </summary>
		public float? TotalScanSize {
			get;
			set;
		}

		/// <summary>
		/// Counters are nullable and independent; nothing here checks they add up to TotalFiles.
		/// </summary>
		public int? NumFilesScanned {
			get;
			set;
		}

		public int? NumInfectedFiles {
			get;
			set;
		}

		public int? NumSkippedFiles {
			get;
			set;
		}

		/// <summary>
		/// Nullable int with no range check here.
		/// </summary>
		public int? Progress {
			get;
			set;
		}

		public VsanFileServiceAntiVirusFileScanResult[] InfectedFiles {
			get;
			set;
		}
	}
}
