namespace EvteTo.Vsan.Views {
    using System;
    
    /// <summary>Health summary on the VIM cluster</summary>
    public class VsanClusterHealthSummary : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// Every member is a plain field behind a get/set pair with no checks, so each part of the
        /// summary may be null when that check was not run or not returned; read each one
        /// null-guarded.
        /// </summary>
        private VsanClusterHealthSystemStatusResult clusterStatusField;
        /// <summary>
        /// This is nullable, unlike the non-nullable Timestamp on VsanResourceCheckResult. An unset
        /// value here stays null rather than becoming DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> timestampField;
        private VsanClusterHealthSystemVersionResult clusterVersionsField;
        private VsanObjectOverallHealth objectHealthField;
        private VsanClusterVMsHealthOverallResult vmHealthField;
        private VsanClusterNetworkHealthResult networkHealthField;
        private VsanClusterLimitHealthResult limitHealthField;
        /// <summary>
        /// Array members hold whatever reference is assigned. Changing the array after assignment
        /// also changes what this object exposes, and a null array and an empty array are kept
        /// apart.
        /// </summary>
        private VsanClusterAdvCfgSyncResult[] advCfgSyncField;
        private VsanHostCreateVmHealthTestResult[] createVmHealthField;
        private VsanPhysicalDiskHealthSummary[] physicalDisksHealthField;
        private VsanClusterEncryptionHealthSummary encryptionHealthField;
        private VsanClusterHclInfo hclInfoField;
        private VsanClusterHealthGroup[] groupsField;
        /// <summary>
        /// These are free strings with no enum behind them, so comparisons against status values
        /// must match the exact casing the service sends.
        /// </summary>
        private string overallHealthField;
        private string overallHealthDescriptionField;
        private VsanClusterClomdLivenessResult clomdLivenessField;
        private VsanClusterBalanceSummary diskBalanceField;
        private VsanGenericClusterBestPracticeHealth genericClusterField;
        private VsanNetworkConfigBestPracticeHealth networkConfigField;
        private VsanConfigCheckResult vsanConfigField;
        private VsanBurnInTestCheckResult burnInTestField;
        private VsanPerfsvcHealthResult perfsvcHealthField;
        private EvteTo.Vim.ManagedObjectReference clusterField;
        private VsanClusterFileServiceHealthSummary fileServiceHealthField;
        private VsanClusterDitEncryptionHealthSummary ditEncryptionHealthField;
        /// <summary>
        /// Null means no score was reported. It is different from a score of 0, so do not coalesce
        /// it to 0 before display.
        /// </summary>
        private System.Nullable<int> healthScoreField;
        private VsanClusterGlobalDedupHealthSummary globalDedupHealthField;
        private VsanClusterHciMeshDitEncryptionHealthSummary hciMeshDitEncryptionHealthField;
        private VsanHealthStatusCounts healthStatusCountsField;
        
        /// <summary>Cluster health system status result.</summary>
        public VsanClusterHealthSystemStatusResult ClusterStatus {
            get {
                return this.clusterStatusField;
            }
            set {
                this.clusterStatusField = value;
            }
        }
        
        /// <summary>The timestamp of the cluster healthcheck.</summary>
        public System.Nullable<System.DateTime> Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <summary>Cluster health system version result.</summary>
        public VsanClusterHealthSystemVersionResult ClusterVersions {
            get {
                return this.clusterVersionsField;
            }
            set {
                this.clusterVersionsField = value;
            }
        }
        
        public VsanObjectOverallHealth ObjectHealth {
            get {
                return this.objectHealthField;
            }
            set {
                this.objectHealthField = value;
            }
        }
        
        public VsanClusterVMsHealthOverallResult VmHealth {
            get {
                return this.vmHealthField;
            }
            set {
                this.vmHealthField = value;
            }
        }
        
        public VsanClusterNetworkHealthResult NetworkHealth {
            get {
                return this.networkHealthField;
            }
            set {
                this.networkHealthField = value;
            }
        }
        
        public VsanClusterLimitHealthResult LimitHealth {
            get {
                return this.limitHealthField;
            }
            set {
                this.limitHealthField = value;
            }
        }
        
        /// <summary>Advance config sync result.</summary>
        public VsanClusterAdvCfgSyncResult[] AdvCfgSync {
            get {
                return this.advCfgSyncField;
            }
            set {
                this.advCfgSyncField = value;
            }
        }
        
        /// <summary>Create health result.</summary>
        public VsanHostCreateVmHealthTestResult[] CreateVmHealth {
            get {
                return this.createVmHealthField;
            }
            set {
                this.createVmHealthField = value;
            }
        }
        
        /// <summary>Physicalk disk health result.</summary>
        public VsanPhysicalDiskHealthSummary[] PhysicalDisksHealth {
            get {
                return this.physicalDisksHealthField;
            }
            set {
                this.physicalDisksHealthField = value;
            }
        }
        
        public VsanClusterEncryptionHealthSummary EncryptionHealth {
            get {
                return this.encryptionHealthField;
            }
            set {
                this.encryptionHealthField = value;
            }
        }
        
        public VsanClusterHclInfo HclInfo {
            get {
                return this.hclInfoField;
            }
            set {
                this.hclInfoField = value;
            }
        }
        
        public VsanClusterHealthGroup[] Groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }
        
        /// <summary>Current health status of the cluster</summary>
        public string OverallHealth {
            get {
                return this.overallHealthField;
            }
            set {
                this.overallHealthField = value;
            }
        }
        
        public string OverallHealthDescription {
            get {
                return this.overallHealthDescriptionField;
            }
            set {
                this.overallHealthDescriptionField = value;
            }
        }
        
        /// <summary>Cluster clomd liveness result.</summary>
        public VsanClusterClomdLivenessResult ClomdLiveness {
            get {
                return this.clomdLivenessField;
            }
            set {
                this.clomdLivenessField = value;
            }
        }
        
        /// <summary>Cluster disk balance summary.</summary>
        public VsanClusterBalanceSummary DiskBalance {
            get {
                return this.diskBalanceField;
            }
            set {
                this.diskBalanceField = value;
            }
        }
        
        /// <summary>Cluster generic best practice result.</summary>
        public VsanGenericClusterBestPracticeHealth GenericCluster {
            get {
                return this.genericClusterField;
            }
            set {
                this.genericClusterField = value;
            }
        }
        
        public VsanNetworkConfigBestPracticeHealth NetworkConfig {
            get {
                return this.networkConfigField;
            }
            set {
                this.networkConfigField = value;
            }
        }
        
        /// <summary>VSAN basic config check result result.</summary>
        public VsanConfigCheckResult VsanConfig {
            get {
                return this.vsanConfigField;
            }
            set {
                this.vsanConfigField = value;
            }
        }
        
        public VsanBurnInTestCheckResult BurnInTest {
            get {
                return this.burnInTestField;
            }
            set {
                this.burnInTestField = value;
            }
        }
        
        /// <summary>Cluster perfsvc health summary.</summary>
        public VsanPerfsvcHealthResult PerfsvcHealth {
            get {
                return this.perfsvcHealthField;
            }
            set {
                this.perfsvcHealthField = value;
            }
        }
        
        public EvteTo.Vim.ManagedObjectReference Cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        public VsanClusterFileServiceHealthSummary FileServiceHealth {
            get {
                return this.fileServiceHealthField;
            }
            set {
                this.fileServiceHealthField = value;
            }
        }
        
        public VsanClusterDitEncryptionHealthSummary DitEncryptionHealth {
            get {
                return this.ditEncryptionHealthField;
            }
            set {
                this.ditEncryptionHealthField = value;
            }
        }
        
        /// <summary>Total cluster health score.</summary>
        public System.Nullable<int> HealthScore {
            get {
                return this.healthScoreField;
            }
            set {
                this.healthScoreField = value;
            }
        }
        
        public VsanClusterGlobalDedupHealthSummary GlobalDedupHealth {
            get {
                return this.globalDedupHealthField;
            }
            set {
                this.globalDedupHealthField = value;
            }
        }
        
        public VsanClusterHciMeshDitEncryptionHealthSummary HciMeshDitEncryptionHealth {
            get {
                return this.hciMeshDitEncryptionHealthField;
            }
            set {
                this.hciMeshDitEncryptionHealthField = value;
            }
        }
        
        /// <summary>list of health status count e.g. returns number of hosts with 'green/yellow/red' values as health status.</summary>
        public VsanHealthStatusCounts HealthStatusCounts {
            get {
                return this.healthStatusCountsField;
            }
            set {
                this.healthStatusCountsField = value;
            }
        }
    }
    
    /// <summary>An API request to unregister volumes from CNS.</summary>
    public class CnsUnregisterVolumeSpec : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// With no VolumeId the request carries nothing to name the volume, because the setter
        /// accepts null.
        /// </summary>
        private CnsVolumeId volumeIdField;
        /// <summary>
        /// A null or empty string is passed through as-is. The VMDK default described above is
        /// applied by CNS, not by this class.
        /// </summary>
        private string targetVolumeTypeField;
        
        /// <summary>Volume Id of the Container Volume which is to be unregistered.</summary>
        public EvteTo.Vsan.Views.CnsVolumeId VolumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        /// <summary> Virtual type of the volume which determines if the volume is a VMDK or Virtual Volume or a Block volume. 
        ///  If nothing specified, CNS treats it as VMDK. </summary>
        public string TargetVolumeType {
            get {
                return this.targetVolumeTypeField;
            }
            set {
                this.targetVolumeTypeField = value;
            }
        }
    }
    
    /// <summary>Cluster-level setting for VsanVbossSystem. </summary>
    public class VsanVbossClusterConfig : VsanVbossConfig {
    }
    
    /// <summary>RVC would pull the compliance information for VMs to see if the policy maintained by vm is compliant with what we need. This data sytcture is to store the detail of why the policy is out of complaince</summary>
    public class VsanComplianceDetail : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The fields are stored without checks. ViolatedPolicies is only meaningful under the
        /// condition given on that property, so consumers should not expect it for compliant or
        /// offline objects.
        /// </summary>
        private string objectUUIDField;
        private string complianceStatusField;
        /// <summary>
        /// This is a plain int, not a bool or nullable int. An unset value reads as 0, and nothing
        /// here tells an unset value apart from a real 0.
        /// </summary>
        private int objectHealthField;
        private VsanPolicyStatus[] violatedPoliciesField;
        
        /// <summary>This is the uuid of the object that is not compliant.</summary>
        public string ObjectUUID {
            get {
                return this.objectUUIDField;
            }
            set {
                this.objectUUIDField = value;
            }
        }
        
        /// <summary>Overall compliant status of this particular named object.</summary>
        public string ComplianceStatus {
            get {
                return this.complianceStatusField;
            }
            set {
                this.complianceStatusField = value;
            }
        }
        
        /// <summary>Whether health status of all components is healthy.</summary>
        public int ObjectHealth {
            get {
                return this.objectHealthField;
            }
            set {
                this.objectHealthField = value;
            }
        }
        
        /// <summary> If the object is not offline and its compliant status is noncompliant, 
        ///  then this structure will store why exactly the object is noncompliant in detail.</summary>
        public VsanPolicyStatus[] ViolatedPolicies {
            get {
                return this.violatedPoliciesField;
            }
            set {
                this.violatedPoliciesField = value;
            }
        }
    }
    
    /// <summary>Identifier for a vSAN object</summary>
    public class VsanObjectIdentity : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// All members are optional strings or references. Only Uuid identifies the object, and the
        /// other fields describe it.
        /// </summary>
        private string uuidField;
        private string typeField;
        private string vmInstanceUuidField;
        private string vmNsObjectUuidField;
        private EvteTo.Vim.ManagedObjectReference vmField;
        private string descriptionField;
        private string spbmProfileUuidField;
        /// <summary>
        /// Metadata pairs are kept in the order given. Duplicate keys are not merged or rejected
        /// here.
        /// </summary>
        private EvteTo.Vim.KeyValue[] metadatasField;
        private string typeExtIdField;
        private string spbmProfileNameField;
        
        /// <summary>vSAN object UUID</summary>
        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <summary>vSAN object type</summary>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>vSAN object attributes: VM UUID, VM Namespace UUID, VM handle, object description</summary>
        public string VmInstanceUuid {
            get {
                return this.vmInstanceUuidField;
            }
            set {
                this.vmInstanceUuidField = value;
            }
        }
        
        public string VmNsObjectUuid {
            get {
                return this.vmNsObjectUuidField;
            }
            set {
                this.vmNsObjectUuidField = value;
            }
        }
        
        public EvteTo.Vim.ManagedObjectReference Vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string SpbmProfileUuid {
            get {
                return this.spbmProfileUuidField;
            }
            set {
                this.spbmProfileUuidField = value;
            }
        }
        
        /// <summary>Describe the vSAN metadata associated with a vSAN object.</summary>
        public EvteTo.Vim.KeyValue[] Metadatas {
            get {
                return this.metadatasField;
            }
            set {
                this.metadatasField = value;
            }
        }
        
        /// <summary>External identifier of the object to which Type refers</summary>
        public string TypeExtId {
            get {
                return this.typeExtIdField;
            }
            set {
                this.typeExtIdField = value;
            }
        }
        
        /// <summary>The name of the SPBM profile of an object. This helps to identify which SPBM profile is associated with a given vSAN object.</summary>
        public string SpbmProfileName {
            get {
                return this.spbmProfileNameField;
            }
            set {
                this.spbmProfileNameField = value;
            }
        }
        
        /// <remarks/>
        public string Version { get; set; }
    }
    
    /// <summary>Vmknic attached to a host for traffic types like vMotion, vSan, etc.</summary>
    public class VsanClusterHostVmknicMapping : EvteTo.Vim.DynamicData {
        
        private string hostField;
        private string vmknicField;
        
        /// <summary>host name/IP address</summary>
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <summary>vmknic to use</summary>
        public string Vmknic {
            get {
                return this.vmknicField;
            }
            set {
                this.vmknicField = value;
            }
        }
    }
    
    /// <summary>A wrapper for all vib spec / firmware info needed for Updates.</summary>
    public class VsanUpdateItem : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// Host, Type, Name and Version carry no checks. Key is the field documented as unique per
        /// host and upgrade, so use it rather than Name when matching items.
        /// </summary>
        private EvteTo.Vim.ManagedObjectReference hostField;
        private string typeField;
        private string nameField;
        private string versionField;
        private string existingVersionField;
        /// <summary>
        /// This is a non-nullable bool. An item whose presence was never filled in reads as false,
        /// the same as "not present".
        /// </summary>
        private bool presentField;
        private VsanVibSpec[] vibSpecField;
        private string vibTypeField;
        private VsanHclFirmwareUpdateSpec firmwareSpecField;
        private VsanDownloadItem[] downloadInfoField;
        private string eulaField;
        private string adapterField;
        private string keyField;
        private string impactField;
        /// <summary>
        /// This is nullable, unlike Present. Null means not reported, which is distinct from false.
        /// </summary>
        private System.Nullable<bool> firmwareUnknownField;
        
        public EvteTo.Vim.ManagedObjectReference Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <summary>Existing version of the vib/firmware</summary>
        public string ExistingVersion {
            get {
                return this.existingVersionField;
            }
            set {
                this.existingVersionField = value;
            }
        }
        
        /// <summary>The vib or firmware exists on the host or not.</summary>
        public bool Present {
            get {
                return this.presentField;
            }
            set {
                this.presentField = value;
            }
        }
        
        /// <summary>Vib released with the latest VC release matching the health check plugin version.</summary>
        public VsanVibSpec[] VibSpec {
            get {
                return this.vibSpecField;
            }
            set {
                this.vibSpecField = value;
            }
        }
        
        /// <summary>Vib type, system occupies a lot of space:                     inbox|unbundled|thirdparty</summary>
        public string VibType {
            get {
                return this.vibTypeField;
            }
            set {
                this.vibTypeField = value;
            }
        }
        
        /// <summary>HCL firmware release info for the current host.</summary>
        public VsanHclFirmwareUpdateSpec FirmwareSpec {
            get {
                return this.firmwareSpecField;
            }
            set {
                this.firmwareSpecField = value;
            }
        }
        
        public VsanDownloadItem[] DownloadInfo {
            get {
                return this.downloadInfoField;
            }
            set {
                this.downloadInfoField = value;
            }
        }
        
        /// <summary>End-user license agreement link for some firmware update.</summary>
        public string Eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        /// <summary>Adapter model.</summary>
        public string Adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
        
        /// <summary>The unique id representing a particular host with a particular vib upgrade.</summary>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <summary>Impact of the upgrade.</summary>
        public string Impact {
            get {
                return this.impactField;
            }
            set {
                this.impactField = value;
            }
        }
        
        public System.Nullable<bool> FirmwareUnknown {
            get {
                return this.firmwareUnknownField;
            }
            set {
                this.firmwareUnknownField = value;
            }
        }
    }
    
    /// <summary>Check whether there's any non-member host adding vsan enabled vmknics on a vsan portgroup.</summary>
    public class VsanNetworkConfigVsanNotOnVdsIssue : VsanNetworkConfigBaseIssue {
        
        private EvteTo.Vim.ManagedObjectReference hostField;
        private string vmknicField;
        
        public EvteTo.Vim.ManagedObjectReference Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public string Vmknic {
            get {
                return this.vmknicField;
            }
            set {
                this.vmknicField = value;
            }
        }
    }
    
    /// <summary>Encapsulates the plan to migrate vSAN from vSwitch to vDS.</summary>
    public class VsanVdsMigrationPlan : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The four parts are independent arrays and references with no cross-checks. A Pgs entry
        /// may refer to a VDS that is not the one in VdsSpec unless the caller keeps them aligned.
        /// </summary>
        private EvteTo.Vim.DVSCreateSpec vdsSpecField;
        private VsanVdsPgMigrationSpec[] pgsField;
        /// <summary>
        /// InaccessibleVms and InfraVms are separate lists, and nothing here stops one VM from
        /// appearing in both.
        /// </summary>
        private EvteTo.Vim.ManagedObjectReference[] inaccessibleVmsField;
        private EvteTo.Vim.ManagedObjectReference[] infraVmsField;
        
        /// <summary>Spec for creating the target VDS.</summary>
        public EvteTo.Vim.DVSCreateSpec VdsSpec {
            get {
                return this.vdsSpecField;
            }
            set {
                this.vdsSpecField = value;
            }
        }
        
        /// <summary>Specs for creating/configuring target DVPG on VDS.</summary>
        public VsanVdsPgMigrationSpec[] Pgs {
            get {
                return this.pgsField;
            }
            set {
                this.pgsField = value;
            }
        }
        
        /// <summary>There's a net mgmt corner case where VmkCrawler.ListBackingNetworksForVm(), which is used by vSAN to find a VM's backing PG, returns nothing if the VM has a `missing` or `inaccessible` NIC.               
        ///  These are the VMs vSAN failed to find the backing PG for.</summary>
        public EvteTo.Vim.ManagedObjectReference[] InaccessibleVms {
            get {
                return this.inaccessibleVmsField;
            }
            set {
                this.inaccessibleVmsField = value;
            }
        }
        
        /// <summary>There're VMs (vm-template, HA agent) which don't consume VM remote API led by CrawlerSession, so their PG can only be found via VmkCrawler.ListBackingNetworksForVm().
        ///  This results in vSAN missing these VMs during migration and causes health check failure afterwards. We want to empower migrator not to miss these infrastructure VMs.</summary>
        public EvteTo.Vim.ManagedObjectReference[] InfraVms {
            get {
                return this.infraVmsField;
            }
            set {
                this.infraVmsField = value;
            }
        }
    }
    
    public class FileShareQueryResult : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// FileShares may be null or empty on the last page; check NextOffset instead of the array
        /// length to decide whether to continue.
        /// </summary>
        private VsanFileShare[] fileSharesField;
        /// <summary>
        /// The offset is a string and is stored as received. Pass it back unchanged rather than
        /// parsing it as a number.
        /// </summary>
        private string nextOffsetField;
        /// <summary>
        /// Both counts are nullable longs. Null means not reported, not zero, so do not compute
        /// remaining pages from them without a null check.
        /// </summary>
        private System.Nullable<long> totalShareCountField;
        private System.Nullable<long> maxShareCountField;
        
        /// <summary>List of file shares returned in query result.</summary>
        public VsanFileShare[] FileShares {
            get {
                return this.fileSharesField;
            }
            set {
                this.fileSharesField = value;
            }
        }
        
        public string NextOffset {
            get {
                return this.nextOffsetField;
            }
            set {
                this.nextOffsetField = value;
            }
        }
        
        public System.Nullable<long> TotalShareCount {
            get {
                return this.totalShareCountField;
            }
            set {
                this.totalShareCountField = value;
            }
        }
        
        public System.Nullable<long> MaxShareCount {
            get {
                return this.maxShareCountField;
            }
            set {
                this.maxShareCountField = value;
            }
        }
    }
    
    /// <summary>Defines cluster level entry for client unicast agent configuration.</summary>
    public class VsanClientUnicastConfig : EvteTo.Vim.DynamicData {
        
        private VsanHostClientClusterUnicastInfo[] unicastInfoField;
        
        /// <summary>List of host unicast infromation associated to active servers.</summary>
        public VsanHostClientClusterUnicastInfo[] UnicastInfo {
            get {
                return this.unicastInfoField;
            }
            set {
                this.unicastInfoField = value;
            }
        }
    }
    
    /// <summary>Config for vSAN iSCSI Target service.</summary>
    public class VsanIscsiTargetServiceConfig : EvteTo.Vim.DynamicData {
        
        private VsanIscsiTargetServiceDefaultConfigSpec defaultConfigField;
        /// <summary>
        /// This is nullable, unlike VsanSnapServiceConfig.Enabled. Null leaves the enabled state
        /// unspecified, which is not the same as false.
        /// </summary>
        private System.Nullable<bool> enabledField;
        private VsanIscsiVipConfigSpec[] vipConfigsField;
        
        public VsanIscsiTargetServiceDefaultConfigSpec DefaultConfig {
            get {
                return this.defaultConfigField;
            }
            set {
                this.defaultConfigField = value;
            }
        }
        
        public System.Nullable<bool> Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        public VsanIscsiVipConfigSpec[] VipConfigs {
            get {
                return this.vipConfigsField;
            }
            set {
                this.vipConfigsField = value;
            }
        }
    }
    
    /// <summary>Health info of a device against vSAN HCL. It's possible that the device is compliant                           with all the firmware releases reported from one VCG release.</summary>
    public class VsanHclDeviceConstraint : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// VcgLink and SimilarVcgLinks are separate, and the primary link is not repeated in
        /// SimilarVcgLinks by this class.
        /// </summary>
        private string pciIdField;
        private string vcgLinkField;
        private string[] similarVcgLinksField;
        private VsanCompliantFirmware[] compliantFirmwaresField;
        /// <summary>
        /// A null VcgId means no id was supplied. It is different from an id of 0.
        /// </summary>
        private System.Nullable<int> vcgIdField;
        private string modelField;
        private string partnerField;
        private string partNumberField;
        private string releaseField;
        
        public string PciId {
            get {
                return this.pciIdField;
            }
            set {
                this.pciIdField = value;
            }
        }
        
        /// <summary> PID and VID is not sufficient to identify a storage controller.                    Subsystem ID and Vendor ID identify controllers with different I/O modules (e.g. SAS controllers).                    This further constraints the hardware to a specific VCG release.</summary>
        public string VcgLink {
            get {
                return this.vcgLinkField;
            }
            set {
                this.vcgLinkField = value;
            }
        }
        
        /// <summary> PID and VID is not sufficient to identify a storage controller.                    Subsystem ID and Vendor ID identify controllers with different I/O modules (e.g. SAS controllers).                    This further constraints the hardware to a specific VCG release.</summary>
        public string[] SimilarVcgLinks {
            get {
                return this.similarVcgLinksField;
            }
            set {
                this.similarVcgLinksField = value;
            }
        }
        
        /// <summary> The list of firmware releases of a device. Compliant firmware should be the list of                    firmware releases supported by a specific driver.</summary>
        public VsanCompliantFirmware[] CompliantFirmwares {
            get {
                return this.compliantFirmwaresField;
            }
            set {
                this.compliantFirmwaresField = value;
            }
        }
        
        public System.Nullable<int> VcgId {
            get {
                return this.vcgIdField;
            }
            set {
                this.vcgIdField = value;
            }
        }
        
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public string Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }
        
        public string PartNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        public string Release {
            get {
                return this.releaseField;
            }
            set {
                this.releaseField = value;
            }
        }
    }
    
    /// <summary> Contains required information related to the entity type defined in EntityReferenceType. 
    ///  This is in the context of an entity type which is being made aware in the CSI volume. 
    ///  The entity is associated with an Entity name, Namespace and a Cluster Id as per the entity type.</summary>
    public class CnsKubernetesEntityReference : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// All four strings default to null when unassigned.
        /// </summary>
        private string entityTypeField;
        private string entityNameField;
        /// <summary>
        /// The rule above treats empty as valid and null as invalid, but the setter does not
        /// enforce it. Assign an empty string explicitly when no namespace applies, because the
        /// field starts out null.
        /// </summary>
        private string namespaceField;
        /// <summary>
        /// The same empty-versus-null rule applies here. An unassigned instance carries null and so
        /// breaks the rule unless the caller sets an empty string.
        /// </summary>
        private string clusterIdField;
        
        /// <summary> Defines the type of the associated entity.
        ///  Eg., STORAGECLASS, PERSISTENTVOLUMECLAIM, etc.</summary>
        public string EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        /// <summary> Defines the entity name for the entity registration. 
        ///  Eg, the STORAGECLASS name would be defined here such as fast-sc01.
        ///  Eg., PVC name such as pvc001.</summary>
        public string EntityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        /// <summary> Namespace is defined to identify the entity registration to resources 
        ///  limited to a specific tenant. In scenarios where the Supervisor Namespaces 
        ///  is used, the value shoud be set to guest cluster namepsace. 
        ///  In other scenarios the value of namespace will be empty. Null is an invalid value</summary>
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
        
        /// <summary> Cluster Id is defined to identify which cluster has the registered entity.
        ///  In Supervisor Namespaces, the cluster Id value shoud be set to guest cluster Id. 
        ///  In other scenarios, the cluster id value would be set to empty. Null is an invalid value.</summary>
        public string ClusterId {
            get {
                return this.clusterIdField;
            }
            set {
                this.clusterIdField = value;
            }
        }
    }
    
    public class VsanDiskFormatConversionSpec : EvteTo.Vim.DynamicData {
        
        private VsanDataEfficiencyConfig dataEfficiencyConfigField;
        private VsanDataEncryptionConfig dataEncryptionConfigField;
        /// <summary>
        /// These two flags are nullable and are kept independently. The setter does not clear or
        /// override AllowDataMovement when SkipHostRemediation is true; the described pairing is
        /// left to the receiver.
        /// </summary>
        private System.Nullable<bool> skipHostRemediationField;
        private System.Nullable<bool> allowDataMovementField;
        
        /// <summary>DE spec</summary>
        public VsanDataEfficiencyConfig DataEfficiencyConfig {
            get {
                return this.dataEfficiencyConfigField;
            }
            set {
                this.dataEfficiencyConfigField = value;
            }
        }
        
        /// <summary>Data Encryption spec</summary>
        public VsanDataEncryptionConfig DataEncryptionConfig {
            get {
                return this.dataEncryptionConfigField;
            }
            set {
                this.dataEncryptionConfigField = value;
            }
        }
        
        /// <summary>Should skip host remediation.</summary>
        public System.Nullable<bool> SkipHostRemediation {
            get {
                return this.skipHostRemediationField;
            }
            set {
                this.skipHostRemediationField = value;
            }
        }
        
        /// <summary>Whether data movement is allowed. OK to ignore when skipHostRemediation = true, e.g. DE change.</summary>
        public System.Nullable<bool> AllowDataMovement {
            get {
                return this.allowDataMovementField;
            }
            set {
                this.allowDataMovementField = value;
            }
        }
    }
    
    /// <summary>An API request to provide the volumes that should be attached to or detached from the node VMs.</summary>
    public class CnsVolumeAttachDetachSpec : EvteTo.Vim.DynamicData {
        
        private CnsVolumeId volumeIdField;
        private EvteTo.Vim.ManagedObjectReference vmField;
        private string diskModeField;
        private string sharingField;
        /// <summary>
        /// ControllerKey and UnitNumber are nullable and are stored independently. A UnitNumber is
        /// only meaningful together with a ControllerKey, and nothing here enforces that pairing.
        /// </summary>
        private System.Nullable<int> controllerKeyField;
        private System.Nullable<int> unitNumberField;
        private string backingTypeNameField;
        /// <summary>
        /// The flag is a nullable bool. Null leaves it unset, which is different from false.
        /// </summary>
        private System.Nullable<bool> volumeEncryptedField;
        
        public CnsVolumeId VolumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        /// <summary>URI of the VM the volume needs to be attached to/detached from.</summary>
        public EvteTo.Vim.ManagedObjectReference Vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        /// <summary>Indicates disk mode like persistent or independent.</summary>
        public string DiskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        /// <summary>Indicates if the sharing mode is multi writer or not.</summary>
        public string Sharing {
            get {
                return this.sharingField;
            }
            set {
                this.sharingField = value;
            }
        }
        
        /// <summary>Indicates the controller key the volume will be attached to.</summary>
        public System.Nullable<int> ControllerKey {
            get {
                return this.controllerKeyField;
            }
            set {
                this.controllerKeyField = value;
            }
        }
        
        /// <summary> Indicates the unit number the volume will be attached to  
        ///  on the controller that was specified by controllerKey.
        ///  This is an optional field.</summary>
        public System.Nullable<int> UnitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        public string BackingTypeName {
            get {
                return this.backingTypeNameField;
            }
            set {
                this.backingTypeNameField = value;
            }
        }
        
        /// <summary>Optional in-volume encryption key in base64 string. This disk is non-persistent. 
        ///  Its encryption key is only available during the CNS volume attachment.
        ///  Changes such as power cycle VM or CSI pod restart will terminate the encryption handle. Also if the VM is migrated 
        ///  to another host (by DRS or user action), the second attach is required in order to recover the encryption handle on the 
        ///  new ESX host. This has to be externally managed by CSI.
        ///  A zero volume encryption handle means detach in-volume encryption key.</summary>
        public System.Nullable<bool> VolumeEncrypted {
            get {
                return this.volumeEncryptedField;
            }
            set {
                this.volumeEncryptedField = value;
            }
        }
    }
    
    /// <summary>Result of the disk mappings.</summary>
    public class VimClusterVsanHostDiskMapping : EvteTo.Vim.DynamicData {
        
        private EvteTo.Vim.ManagedObjectReference hostField;
        /// <summary>
        /// The cache and capacity arrays are independent. The same disk object could be placed in
        /// both, because no check exists.
        /// </summary>
        private EvteTo.Vim.HostScsiDisk[] cacheDisksField;
        private EvteTo.Vim.HostScsiDisk[] capacityDisksField;
        private string typeField;
        
        public EvteTo.Vim.ManagedObjectReference Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public EvteTo.Vim.HostScsiDisk[] CacheDisks {
            get {
                return this.cacheDisksField;
            }
            set {
                this.cacheDisksField = value;
            }
        }
        
        public EvteTo.Vim.HostScsiDisk[] CapacityDisks {
            get {
                return this.capacityDisksField;
            }
            set {
                this.capacityDisksField = value;
            }
        }
        
        /// <summary>The type of mapping newly created/already exists on the computing resource.</summary>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <summary>vSAN ESA has one cluster-level config, with this VSanEsaConfig.</summary>
    public class VsanEsaConfig : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The rule on StoragePoolSpecs is not checked by this class. A spec list that is null or
        /// empty is accepted by the setter.
        /// </summary>
        private VsanAddStoragePoolDiskSpec[] storagePoolSpecsField;
        private System.Nullable<bool> hclDiskClaimEnabledField;
        private VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfigField;
        private VsanEsaDiskConfiguration diskConfigurationField;
        private VsanAutoRAIDConfig autoRAIDConfigField;
        /// <summary>
        /// A single spec object, not an array, so only one disk deletion can be described per
        /// config, matching the limit in its documentation.
        /// </summary>
        private VsanDeleteStoragePoolDiskSpec deleteStoragePoolDiskSpecField;
        
        /// <summary>Storage pools to be created out of the disks contained in the StoragePoolDiskSpec.                        See comment in `VsanStoragePoolDiskSpec` for different ways to specify the disks.                        It must not be empty if any StoragePoolDiskSpec is given.</summary>
        public VsanAddStoragePoolDiskSpec[] StoragePoolSpecs {
            get {
                return this.storagePoolSpecsField;
            }
            set {
                this.storagePoolSpecsField = value;
            }
        }
        
        /// <summary>Enable disk claim on hardware verified HCL devices.</summary>
        public System.Nullable<bool> HclDiskClaimEnabled {
            get {
                return this.hclDiskClaimEnabledField;
            }
            set {
                this.hclDiskClaimEnabledField = value;
            }
        }
        
        public VsanDatastoreDefaultPolicySelectionConfig DatastoreDefaultPolicySelectionConfig {
            get {
                return this.datastoreDefaultPolicySelectionConfigField;
            }
            set {
                this.datastoreDefaultPolicySelectionConfigField = value;
            }
        }
        
        public VsanEsaDiskConfiguration DiskConfiguration {
            get {
                return this.diskConfigurationField;
            }
            set {
                this.diskConfigurationField = value;
            }
        }
        
        /// <summary>When the auto RAID config is provided, disks inside the storage pool will be grouped into RGs based on the provided configuration.</summary>
        public VsanAutoRAIDConfig AutoRAIDConfig {
            get {
                return this.autoRAIDConfigField;
            }
            set {
                this.autoRAIDConfigField = value;
            }
        }
        
        /// <summary>To delete a storage pool disk from the vSAN ESA cluster.  Only one disk can be specified at a time. Prerequisite of the disk's State needs to be inUse .</summary>
        public VsanDeleteStoragePoolDiskSpec DeleteStoragePoolDiskSpec {
            get {
                return this.deleteStoragePoolDiskSpecField;
            }
            set {
                this.deleteStoragePoolDiskSpecField = value;
            }
        }
    }
    
    /// <summary>Capability strings of the target object</summary>
    public class VsanCapability : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// Capabilities and Statuses are parallel string arrays with no length check between them.
        /// Do not index one by the other without comparing lengths.
        /// </summary>
        private EvteTo.Vim.ManagedObjectReference targetField;
        private string[] capabilitiesField;
        private string[] statusesField;
        
        public EvteTo.Vim.ManagedObjectReference Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        public string[] Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        public string[] Statuses {
            get {
                return this.statusesField;
            }
            set {
                this.statusesField = value;
            }
        }
    }
    
    /// <summary>Vsan host port config</summary>
    public class VsanHostPortConfigEx : EvteTo.Vim.VsanHostConfigInfoNetworkInfoPortConfig {
        
        /// <summary>
        /// Traffic types are free strings. Duplicates and unknown values are kept as given.
        /// </summary>
        private string[] trafficTypesField;
        
        public string[] TrafficTypes {
            get {
                return this.trafficTypesField;
            }
            set {
                this.trafficTypesField = value;
            }
        }
    }
    
    /// <summary>
    /// A resource check result that adds timestamp, status, messages, per-fault-domain results and
    /// data-movement figures to EntityResourceCheckDetails.
    /// </summary>
    public class VsanResourceCheckResult : EntityResourceCheckDetails {
        
        /// <summary>
        /// This is non-nullable, unlike VsanClusterHealthSummary.Timestamp. An unset result reads
        /// as DateTime.MinValue, not null.
        /// </summary>
        private System.DateTime timestampField;
        private string statusField;
        private EvteTo.Vim.LocalizableMessage[] messagesField;
        private VsanFaultDomainResourceCheckResult[] faultDomainsField;
        /// <summary>
        /// Byte figures are nullable longs, so null means not computed. As an example of scale, 5
        /// GiB is 5368709120, which exceeds int but fits easily in long.
        /// </summary>
        private System.Nullable<long> dataToMoveField;
        private string[] nonCompliantObjectsField;
        private string[] inaccessibleObjectsField;
        private VsanHealthThreshold capacityThresholdField;
        /// <summary>
        /// This embeds a full cluster health summary, so a result can be large; every nested part
        /// may still be null.
        /// </summary>
        private VsanClusterHealthSummary healthField;
        private System.Nullable<long> dataToResyncField;
        private string dedupStoreHealthField;
        
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public EvteTo.Vim.LocalizableMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public VsanFaultDomainResourceCheckResult[] FaultDomains {
            get {
                return this.faultDomainsField;
            }
            set {
                this.faultDomainsField = value;
            }
        }
        
        public System.Nullable<long> DataToMove {
            get {
                return this.dataToMoveField;
            }
            set {
                this.dataToMoveField = value;
            }
        }
        
        public string[] NonCompliantObjects {
            get {
                return this.nonCompliantObjectsField;
            }
            set {
                this.nonCompliantObjectsField = value;
            }
        }
        
        public string[] InaccessibleObjects {
            get {
                return this.inaccessibleObjectsField;
            }
            set {
                this.inaccessibleObjectsField = value;
            }
        }
        
        public VsanHealthThreshold CapacityThreshold {
            get {
                return this.capacityThresholdField;
            }
            set {
                this.capacityThresholdField = value;
            }
        }
        
        public VsanClusterHealthSummary Health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        public System.Nullable<long> DataToResync {
            get {
                return this.dataToResyncField;
            }
            set {
                this.dataToResyncField = value;
            }
        }
        
        public string DedupStoreHealth {
            get {
                return this.dedupStoreHealthField;
            }
            set {
                this.dedupStoreHealthField = value;
            }
        }
    }
    
    /// <summary>Encapsulates the fault for a volume operation.</summary>
    public class CnsVolumeOperationResult : EvteTo.Vim.DynamicData {
        
        private CnsVolumeId volumeIdField;
        private EvteTo.Vim.LocalizedMethodFault faultField;
        
        /// <summary>Include the volume ID.</summary>
        public EvteTo.Vsan.Views.CnsVolumeId VolumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        /// <summary>Include the fault of an operation with the local method fault information.</summary>
        public EvteTo.Vim.LocalizedMethodFault Fault {
            get {
                return this.faultField;
            }
            set {
                this.faultField = value;
            }
        }
    }
    
    /// <summary>Configuration of VSAN Snapshot service</summary>
    public class VsanSnapServiceConfig : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// This is a plain bool. A deserialized or newly created config with no value reads as
        /// disabled, and there is no "unspecified" state as there is on the nullable flags
        /// elsewhere.
        /// </summary>
        private bool enabledField;
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
    }
    
    /// <summary>
    /// Rebalance status with byte counts and usage statistics. Every numeric member is nullable,
    /// and null means not reported.
    /// </summary>
    public class VsanDiskRebalanceResult : EvteTo.Vim.DynamicData {
        
        private string statusField;
        private System.Nullable<long> bytesMovingField;
        private System.Nullable<long> remainingBytesToMoveField;
        /// <summary>
        /// These are floats with no stated scale. Compare them only against each other or against
        /// values from the same source, and do not assume they fall in 0..1 or 0..100.
        /// </summary>
        private System.Nullable<float> diskUsageField;
        private System.Nullable<float> maxDiskUsageField;
        private System.Nullable<float> minDiskUsageField;
        private System.Nullable<float> avgDiskUsageField;
        private System.Nullable<float> diskCompUsageField;
        private System.Nullable<float> maxDiskCompUsageField;
        private System.Nullable<float> minDiskCompUsageField;
        private System.Nullable<float> avgDiskCompUsageField;
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public System.Nullable<long> BytesMoving {
            get {
                return this.bytesMovingField;
            }
            set {
                this.bytesMovingField = value;
            }
        }
        
        public System.Nullable<long> RemainingBytesToMove {
            get {
                return this.remainingBytesToMoveField;
            }
            set {
                this.remainingBytesToMoveField = value;
            }
        }
        
        public System.Nullable<float> DiskUsage {
            get {
                return this.diskUsageField;
            }
            set {
                this.diskUsageField = value;
            }
        }
        
        public System.Nullable<float> MaxDiskUsage {
            get {
                return this.maxDiskUsageField;
            }
            set {
                this.maxDiskUsageField = value;
            }
        }
        
        public System.Nullable<float> MinDiskUsage {
            get {
                return this.minDiskUsageField;
            }
            set {
                this.minDiskUsageField = value;
            }
        }
        
        public System.Nullable<float> AvgDiskUsage {
            get {
                return this.avgDiskUsageField;
            }
            set {
                this.avgDiskUsageField = value;
            }
        }
        
        public System.Nullable<float> DiskCompUsage {
            get {
                return this.diskCompUsageField;
            }
            set {
                this.diskCompUsageField = value;
            }
        }
        
        public System.Nullable<float> MaxDiskCompUsage {
            get {
                return this.maxDiskCompUsageField;
            }
            set {
                this.maxDiskCompUsageField = value;
            }
        }
        
        public System.Nullable<float> MinDiskCompUsage {
            get {
                return this.minDiskCompUsageField;
            }
            set {
                this.minDiskCompUsageField = value;
            }
        }
        
        public System.Nullable<float> AvgDiskCompUsage {
            get {
                return this.avgDiskCompUsageField;
            }
            set {
                this.avgDiskCompUsageField = value;
            }
        }
    }
    
    /// <summary>Cluster health check information</summary>
    public class VsanClusterHealthCheckInfo : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// These are plain ids and names. TestId and GroupId are the keys; the names are display
        /// text.
        /// </summary>
        private string testIdField;
        private string testNameField;
        private string groupIdField;
        private string groupNameField;
        
        /// <summary>Test id</summary>
        public string TestId {
            get {
                return this.testIdField;
            }
            set {
                this.testIdField = value;
            }
        }
        
        /// <summary>Test Name</summary>
        public string TestName {
            get {
                return this.testNameField;
            }
            set {
                this.testNameField = value;
            }
        }
        
        /// <summary>Group id</summary>
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <summary>Group Name</summary>
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
    }
    
    /// <summary>Encapsulates Vsan host config extended by Vsan operative features.</summary>
    public class VsanHostConfigInfoEx : EvteTo.Vim.VsanHostConfigInfo {
        
        /// <summary>
        /// Every extension is optional and starts null. A host reporting only base
        /// VsanHostConfigInfo data leaves all of these unset.
        /// </summary>
        private VsanHostEncryptionInfo encryptionInfoField;
        private VsanDataEfficiencyConfig dataEfficiencyInfoField;
        private ResyncIopsInfo resyncIopsLimitInfoField;
        private VsanExtendedConfig extendedConfigField;
        private VsanDatastoreConfig datastoreInfoField;
        private VsanUnmapConfig unmapConfigField;
        private VsanWitnessHostConfig[] witnessHostConfigField;
        private VsanInternalExtendedConfig internalExtendedConfigField;
        private VsanMetricsConfig metricsConfigField;
        private VsanHostServerClusterUnicastConfig unicastConfigField;
        private VsanRdmaConfig rdmaConfigField;
        private VsanInTransitEncryptionInfo dataInTransitEncryptionInfoField;
        private string modeField;
        /// <summary>
        /// Both arrays may be null. RemoteDITInfos entries are not linked to ServerClusterConfigs
        /// entries by index or key here.
        /// </summary>
        private RemoteVsanServerClusterConfig[] serverClusterConfigsField;
        private VsanSnapServiceConfig snapServiceConfigField;
        private VsanDeconvergedNetConfig deconvergedNetConfigField;
        private VsanInTransitEncryptionInfo[] remoteDITInfosField;
        private VsanHostClientClusterUnicastConfig clientUnicastConfigField;
        private VsanSiteTakeoverConfig siteTakeoverConfigField;
        private VsanVbossHostConfig vbossHostConfigField;
        /// <summary>
        /// This is the same type as the cluster-level autoRAIDConfig in VsanEsaConfig. The two are
        /// held separately and nothing syncs them.
        /// </summary>
        private VsanAutoRAIDConfig autoRAIDConfigField;
        
        /// <summary>Encryption configuration from host-level.</summary>
        public VsanHostEncryptionInfo EncryptionInfo {
            get {
                return this.encryptionInfoField;
            }
            set {
                this.encryptionInfoField = value;
            }
        }
        
        /// <summary>Data Efficiency configuration from host-level.</summary>
        public VsanDataEfficiencyConfig DataEfficiencyInfo {
            get {
                return this.dataEfficiencyInfoField;
            }
            set {
                this.dataEfficiencyInfoField = value;
            }
        }
        
        /// <summary>Resync Throttle information from host-level.</summary>
        public ResyncIopsInfo ResyncIopsLimitInfo {
            get {
                return this.resyncIopsLimitInfoField;
            }
            set {
                this.resyncIopsLimitInfoField = value;
            }
        }
        
        /// <summary>Extended config.</summary>
        public VsanExtendedConfig ExtendedConfig {
            get {
                return this.extendedConfigField;
            }
            set {
                this.extendedConfigField = value;
            }
        }
        
        /// <summary>Datastore config</summary>
        public VsanDatastoreConfig DatastoreInfo {
            get {
                return this.datastoreInfoField;
            }
            set {
                this.datastoreInfoField = value;
            }
        }
        
        public VsanUnmapConfig UnmapConfig {
            get {
                return this.unmapConfigField;
            }
            set {
                this.unmapConfigField = value;
            }
        }
        
        /// <summary>Cluster witness node configuration.</summary>
        public VsanWitnessHostConfig[] WitnessHostConfig {
            get {
                return this.witnessHostConfigField;
            }
            set {
                this.witnessHostConfigField = value;
            }
        }
        
        /// <summary>*** INTERNAL ***</summary>
        public VsanInternalExtendedConfig InternalExtendedConfig {
            get {
                return this.internalExtendedConfigField;
            }
            set {
                this.internalExtendedConfigField = value;
            }
        }
        
        /// <summary>Metric client configuration</summary>
        public VsanMetricsConfig MetricsConfig {
            get {
                return this.metricsConfigField;
            }
            set {
                this.metricsConfigField = value;
            }
        }
        
        /// <summary>Unicast configuration.</summary>
        public VsanHostServerClusterUnicastConfig UnicastConfig {
            get {
                return this.unicastConfigField;
            }
            set {
                this.unicastConfigField = value;
            }
        }
        
        public VsanRdmaConfig RdmaConfig {
            get {
                return this.rdmaConfigField;
            }
            set {
                this.rdmaConfigField = value;
            }
        }
        
        /// <summary>The vSAN In-Transist Encryption info related to the DataEncryptionConfig</summary>
        public VsanInTransitEncryptionInfo DataInTransitEncryptionInfo {
            get {
                return this.dataInTransitEncryptionInfoField;
            }
            set {
                this.dataInTransitEncryptionInfoField = value;
            }
        }
        
        /// <summary>Compute cluster operating mode</summary>
        public string Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <summary>Properties of compute cluster to storage cluster segregation</summary>
        public RemoteVsanServerClusterConfig[] ServerClusterConfigs {
            get {
                return this.serverClusterConfigsField;
            }
            set {
                this.serverClusterConfigsField = value;
            }
        }
        
        /// <summary>Host level vSAN Snapshot service configuration</summary>
        public VsanSnapServiceConfig SnapServiceConfig {
            get {
                return this.snapServiceConfigField;
            }
            set {
                this.snapServiceConfigField = value;
            }
        }
        
        /// <summary>A configuration object for a VSAN cluster (provider side) that stores the info about the network traffic isolation (deconverged network)</summary>
        public VsanDeconvergedNetConfig DeconvergedNetConfig {
            get {
                return this.deconvergedNetConfigField;
            }
            set {
                this.deconvergedNetConfigField = value;
            }
        }
        
        /// <summary>Remote Vsan data-in-transit encryption infos.</summary>
        public VsanInTransitEncryptionInfo[] RemoteDITInfos {
            get {
                return this.remoteDITInfosField;
            }
            set {
                this.remoteDITInfosField = value;
            }
        }
        
        /// <summary>Unicast configuration.</summary>
        public VsanHostClientClusterUnicastConfig ClientUnicastConfig {
            get {
                return this.clientUnicastConfigField;
            }
            set {
                this.clientUnicastConfigField = value;
            }
        }
        
        /// <summary>vSAN site takeover configuration.</summary>
        public VsanSiteTakeoverConfig SiteTakeoverConfig {
            get {
                return this.siteTakeoverConfigField;
            }
            set {
                this.siteTakeoverConfigField = value;
            }
        }
        
        /// <summary>Host level config for VsanVbossSystem.</summary>
        public VsanVbossHostConfig VbossHostConfig {
            get {
                return this.vbossHostConfigField;
            }
            set {
                this.vbossHostConfigField = value;
            }
        }
        
        /// <summary>vSAN ESA has no host-level config, so skip AutoRAIDConfig in                      `VsanLocalDataConfig`; add a host level spec for ESA ready nodes                      in VsanHostConfigInfoEx.</summary>
        public VsanAutoRAIDConfig AutoRAIDConfig {
            get {
                return this.autoRAIDConfigField;
            }
            set {
                this.autoRAIDConfigField = value;
            }
        }
    }
    
    public class VsanMountPrecheckNetworkConnectivityResult : VsanMountPrecheckItem {
        
        private VsanMountPrecheckNetworkConnectivityDetail[] detailsField;
        
        public VsanMountPrecheckNetworkConnectivityDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
    }
    
    /// <summary>GeneralVsan object detail</summary>
    public class VsanObjectDetail : EvteTo.Vim.DynamicData {
        
        private string uuidField;
        private string objectPathField;
        /// <summary>
        /// Snapshots may be null or empty for an object without snapshots; the class does not
        /// distinguish the two.
        /// </summary>
        private VsanSnapshotDetail[] snapshotsField;
        
        /// <summary>Uuid of the object</summary>
        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <summary>Path or Url to access the object If not access then null</summary>
        public string ObjectPath {
            get {
                return this.objectPathField;
            }
            set {
                this.objectPathField = value;
            }
        }
        
        /// <summary>Snapshot detail of object</summary>
        public VsanSnapshotDetail[] Snapshots {
            get {
                return this.snapshotsField;
            }
            set {
                this.snapshotsField = value;
            }
        }
    }
    
    /// <summary>Disk Model and vendor info</summary>
    public class VsanDiskModelInfo : EvteTo.Vim.DynamicData {
        
        private string productIdField;
        private string vendorField;
        private string partNumberField;
        
        public string ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        public string PartNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
    }
    
    /// <summary>Encapsulate the hostname that is manged by VSAN.</summary>
    public class VsanHostReference : EvteTo.Vim.DynamicData {
        
        private string hostnameField;
        
        /// <summary>The hostname of the host.</summary>
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
    }
    
    /// <summary>A perf diagnose query may request both performance and diagnostic data.      The performance data is stored in a compressed form.      Time limit of the query is based on the start and end time.</summary>
    public class VsanPerfDiagnoseQuerySpec : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// Both times are non-nullable DateTime, so an unset bound reads as DateTime.MinValue. No
        /// check ensures that StartTime is no later than EndTime.
        /// </summary>
        private System.DateTime startTimeField;
        private System.DateTime endTimeField;
        private string queryTypeField;
        private string contextField;
        
        /// <summary>Start time of a return data.</summary>
        public System.DateTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <summary>End time of a return data.</summary>
        public System.DateTime EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <summary>Type of data query.</summary>
        public string QueryType {
            get {
                return this.queryTypeField;
            }
            set {
                this.queryTypeField = value;
            }
        }
        
        /// <summary>Type of data query context, usually empty.</summary>
        public string Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
    }
    
    /// <summary>Cluster capacity reservation.</summary>
    public class VsanCapacityReservationInfo : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The thresholds are strings, not numbers, and are stored unparsed. Parse them at the
        /// point of use.
        /// </summary>
        private string hostRebuildThresholdField;
        private string vsanOpSpaceThresholdField;
        
        /// <summary>When all host have at least this much space for vsan operative space (such as vsan objects' snap shot), there's no need for us to give warning about cluster's ability to tolerate failures</summary>
        public string HostRebuildThreshold {
            get {
                return this.hostRebuildThresholdField;
            }
            set {
                this.hostRebuildThresholdField = value;
            }
        }
        
        /// <summary>Cluster has enough free space for vsan operative space(such as vsan objects' snap shot)</summary>
        public string VsanOpSpaceThreshold {
            get {
                return this.vsanOpSpaceThresholdField;
            }
            set {
                this.vsanOpSpaceThresholdField = value;
            }
        }
    }
    
    /// <summary>Performance data a VSAN entity as a series of CSV structures.</summary>
    public class VsanPerfMetricSeriesCSV : EvteTo.Vim.DynamicData {
        
        private VsanPerfMetricId metricIdField;
        private VsanPerfThreshold thresholdField;
        /// <summary>
        /// Despite the name, the count is a string and is kept unparsed.
        /// </summary>
        private string numExceptionsField;
        /// <summary>
        /// The CSV text is kept raw. Splitting and number parsing fall to the caller.
        /// </summary>
        private string valuesField;
        
        /// <summary>Metric Id</summary>
        public VsanPerfMetricId MetricId {
            get {
                return this.metricIdField;
            }
            set {
                this.metricIdField = value;
            }
        }
        
        /// <summary>Thresholds derived from host config or Adaptive Threashold</summary>
        public VsanPerfThreshold Threshold {
            get {
                return this.thresholdField;
            }
            set {
                this.thresholdField = value;
            }
        }
        
        /// <summary>Exception usually happen for the specific metric from the specific host.</summary>
        public string NumExceptions {
            get {
                return this.numExceptionsField;
            }
            set {
                this.numExceptionsField = value;
            }
        }
        
        /// <summary>Metric values in raw CSV format.</summary>
        public string Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    public class VsanNetworkVMotionVmknicNotFountIssue : VsanNetworkConfigBaseIssue {
        
        private EvteTo.Vim.ManagedObjectReference hostWithoutVmotionVmknicField;
        
        /// <summary>There's no VMotion vmknic on target host.</summary>
        public EvteTo.Vim.ManagedObjectReference HostWithoutVmotionVmknic {
            get {
                return this.hostWithoutVmotionVmknicField;
            }
            set {
                this.hostWithoutVmotionVmknicField = value;
            }
        }
    }
    
    /// <summary>Configurations of vSAN iSCSI VIP and its owner.</summary>
    public class VsanIscsiVipConfig : VsanIscsiVipConfigSpec {
        
        /// <summary>
        /// VmknicName, Owner and OwnerHostUuid are stored separately. Owner and OwnerHostUuid can
        /// disagree, because no check links them.
        /// </summary>
        private string vmknicNameField;
        private EvteTo.Vim.ManagedObjectReference ownerField;
        private string ownerHostUuidField;
        
        /// <summary>Vmknic name.</summary>
        public string VmknicName {
            get {
                return this.vmknicNameField;
            }
            set {
                this.vmknicNameField = value;
            }
        }
        
        /// <summary>The host that owns the VMKNic.</summary>
        public EvteTo.Vim.ManagedObjectReference Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <summary>Host UUID of the VIP owner.</summary>
        public string OwnerHostUuid {
            get {
                return this.ownerHostUuidField;
            }
            set {
                this.ownerHostUuidField = value;
            }
        }
    }
    
    /// <summary>Return type for VsanVsanPcap. This is type of element in list VsanVsanPcapZipped.</summary>
    public class VsanVsanPcapResult : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// Call time is a float with no unit shown in the code. Keep the unit consistent with
        /// whatever the host reports.
        /// </summary>
        private float calltimeField;
        private string vmknicField;
        private string tcpdumpFilterField;
        /// <summary>
        /// This is a plain int, so "unset" reads as 0. Whether 0 is taken as the default size is
        /// decided by the receiver, not here.
        /// </summary>
        private int snaplenField;
        /// <summary>
        /// Pkts and Pcap are alternative forms of the captured data. Either may be null, depending
        /// on whether the zipped form was requested.
        /// </summary>
        private string[] pktsField;
        private string pcapField;
        private EvteTo.Vim.LocalizedMethodFault errorField;
        private string hostnameField;
        
        /// <summary>return real call time on host exclude all part before call tcpdump, such as, PDT lock.</summary>
        public float Calltime {
            get {
                return this.calltimeField;
            }
            set {
                this.calltimeField = value;
            }
        }
        
        /// <summary>Vmknic to run tcpdump on.</summary>
        public string Vmknic {
            get {
                return this.vmknicField;
            }
            set {
                this.vmknicField = value;
            }
        }
        
        /// <summary>Filter to pass to tcpdump command.</summary>
        public string TcpdumpFilter {
            get {
                return this.tcpdumpFilterField;
            }
            set {
                this.tcpdumpFilterField = value;
            }
        }
        
        /// <summary>Snaplen to pass to tcpdump command. If unset, use default size, which is 116 for version 4.1.4/4.6.2 and 256 for 6.4.</summary>
        public int Snaplen {
            get {
                return this.snaplenField;
            }
            set {
                this.snaplenField = value;
            }
        }
        
        /// <summary>Return type for VsanVsanPcap. This is hex-format string of Pcap. You can get unhexlify() from python to cat them.</summary>
        public string[] Pkts {
            get {
                return this.pktsField;
            }
            set {
                this.pktsField = value;
            }
        }
        
        /// <summary>Return type for VsanTcpDump. This is the zipped(base64 encoded) pcap array when VsanPcap.Zipped is True.</summary>
        public string Pcap {
            get {
                return this.pcapField;
            }
            set {
                this.pcapField = value;
            }
        }
        
        /// <summary>Errors occured on ESX.</summary>
        public EvteTo.Vim.LocalizedMethodFault Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <summary>The hostname. Could be ip address of hostname, according to hostname config on precheck. This is for MoB employment, for float VM likeVC.</summary>
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
    }
    
    /// <summary>Summary of a host's health for Global Dedup Config.</summary>
    public class VsanHostGlobalDedupConfigHealthSummary : EvteTo.Vim.DynamicData {
        
        private string hostnameField;
        private string healthField;
        
        /// <summary>Hostname of the host.</summary>
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        /// <summary>The health of the host.</summary>
        public string Health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
    }
    
    public class VsanHostHealthSystemStatusResult : EvteTo.Vim.DynamicData {
        
        private string hostnameField;
        private string statusField;
        private string[] issuesField;
        
        /// <summary>Hostname of the host.</summary>
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        /// <summary>Status of cluster health system.</summary>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>Issues found by cluster health system.</summary>
        public string[] Issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
    }
    
    /// <summary> EntityRuntimeInfo is an abstraction that hold vSAN entity information. It provide a general 
    ///  framework for listing and query an entity.</summary>
    public class ClusterRuntimeInfo : EvteTo.Vim.DynamicData {
        
        private string clusterUuidField;
        /// <summary>
        /// This is a non-nullable int. An unset count reads as 0, the same as an empty cluster.
        /// </summary>
        private int totalComponentsCountField;
        private EvteTo.Vim.ManagedObjectReference clusterField;
        
        /// <summary>Cluster UUID</summary>
        public string ClusterUuid {
            get {
                return this.clusterUuidField;
            }
            set {
                this.clusterUuidField = value;
            }
        }
        
        /// <summary>Total number of components in a cluster</summary>
        public int TotalComponentsCount {
            get {
                return this.totalComponentsCountField;
            }
            set {
                this.totalComponentsCountField = value;
            }
        }
        
        /// <summary>Reference to VC cluster object derived from moid.</summary>
        public EvteTo.Vim.ManagedObjectReference Cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    /// <summary>Defines cluster wide configuration of participating nodes if running in unicast mode.</summary>
    public class VsanHostServerClusterUnicastConfig : EvteTo.Vim.DynamicData {
        
        private VsanHostServerClusterUnicastInfo[] remoteUnicastConfigField;
        
        /// <summary>List of host unicast information uploaded to host.</summary>
        public VsanHostServerClusterUnicastInfo[] RemoteUnicastConfig {
            get {
                return this.remoteUnicastConfigField;
            }
            set {
                this.remoteUnicastConfigField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries no members of its own. It exists only as a type in the DynamicData hierarchy.
    /// </summary>
    public class VsanDirectoryServerConfig : EvteTo.Vim.DynamicData {
    }
    
    /// <summary>Host unicast configuration in vSAN cluster on its client nodes.</summary>
    public class VsanHostClientClusterUnicastInfo : EvteTo.Vim.DynamicData {
        
        private string clusterUuidField;
        private VsanHostClientHostUnicastInfo[] unicastInfoField;
        
        /// <summary>UUID of vSAN cluster.</summary>
        public string ClusterUuid {
            get {
                return this.clusterUuidField;
            }
            set {
                this.clusterUuidField = value;
            }
        }
        
        /// <summary>List of active host unicast information.</summary>
        public VsanHostClientHostUnicastInfo[] UnicastInfo {
            get {
                return this.unicastInfoField;
            }
            set {
                this.unicastInfoField = value;
            }
        }
    }
    
    /// <summary>Add VsanDirectTagged and other fields to VsanHostDiskResult</summary>
    public class VimVsanHostDiskResultEx : EvteTo.Vim.VsanHostDiskResult {
        
        /// <summary>
        /// This is a non-nullable bool, so an unset value reads as false. IsCapacityFlash below is
        /// nullable and can stay null.
        /// </summary>
        private bool vsanDirectTaggedField;
        /// <summary>
        /// The state is a free string. The three documented values are not enforced, so compare
        /// exactly and handle unknown values.
        /// </summary>
        private string storagePoolDiskStateField;
        private EvteTo.Vim.LocalizedMethodFault storagePoolDiskErrorField;
        private System.Nullable<bool> isCapacityFlashField;
        
        /// <summary>VsanDirectTagged</summary>
        public bool VsanDirectTagged {
            get {
                return this.vsanDirectTaggedField;
            }
            set {
                this.vsanDirectTaggedField = value;
            }
        }
        
        /// <summary>State of storage pool disk. Valid states are: "inUse", "ineligible", "eligible"</summary>
        public string StoragePoolDiskState {
            get {
                return this.storagePoolDiskStateField;
            }
            set {
                this.storagePoolDiskStateField = value;
            }
        }
        
        /// <summary>Localized error info associated with a storage pool disk when the disk is ineligible.</summary>
        public EvteTo.Vim.LocalizedMethodFault StoragePoolDiskError {
            get {
                return this.storagePoolDiskErrorField;
            }
            set {
                this.storagePoolDiskErrorField = value;
            }
        }
        
        /// <summary>A hint indicating whether a storage pool disk is flash device and can be used as capacity tier disk in vSAN ESA RAID-5/6 clusters.</summary>
        public System.Nullable<bool> IsCapacityFlash {
            get {
                return this.isCapacityFlashField;
            }
            set {
                this.isCapacityFlashField = value;
            }
        }
    }
    
    /// <summary>Parameter for query health.</summary>
    public class VsanClusterHealthQuerySpec : EvteTo.Vim.DynamicData {
        
        private EvteTo.Vim.ManagedObjectReference taskField;
        /// <summary>
        /// Null and empty arrays are both accepted. The class does not say which of them means "all
        /// disks" or "no exclusions".
        /// </summary>
        private string[] diskNamesField;
        private System.Nullable<bool> includeHealthRemediationField;
        private string[] excludeChecksField;
        
        /// <summary>Task associate with this querying.</summary>
        public EvteTo.Vim.ManagedObjectReference Task {
            get {
                return this.taskField;
            }
            set {
                this.taskField = value;
            }
        }
        
        /// <summary>List of disks to check the device balance</summary>
        public string[] DiskNames {
            get {
                return this.diskNamesField;
            }
            set {
                this.diskNamesField = value;
            }
        }
        
        /// <summary>Include the health check remediation if the flag is true</summary>
        public System.Nullable<bool> IncludeHealthRemediation {
            get {
                return this.includeHealthRemediationField;
            }
            set {
                this.includeHealthRemediationField = value;
            }
        }
        
        /// <summary>List of health check IDs to be ignored.</summary>
        public string[] ExcludeChecks {
            get {
                return this.excludeChecksField;
            }
            set {
                this.excludeChecksField = value;
            }
        }
    }
    
    /// <summary>Storage cluster-wide vSAN Data at rest Encryption Health summary.</summary>
    public class VsanClusterEncryptionHealthSummary : EvteTo.Vim.DynamicData {
        
        private string overallHealthField;
        private string configHealthField;
        private string kmsHealthField;
        private VsanVcKmipServersHealth vcKmsResultField;
        private VsanEncryptionHealthSummary[] hostResultsField;
        private string aesniHealthField;
        
        /// <summary>Overall Health status.</summary>
        public string OverallHealth {
            get {
                return this.overallHealthField;
            }
            set {
                this.overallHealthField = value;
            }
        }
        
        /// <summary>Encryption configuration health status.</summary>
        public string ConfigHealth {
            get {
                return this.configHealthField;
            }
            set {
                this.configHealthField = value;
            }
        }
        
        /// <summary>KMS health status for overall cluster.</summary>
        public string KmsHealth {
            get {
                return this.kmsHealthField;
            }
            set {
                this.kmsHealthField = value;
            }
        }
        
        /// <summary>KMIP servers results</summary>
        public VsanVcKmipServersHealth VcKmsResult {
            get {
                return this.vcKmsResultField;
            }
            set {
                this.vcKmsResultField = value;
            }
        }
        
        /// <summary>Individual host health summaries.</summary>
        public VsanEncryptionHealthSummary[] HostResults {
            get {
                return this.hostResultsField;
            }
            set {
                this.hostResultsField = value;
            }
        }
        
        /// <summary>AESNI health status from overall cluster.</summary>
        public string AesniHealth {
            get {
                return this.aesniHealthField;
            }
            set {
                this.aesniHealthField = value;
            }
        }
    }
    
    /// <summary>Failed reasons of a failed repair object result.</summary>
    public class VsanFailedRepairObjectResult : EvteTo.Vim.DynamicData {
        
        private string uuidField;
        private string errMessageField;
        
        /// <summary>Uuid of the object.</summary>
        public string Uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <summary>Error message for how the object failed to restore back to compliance.</summary>
        public string ErrMessage {
            get {
                return this.errMessageField;
            }
            set {
                this.errMessageField = value;
            }
        }
    }
    
    public class VsanNetworkConfigVdsScopeIssue : VsanNetworkConfigBaseIssue {
        
        private EvteTo.Vim.ManagedObjectReference vdsField;
        private EvteTo.Vim.ManagedObjectReference[] memberHostsField;
        private EvteTo.Vim.ManagedObjectReference[] nonMemberHostsField;
        
        /// <summary>Dvs name.</summary>
        public EvteTo.Vim.ManagedObjectReference Vds {
            get {
                return this.vdsField;
            }
            set {
                this.vdsField = value;
            }
        }
        
        /// <summary>Member hosts.</summary>
        public EvteTo.Vim.ManagedObjectReference[] MemberHosts {
            get {
                return this.memberHostsField;
            }
            set {
                this.memberHostsField = value;
            }
        }
        
        /// <summary>Non member hosts.</summary>
        public EvteTo.Vim.ManagedObjectReference[] NonMemberHosts {
            get {
                return this.nonMemberHostsField;
            }
            set {
                this.nonMemberHostsField = value;
            }
        }
    }
    
    public class VsanNetworkConfigVswitchWithNoRedundancyIssue : VsanNetworkConfigBaseIssue {
        
        private EvteTo.Vim.ManagedObjectReference hostField;
        private string vswitchNameField;
        private EvteTo.Vim.ManagedObjectReference vdsField;
        /// <summary>
        /// This is a non-nullable long, so an unset value reads as 0 pnics.
        /// </summary>
        private long numPnicsField;
        
        /// <summary>Host that matching is invalid.</summary>
        public EvteTo.Vim.ManagedObjectReference Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <summary>Name of the vswitch that matching is invalid.</summary>
        public string VswitchName {
            get {
                return this.vswitchNameField;
            }
            set {
                this.vswitchNameField = value;
            }
        }
        
        /// <summary>Vds name.</summary>
        public EvteTo.Vim.ManagedObjectReference Vds {
            get {
                return this.vdsField;
            }
            set {
                this.vdsField = value;
            }
        }
        
        /// <summary>Number of pnics on the vswitch.</summary>
        public long NumPnics {
            get {
                return this.numPnicsField;
            }
            set {
                this.numPnicsField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries no members of its own. It exists only as a type in the DynamicData hierarchy.
    /// </summary>
    public class VsanDataObfuscationRule : EvteTo.Vim.DynamicData {
    }
    
    /// <summary>API result that includes whether it's successful to abort and completely fail the async remove disk ops.</summary>
    public class VsanHostAbortWipeDiskStatus : EvteTo.Vim.DynamicData {
        
        private string diskField;
        /// <summary>
        /// This is a non-nullable bool, so an unset status reads as failed. Reason is only expected
        /// when Success is false, but both may be set.
        /// </summary>
        private bool successField;
        private EvteTo.Vim.LocalizableMessage[] reasonField;
        
        /// <summary>Disk device or canonical name for the disk.</summary>
        public string Disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        /// <summary>Whether it succeeded in getting the host abort the remove disk operation and revert the disk's state to `inUse` or `eligible`.</summary>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <summary>Localizable messages associated with the remove disk failure, if not successful.</summary>
        public EvteTo.Vim.LocalizableMessage[] Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <summary>Space estimation result for each FSV</summary>
    public class CnsPlacementResult : EvteTo.Vim.DynamicData {
        
        private EvteTo.Vim.ManagedObjectReference datastoreField;
        private EvteTo.Vim.LocalizedMethodFault[] placementFaultsField;
        /// <summary>
        /// An array is used even though one cluster is documented. Do not assume the length is
        /// exactly 1, and guard against null or empty.
        /// </summary>
        private EvteTo.Vim.ManagedObjectReference[] clustersField;
        
        /// <summary>Datastore that fits a potential disk layout.</summary>
        public EvteTo.Vim.ManagedObjectReference Datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <summary>Contains the faults for placement failures.</summary>
        public EvteTo.Vim.LocalizedMethodFault[] PlacementFaults {
            get {
                return this.placementFaultsField;
            }
            set {
                this.placementFaultsField = value;
            }
        }
        
        /// <summary>For now recommend only one cluster. We could possibly extend it to more, if needed in the future.</summary>
        public EvteTo.Vim.ManagedObjectReference[] Clusters {
            get {
                return this.clustersField;
            }
            set {
                this.clustersField = value;
            }
        }
    }
    
    /// <summary>IOInsight query result on DOM object's current owner host.</summary>
    public class VsanHostIoInsightInfo : EvteTo.Vim.DynamicData {
        
        private EvteTo.Vim.ManagedObjectReference hostField;
        private System.Nullable<long> ioinsightWorldIdField;
        private string faultMessageField;
        private VsanIoInsightInfo ioinsightInfoField;
        
        /// <summary>Host queried for IOInsight information.</summary>
        public EvteTo.Vim.ManagedObjectReference Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <summary>IOInsight instance creation time. World ID of IOInsight instance. This is set to zero when vSAN runs in non-ESX software environment, such as HOL.</summary>
        public System.Nullable<long> IoinsightWorldId {
            get {
                return this.ioinsightWorldIdField;
            }
            set {
                this.ioinsightWorldIdField = value;
            }
        }
        
        /// <summary>Fault message if this collection fail.</summary>
        public string FaultMessage {
            get {
                return this.faultMessageField;
            }
            set {
                this.faultMessageField = value;
            }
        }
        
        /// <summary>Collection of IOInsight statistics.</summary>
        public VsanIoInsightInfo IoinsightInfo {
            get {
                return this.ioinsightInfoField;
            }
            set {
                this.ioinsightInfoField = value;
            }
        }
    }
    
    /// <summary>Spec for generating VM IO load for testing purposes.</summary>
    public class VsanVmdkIOLoadSpec : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The ranges in the property docs are not enforced by these setters; callers must keep
        /// values within them.
        /// </summary>
        private int readPctField;
        private int oioField;
        /// <summary>
        /// An int holds the documented maximum of 1 MB as 1048576 bytes. For example, a 4 KB IO is
        /// 4096.
        /// </summary>
        private int iosizeBField;
        /// <summary>
        /// At most 1024 MB, which is 1073741824 bytes. Converting it to bytes with int arithmetic
        /// would overflow past 2147483647 only above 2048 MB, but keeping it as long avoids that.
        /// </summary>
        private long dataSizeMbField;
        private bool randomField;
        /// <summary>
        /// This is nullable, and null leaves the offset to its default. The value is in bytes, not
        /// MB like DataSizeMb.
        /// </summary>
        private System.Nullable<long> startOffsetBField;
        
        /// <summary>Generated read IOPs percentage, range: [0, 100]</summary>
        public int ReadPct {
            get {
                return this.readPctField;
            }
            set {
                this.readPctField = value;
            }
        }
        
        /// <summary>Outstanding IO count, range: [1, 256]</summary>
        public int Oio {
            get {
                return this.oioField;
            }
            set {
                this.oioField = value;
            }
        }
        
        /// <summary>IO size for VM read/write (bytes), range: [1, 1MB]</summary>
        public int IosizeB {
            get {
                return this.iosizeBField;
            }
            set {
                this.iosizeBField = value;
            }
        }
        
        /// <summary>Workload data size in megabyte, range: [1, 1024] MB</summary>
        public long DataSizeMb {
            get {
                return this.dataSizeMbField;
            }
            set {
                this.dataSizeMbField = value;
            }
        }
        
        /// <summary>Generate IO load random or not (sequential), default to false.</summary>
        public bool Random {
            get {
                return this.randomField;
            }
            set {
                this.randomField = value;
            }
        }
        
        /// <summary>Start offset in bytes, default to 0.</summary>
        public System.Nullable<long> StartOffsetB {
            get {
                return this.startOffsetBField;
            }
            set {
                this.startOffsetBField = value;
            }
        }
    }
    
    /// <summary>Cluster-level telemetry proxy configuration, which is to be respected by VUM 8.1 patch 1 (and later) for sending vSAN perf etc. stats to Cloud.</summary>
    public class VsanClusterTelemetryProxyConfig : EvteTo.Vim.DynamicData {
        
        private string hostField;
        /// <summary>
        /// This is nullable, and the documented range 1..65535 is not checked here. Null means no
        /// port was set, and 0 is stored as given.
        /// </summary>
        private System.Nullable<int> portField;
        private string userField;
        /// <summary>
        /// The credentials are plain strings held as assigned.
        /// </summary>
        private string passwordField;
        private System.Nullable<bool> autoDiscoveredField;
        
        /// <summary>Proxy address, could be IPv4, IPv6 or DNS hostname.</summary>
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <summary>Proxy port, an integer between 1 and 65535 (both inclusive).</summary>
        public System.Nullable<int> Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <summary>Proxy username</summary>
        public string User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <summary>Proxy password</summary>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <summary>True if this config was discovered/populated from VUM checkProxy() call with VUM's existing system wide proxy settings.</summary>
        public System.Nullable<bool> AutoDiscovered {
            get {
                return this.autoDiscoveredField;
            }
            set {
                this.autoDiscoveredField = value;
            }
        }
    }
    
    /// <summary>The issue of disks with unhealthy state in on-disk format V5.</summary>
    public class VsanDiskUnhealthIssue : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue {
        
        /// <summary>
        /// Only the uuid list is added. The issue type itself lives on the base class.
        /// </summary>
        private string[] uuidsField;
        
        /// <summary>The 'issueType' should be deviceUnhealthy.</summary>
        public string[] Uuids {
            get {
                return this.uuidsField;
            }
            set {
                this.uuidsField = value;
            }
        }
    }
    
    /// <summary>Holds strings for UI confirmation dialog.</summary>
    public class VsanHealthConfirmationDialog : EvteTo.Vim.DynamicData {
        
        private string titleField;
        private string subTitleField;
        private string contentField;
        private string agreeLabelField;
        private string closeLabelField;
        private System.Nullable<bool> isWarningField;
        
        /// <summary>Title string</summary>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <summary>Subtitle string</summary>
        public string SubTitle {
            get {
                return this.subTitleField;
            }
            set {
                this.subTitleField = value;
            }
        }
        
        /// <summary>Content string</summary>
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <summary>String for agree choice</summary>
        public string AgreeLabel {
            get {
                return this.agreeLabelField;
            }
            set {
                this.agreeLabelField = value;
            }
        }
        
        /// <summary>String for close choice</summary>
        public string CloseLabel {
            get {
                return this.closeLabelField;
            }
            set {
                this.closeLabelField = value;
            }
        }
        
        /// <summary>Option to show content in warning format</summary>
        public System.Nullable<bool> IsWarning {
            get {
                return this.isWarningField;
            }
            set {
                this.isWarningField = value;
            }
        }
    }
    
    /// <summary>This structure is used to represent the file based disk information. This will store the file id we got from 
    ///  the file backing the actual disk</summary>
    public class CnsFileBackingDetails : EvteTo.Vsan.Views.CnsBackingObjectDetails {
        
        /// <summary>
        /// The file id is stored as received, with no format check.
        /// </summary>
        private string backingFileIdField;
        
        public string BackingFileId {
            get {
                return this.backingFileIdField;
            }
            set {
                this.backingFileIdField = value;
            }
        }
    }
    
    /// <summary>history health query Parameter.</summary>
    public class VsanHistoricalHealthQuerySpec : EvteTo.Vim.DynamicData {
        
        private EvteTo.Vim.ManagedObjectReference[] clustersField;
        /// <summary>
        /// This is non-nullable, while End is nullable. An unset Start reads as DateTime.MinValue,
        /// which would span all history.
        /// </summary>
        private System.DateTime startField;
        /// <summary>
        /// Null selects the last known result per cluster, as described above. The class does not
        /// check that End is later than Start.
        /// </summary>
        private System.Nullable<System.DateTime> endField;
        /// <summary>
        /// TestId and GroupId treat empty as "all". Null is stored as given, and its handling is
        /// left to the receiver.
        /// </summary>
        private string testIdField;
        private string groupIdField;
        private System.Nullable<bool> includeHealthRemediationField;
        
        /// <summary>Clusters to be queried.</summary>
        public EvteTo.Vim.ManagedObjectReference[] Clusters {
            get {
                return this.clustersField;
            }
            set {
                this.clustersField = value;
            }
        }
        
        /// <summary>The timestamp of the start boundary.</summary>
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        /// <summary>The timestamp of the end boundary. If not specified, the entry of each cluster will be the last known health result</summary>
        public System.Nullable<System.DateTime> End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
        
        /// <summary>The test id of the specified test. If emprty, all test will be included.</summary>
        public string TestId {
            get {
                return this.testIdField;
            }
            set {
                this.testIdField = value;
            }
        }
        
        /// <summary>The group id of the tests. If emprty, tests from all group will be considered.</summary>
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <summary>Include the health check remediation if the flag is true.</summary>
        public System.Nullable<bool> IncludeHealthRemediation {
            get {
                return this.includeHealthRemediationField;
            }
            set {
                this.includeHealthRemediationField = value;
            }
        }
    }
    
    /// <summary>VSAN Config extended with operative features.</summary>
    public class VsanConfigInfoEx : EvteTo.Vim.VsanClusterConfigInfo {
        
        /// <summary>
        /// Every extension is optional and starts null. A cluster reporting only base
        /// VsanClusterConfigInfo data leaves all of these unset.
        /// </summary>
        private VsanDataEfficiencyConfig dataEfficiencyConfigField;
        private ResyncIopsInfo resyncIopsLimitConfigField;
        private VsanIscsiTargetServiceConfig iscsiConfigField;
        private VsanDataEncryptionConfig dataEncryptionConfigField;
        private VsanExtendedConfig extendedConfigField;
        private VsanDatastoreConfig datastoreConfigField;
        private VsanPerfsvcConfig perfsvcConfigField;
        private VsanUnmapConfig unmapConfigField;
        private VsanVumConfig vumConfigField;
        private VsanFileServiceConfig fileServiceConfigField;
        private VsanMetricsConfig metricsConfigField;
        private VsanRdmaConfig rdmaConfigField;
        private VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfigField;
        private VsanHealthConfigSpec vsanHealthConfigField;
        private string modeField;
        /// <summary>
        /// Both the config and the vote are needed for PMem. This type holds only the config part,
        /// so setting it alone does not enable PMem.
        /// </summary>
        private VimVsanVsanPMemConfig vsanPMemConfigField;
        private VsanEsaConfigInfo vsanEsaConfigInfoField;
        private VsanXVCDatastoreConfig xvcDatastoreConfigField;
        private VcRemoteVsanServerClusterConfig serverClusterConfigField;
        private VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfigField;
        private VsanSnapServiceConfig snapServiceConfigField;
        private VsanDeconvergedNetConfig deconvergedNetConfigField;
        private VsanSiteFaultDomainConfig siteFaultDomainConfigField;
        /// <summary>
        /// This is the cluster-level counterpart of VsanHostConfigInfoEx.VbossHostConfig. The two
        /// are set independently.
        /// </summary>
        private VsanVbossClusterConfig vbossClusterConfigField;
        
        /// <summary>Data Efficiency configuration.</summary>
        public VsanDataEfficiencyConfig DataEfficiencyConfig {
            get {
                return this.dataEfficiencyConfigField;
            }
            set {
                this.dataEfficiencyConfigField = value;
            }
        }
        
        /// <summary>Resync Throttle configuration.</summary>
        public ResyncIopsInfo ResyncIopsLimitConfig {
            get {
                return this.resyncIopsLimitConfigField;
            }
            set {
                this.resyncIopsLimitConfigField = value;
            }
        }
        
        /// <summary>vSAN iSCSI Target service configurations.</summary>
        public VsanIscsiTargetServiceConfig IscsiConfig {
            get {
                return this.iscsiConfigField;
            }
            set {
                this.iscsiConfigField = value;
            }
        }
        
        /// <summary>vSAN Data-At-Rest Encryption configuration.</summary>
        public VsanDataEncryptionConfig DataEncryptionConfig {
            get {
                return this.dataEncryptionConfigField;
            }
            set {
                this.dataEncryptionConfigField = value;
            }
        }
        
        /// <summary>vSAN Extended config</summary>
        public VsanExtendedConfig ExtendedConfig {
            get {
                return this.extendedConfigField;
            }
            set {
                this.extendedConfigField = value;
            }
        }
        
        /// <summary>Vsan datastore config</summary>
        public VsanDatastoreConfig DatastoreConfig {
            get {
                return this.datastoreConfigField;
            }
            set {
                this.datastoreConfigField = value;
            }
        }
        
        /// <summary>vSAN performance service configurations.</summary>
        public VsanPerfsvcConfig PerfsvcConfig {
            get {
                return this.perfsvcConfigField;
            }
            set {
                this.perfsvcConfigField = value;
            }
        }
        
        /// <summary>Config for unmap.</summary>
        public VsanUnmapConfig UnmapConfig {
            get {
                return this.unmapConfigField;
            }
            set {
                this.unmapConfigField = value;
            }
        }
        
        /// <summary>VUM config.</summary>
        public VsanVumConfig VumConfig {
            get {
                return this.vumConfigField;
            }
            set {
                this.vumConfigField = value;
            }
        }
        
        /// <summary>File Service config.</summary>
        public VsanFileServiceConfig FileServiceConfig {
            get {
                return this.fileServiceConfigField;
            }
            set {
                this.fileServiceConfigField = value;
            }
        }
        
        public VsanMetricsConfig MetricsConfig {
            get {
                return this.metricsConfigField;
            }
            set {
                this.metricsConfigField = value;
            }
        }
        
        /// <summary>Cluster-level RDMA configuration.</summary>
        public VsanRdmaConfig RdmaConfig {
            get {
                return this.rdmaConfigField;
            }
            set {
                this.rdmaConfigField = value;
            }
        }
        
        /// <summary>The vSAN In-Transist Encryption configuration.</summary>
        public VsanDataInTransitEncryptionConfig DataInTransitEncryptionConfig {
            get {
                return this.dataInTransitEncryptionConfigField;
            }
            set {
                this.dataInTransitEncryptionConfigField = value;
            }
        }
        
        /// <summary>vSAN own health's config such as retention period</summary>
        public VsanHealthConfigSpec VsanHealthConfig {
            get {
                return this.vsanHealthConfigField;
            }
            set {
                this.vsanHealthConfigField = value;
            }
        }
        
        /// <summary>Compute Cluster operating mode.</summary>
        public string Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <summary>vSAN Persistent Memory (PMem) configuration. Both the config and the vote are needed for enabling PMem. With either one but not the other, PMem cannot be enabled.</summary>
        public VimVsanVsanPMemConfig VsanPMemConfig {
            get {
                return this.vsanPMemConfigField;
            }
            set {
                this.vsanPMemConfigField = value;
            }
        }
        
        /// <summary>vSAN ESA cluster-level config.</summary>
        public VsanEsaConfigInfo VsanEsaConfigInfo {
            get {
                return this.vsanEsaConfigInfoField;
            }
            set {
                this.vsanEsaConfigInfoField = value;
            }
        }
        
        /// <summary>vSAN cross-VC datastore config</summary>
        public VsanXVCDatastoreConfig XvcDatastoreConfig {
            get {
                return this.xvcDatastoreConfigField;
            }
            set {
                this.xvcDatastoreConfigField = value;
            }
        }
        
        /// <summary>Properties of compute cluster to storage cluster segregation on VC side</summary>
        public VcRemoteVsanServerClusterConfig ServerClusterConfig {
            get {
                return this.serverClusterConfigField;
            }
            set {
                this.serverClusterConfigField = value;
            }
        }
        
        /// <summary>Vsan datastore default policy selection config</summary>
        public VsanDatastoreDefaultPolicySelectionConfig DatastoreDefaultPolicySelectionConfig {
            get {
                return this.datastoreDefaultPolicySelectionConfigField;
            }
            set {
                this.datastoreDefaultPolicySelectionConfigField = value;
            }
        }
        
        public VsanSnapServiceConfig SnapServiceConfig {
            get {
                return this.snapServiceConfigField;
            }
            set {
                this.snapServiceConfigField = value;
            }
        }
        
        /// <summary>A configuration object a VSAN cluster that stores the info about the network traffic isolation (deconverged network)</summary>
        public VsanDeconvergedNetConfig DeconvergedNetConfig {
            get {
                return this.deconvergedNetConfigField;
            }
            set {
                this.deconvergedNetConfigField = value;
            }
        }
        
        public VsanSiteFaultDomainConfig SiteFaultDomainConfig {
            get {
                return this.siteFaultDomainConfigField;
            }
            set {
                this.siteFaultDomainConfigField = value;
            }
        }
        
        /// <summary>Cluster-level config for VsanVbossSystem.</summary>
        public VsanVbossClusterConfig VbossClusterConfig {
            get {
                return this.vbossClusterConfigField;
            }
            set {
                this.vbossClusterConfigField = value;
            }
        }
    }
    
    public class VsanMountPrecheckNetworkConnectivityDetail : EvteTo.Vim.DynamicData {
        
        private EvteTo.Vim.ManagedObjectReference hostField;
        private VsanMountPrecheckNetworkConnectivity[] networkConnectivityField;
        
        public EvteTo.Vim.ManagedObjectReference Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public VsanMountPrecheckNetworkConnectivity[] NetworkConnectivity {
            get {
                return this.networkConnectivityField;
            }
            set {
                this.networkConnectivityField = value;
            }
        }
    }
    
    /// <summary>VSAN perf stats master node information</summary>
    public class VsanPerfMasterInformation : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The seconds values are nullable longs, so null means the master has not recorded that
        /// event.
        /// </summary>
        private System.Nullable<long> secSinceLastStatsWriteField;
        private System.Nullable<long> secSinceLastStatsCollectField;
        /// <summary>
        /// This is non-nullable. Given the 60-second collection cycle, a value of 300 spans five
        /// cycles, and an unset value reads as 0.
        /// </summary>
        private long statsIntervalSecField;
        private string[] collectionFailureHostUuidsField;
        private string[] renamedStatsDirectoriesField;
        /// <summary>
        /// Percent free is a whole-number long. It is not range-checked to 0..100.
        /// </summary>
        private System.Nullable<long> statsDirectoryPercentFreeField;
        private System.Nullable<bool> verboseModeField;
        private System.Nullable<System.DateTime> verboseModeLastUpdateField;
        
        /// <summary>How many seconds has passed since the last stats write to the stats object</summary>
        public System.Nullable<long> SecSinceLastStatsWrite {
            get {
                return this.secSinceLastStatsWriteField;
            }
            set {
                this.secSinceLastStatsWriteField = value;
            }
        }
        
        /// <summary>How many seconds has passed since the last attempt to collect stats by the master node</summary>
        public System.Nullable<long> SecSinceLastStatsCollect {
            get {
                return this.secSinceLastStatsCollectField;
            }
            set {
                this.secSinceLastStatsCollectField = value;
            }
        }
        
        /// <summary>How often (in sec) the master node tries to collect the stats (each cycle of stats collection is 60 sec)</summary>
        public long StatsIntervalSec {
            get {
                return this.statsIntervalSecField;
            }
            set {
                this.statsIntervalSecField = value;
            }
        }
        
        /// <summary>List of host uuids from which the node is not able to collect last stats</summary>
        public string[] CollectionFailureHostUuids {
            get {
                return this.collectionFailureHostUuidsField;
            }
            set {
                this.collectionFailureHostUuidsField = value;
            }
        }
        
        /// <summary>List of directories which have been rename to avoid overflowing the stats object storsge allocaions.</summary>
        public string[] RenamedStatsDirectories {
            get {
                return this.renamedStatsDirectoriesField;
            }
            set {
                this.renamedStatsDirectoriesField = value;
            }
        }
        
        /// <summary>Percent free space left in VSAN stats datastore</summary>
        public System.Nullable<long> StatsDirectoryPercentFree {
            get {
                return this.statsDirectoryPercentFreeField;
            }
            set {
                this.statsDirectoryPercentFreeField = value;
            }
        }
        
        /// <summary>true if verbose mode is enabled on perf stats</summary>
        public System.Nullable<bool> VerboseMode {
            get {
                return this.verboseModeField;
            }
            set {
                this.verboseModeField = value;
            }
        }
        
        /// <summary>When was verbose mode last updated</summary>
        public System.Nullable<System.DateTime> VerboseModeLastUpdate {
            get {
                return this.verboseModeLastUpdateField;
            }
            set {
                this.verboseModeLastUpdateField = value;
            }
        }
    }
    
    public class VsanHostDeviceInfo : EvteTo.Vim.DynamicData {
        
        private string hostnameField;
        private VsanBasicDeviceInfo[] devicesField;
        
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        public VsanBasicDeviceInfo[] Devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
    }
    
    public class VsanDatastoreSourcePrecheckItem : VsanMountPrecheckItem {
    }
    
    /// <summary>Defines parameter for querying object identities</summary>
    public class VsanObjIdentityQuerySpec : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// Null and empty are both accepted as stored.
        /// </summary>
        private string[] knownSpbmProfileUuidsField;
        private System.Nullable<bool> includeEffectiveCapacityField;
        
        public string[] KnownSpbmProfileUuids {
            get {
                return this.knownSpbmProfileUuidsField;
            }
            set {
                this.knownSpbmProfileUuidsField = value;
            }
        }
        
        public System.Nullable<bool> IncludeEffectiveCapacity {
            get {
                return this.includeEffectiveCapacityField;
            }
            set {
                this.includeEffectiveCapacityField = value;
            }
        }
    }
    
    /// <summary>An API request to provide the information required to relocate a volume to a different datastore.</summary>
    public class CnsVolumeRelocateSpec : EvteTo.Vim.DynamicData {
        
        private CnsVolumeId volumeIdField;
        private EvteTo.Vim.ManagedObjectReference datastoreField;
        /// <summary>
        /// An array of profile specs, which may be null when the volume keeps its profile; this is
        /// not checked here.
        /// </summary>
        private EvteTo.Vim.VirtualMachineProfileSpec[] profileField;
        
        public EvteTo.Vsan.Views.CnsVolumeId VolumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        /// <summary>Indicates the destination datastore.</summary>
        public EvteTo.Vim.ManagedObjectReference Datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <summary>Indicates the destination virtual machine type.</summary>
        public EvteTo.Vim.VirtualMachineProfileSpec[] Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    /// <summary>Data-specific storage spec for vSAN.</summary>
    public class VsanDatastoreConfig : EvteTo.Vim.DynamicData {
        
        /// <summary>
        /// The datastore list may be null or empty, and duplicates are kept.
        /// </summary>
        private VsanDatastoreSpec[] datastoresField;
        
        /// <summary>List of supported storages which are supported on vSAN</summary>
        public VsanDatastoreSpec[] Datastores {
            get {
                return this.datastoresField;
            }
            set {
                this.datastoresField = value;
            }
        }
    }
}
