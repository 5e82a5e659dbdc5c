/*
 * Declares the value sets that the vSAN view types use, such as states, capability flags, health
 * categories, file-service options and performance units. Every member has an explicit integer, so
 * a member's number does not depend on where it is declared. Casting an int into one of these
 * enums succeeds even when no member has that number. Most enums end with a catch-all member whose
 * name contains unknown in some casing, but several put it elsewhere or have none. The enums with
 * a 90 or 91 suffix restart at zero, so their numbers overlap those of the base enums beside them.
 */
namespace EvteTo.Vsan.Views {
   /// <summary>
   /// Values run from 0 to 4 with no gaps. default(VsanAnalyticsEventSnapshotType) is
   /// OBJECT_SNAPSHOT, so an unset field reads as an object snapshot, not as SNAPSHOT_TYPE_UNKNOWN.
   /// </summary>
   public enum VsanAnalyticsEventSnapshotType {
      OBJECT_SNAPSHOT = 0,
      HOST_SNAPSHOT = 1,
      DISK_SNAPSHOT = 2,
      POLICY_SNAPSHOT = 3,
      SNAPSHOT_TYPE_UNKNOWN = 4,
   }

   /// <summary>
   /// Values run from 0 to 33 with the catch-all last. START and END members usually sit on
   /// adjacent numbers (REPAIR_START 7, REPAIR_END 8), but host decommissioning has three members
   /// from 17 to 19, so pairing by value plus one does not hold for every step.
   /// </summary>
   public enum VsanAnalyticsEventType {
      STORAGE_OBJECT_UNAVAILABLE = 0,
      STORAGE_OBJECT_AVAILABLE = 1,
      STORAGE_OBJECT_REPL_CHANGE = 2,
      STORAGE_OBJECT_LOST = 3,
      STORAGE_OBJECT_CREATED = 4,
      STORAGE_OBJECT_DELETED = 5,
      STORAGE_DOM_OBJECT_CHANGE = 6,
      REPAIR_START = 7,
      REPAIR_END = 8,
      REBUILD_START = 9,
      REBUILD_END = 10,
      RESYNC_IN_PROGRESS = 11,
      RESYNC_END = 12,
      PATCH_START = 13,
      PATCH_END = 14,
      DG_DECOM_START = 15,
      DG_DECOM_END = 16,
      HOST_DECOM_START = 17,
      HOST_DECOM_FAIL = 18,
      HOST_DECOM_END = 19,
      CLUSTER_CREATED = 20,
      CLUSTER_DELETED = 21,
      SDDC_CREATED = 22,
      SDDC_DELETED = 23,
      HOST_CREATED = 24,
      HOST_DELETED = 25,
      CLUSTER_MEMBERSHIP_CHANGED = 26,
      DEVICE_FAILURE = 27,
      DEVICE_NORMAL = 28,
      DEVICE_OFFLINE = 29,
      DEVICE_ERROR = 30,
      HOST_FAILURE = 31,
      HOST_NORMAL = 32,
      EVENT_TYPE_UNKNOWN = 33,
   }

   /// <summary>
   /// Member names are camel case. Enum.Parse is case-sensitive by default, so the text
   /// LatestRelease does not match latestRelease unless ignoreCase is passed.
   /// </summary>
   public enum VsanBaselinePreferenceType {
      latestRelease = 0,
      latestPatch = 1,
      noRecommendation = 2,
      VsanBaselinePreferenceType_Unknown = 3,
   }

   /// <summary>
   /// Unlike most enums here, the catch-all unknown is 0, so default(VsanCapabilityStatus) and
   /// every element of a new array of it read as unknown.
   /// </summary>
   public enum VsanCapabilityStatus {
      unknown = 0,
      oldversion = 1,
      disconnected = 2,
      calculated = 3,
   }

   /// <summary>
   /// Members are numbered 0 to 144 in declaration order with no gaps or duplicates. ToString
   /// returns these names exactly as written, including mixed-case ones such as fullStackFw and
   /// vsanEsaConfigure.
   /// </summary>
   public enum VsanCapabilityType {
      capability = 0,
      allflash = 1,
      stretchedcluster = 2,
      dataefficiency = 3,
      clusterconfig = 4,
      upgrade = 5,
      objectidentities = 6,
      iscsitargets = 7,
      witnessmanagement = 8,
      perfsvcverbosemode = 9,
      encryption = 10,
      decomwhatif = 11,
      throttleresync = 12,
      unicastmode = 13,
      device4ksupport = 14,
      nestedfd = 15,
      complianceprecheck = 16,
      vumintegration = 17,
      firmwareupdate = 18,
      fullStackFw = 19,
      configassist = 20,
      umap = 21,
      localdataprotection = 22,
      archivaldataprotection = 23,
      pr1741414fixed = 24,
      cloudhealth = 25,
      perfanalysis = 26,
      fcd = 27,
      healthcheck2018q2 = 28,
      enhancedresyncapi = 29,
      genericnestedfd = 30,
      hostaffinity = 31,
      perfsvcautoconfig = 32,
      unicasttest = 33,
      vsanrdma = 34,
      vumbaselinerecommendation = 35,
      supportinsight = 36,
      netperftest = 37,
      masspropertycollector = 38,
      whatifcapacity = 39,
      historicalcapacity = 40,
      policyassociation = 41,
      policyhostapi = 42,
      diagnosticmode = 43,
      purgeinaccessiblevmswapobjects = 44,
      recreatediskgroup = 45,
      repairtimerinresyncstats = 46,
      clusteradvancedoptions = 47,
      updatevumreleasecatalogoffline = 48,
      performanceforsupport = 49,
      gethcllastupdateonvc = 50,
      automaticrebalance = 51,
      verbosemodeconfiguration = 52,
      resyncetaimprovement = 53,
      fileservices = 54,
      fileservicekerberos = 55,
      fileservicesmb = 56,
      fileservicenfsv3 = 57,
      fileservicesc = 58,
      fileservicesnapshot = 59,
      fileserviceowe = 60,
      fileservice80 = 61,
      fileservicescale = 62,
      resourceprecheck = 63,
      upgraderesourceprecheck = 64,
      vitonlineresize = 65,
      vitstretchedcluster = 66,
      largecapacitydrive = 67,
      nondatamovementdfc = 68,
      cnsvolumes = 69,
      filevolumes = 70,
      diagnosticsfeedback = 71,
      hostreservedcapacity = 72,
      vmlevelcapacity = 73,
      improvedcapacityscreen = 74,
      slackspacecapacity = 75,
      sharedwitness = 76,
      /// <summary>
      /// The catch-all sits at 77, and real members follow it from 78 to 144. A test such as value
      /// &gt;= VsanCapabilityType_Unknown therefore catches supportApiVersion and the members after
      /// it, so only equality with 77 identifies this member.
      /// </summary>
      VsanCapabilityType_Unknown = 77,
      supportApiVersion = 78,
      vsanmetadatanode = 79,
      pmanintegration = 80,
      wcpappplatform = 81,
      diskresourceprecheck = 82,
      metricsconfig = 83,
      ioinsight = 84,
      apidevversionenabled = 85,
      nativelargeclustersupport = 86,
      historicalhealth = 87,
      dataintransitencryption = 88,
      perfsvctwoyaxisgraph = 89,
      compressiononly = 90,
      remotedatastore = 91,
      vsanmanagedvmfs = 92,
      capacityreservation = 93,
      securewipe = 94,
      validateconfigspec = 95,
      vsananalyticsevents = 96,
      vsandefaultgatewaysupported = 97,
      pspairgap = 98,
      vsanmanagedpmem = 99,
      capacityevaluationonvc = 100,
      readlocalitytodrs = 101,
      vsanencrkmx = 102,
      vsan2encr = 103,
      dit4sw = 104,
      vsanclient = 105,
      capacityoversubscription = 106,
      vsandiagnostics = 107,
      capacitycustomizablethresholds = 108,
      hcimeshpolicy = 109,
      topcontributors = 110,
      vsandirectdiskdecom = 111,
      diskmgmtredesign = 112,
      datapersistresourcecheck = 113,
      clusterpoweraction = 114,
      clusterpowerselfcontain = 115,
      duplicatepciidfix = 116,
      healthcorrelation = 117,
      volumerelocation = 118,
      iodiagnostics = 119,
      vsanrebuildtrim = 120,
      elasticpolicy = 121,
      vsanEsaConfigure = 122,
      hdcsintegration = 123,
      vsanesasingletier = 124,
      vsanperfhighresolution = 125,
      cnsreconfigpolicy = 126,
      vsanhostdomlatencysort = 127,
      sha256thumbprint = 128,
      minrebalancethreshold = 129,
      vsan2hcimesh = 130,
      dfcobjectsmanagement = 131,
      healthremediation = 132,
      hcimeshstretchedcluster = 133,
      vsanxvchcimesh = 134,
      vsan2deeprekey = 135,
      vsandsdefaultpolicy = 136,
      vsanperfsvc80u2 = 137,
      vsankeyexpiration = 138,
      vsanxvchcimeshv2 = 139,
      dhci = 140,
      snapservice = 141,
      vsan2disableencryption = 142,
      iodiagmultiplevms = 143,
      vsanxvchcimeshv3 = 144,
   }

   /// <summary>
   /// This enum is separate and restarts at 0. For example,
   /// (VsanCapabilityType)VsanCapabilityType90.vsanreplication yields capability, which is
   /// unrelated. The two sets share no numbering.
   /// </summary>
   public enum VsanCapabilityType90 {
      vsanreplication = 0,
      vsandedicatedvmknic = 1,
      globaldedup = 2,
      vsanstretchedclient = 3,
      vsaniscsivip = 4,
      vsansitemaintenance = 5,
   }

   /// <summary>
   /// Values run from 0 to 15. A raw 2 means vsanxvchcimeshscv2 here, globaldedup in
   /// VsanCapabilityType90 and stretchedcluster in VsanCapabilityType, so the meaning comes from
   /// the enum type, not the number.
   /// </summary>
   public enum VsanCapabilityType91 {
      vsanhcimeshdit = 0,
      vsanhcimeshmixmode = 1,
      vsanxvchcimeshscv2 = 2,
      dataserviceprecheck = 3,
      vsansitemmandtakeover = 4,
      vsanscclientv2 = 5,
      vsan2globaldedupv2 = 6,
      perfsvcdhciv2 = 7,
      automanagedraid = 8,
      vsanvmdiskplacementxvc = 9,
      vsaneffectivecapacity = 10,
      immutablesnapshot = 11,
      vsan2globaldedupencryption = 12,
      vsan2compressionconfig = 13,
      fileservicefds = 14,
      vsancyberrecovery = 15,
   }

   /// <summary>
   /// State_Unknown is 0, so an unassigned field defaults to it. The four named states follow at 1
   /// to 4.
   /// </summary>
   public enum VsanCapacityReservationState {
      State_Unknown = 0,
      Enforced = 1,
      Reported = 2,
      Disabled = 3,
      Unsupported = 4,
   }

   /// <summary>
   /// None of these enums is marked [Flags], and values are sequential, so OR-ing two members
   /// produces another member rather than a combination. For example, DiskBalance (4) |
   /// StopDiskBalance (5) is 5, which is StopDiskBalance alone.
   /// </summary>
   public enum VsanClusterHealthActionIdEnum {
      RepairClusterObjectsAction = 0,
      UploadHclDb = 1,
      UpdateHclDbFromInternet = 2,
      EnableHealthService = 3,
      DiskBalance = 4,
      StopDiskBalance = 5,
      RemediateDedup = 6,
      UpgradeVsanDiskFormat = 7,
      CreateDVS = 8,
      ConfigureHA = 9,
      ConfigureDRS = 10,
      ConfigureVSAN = 11,
      ClaimVSANDisks = 12,
      ClusterUpgrade = 13,
      CreateVMKnic = 14,
      CreateVMKnicWithVMotion = 15,
      RunBurnInTest = 16,
      EnableIscsiTargetService = 17,
      EnablePerformanceServiceAction = 18,
      RemediateClusterConfig = 19,
      EnableCeip = 20,
      LoginVumIsoDepot = 21,
      PurgeInaccessSwapObjs = 22,
      UploadReleaseCatalog = 23,
      ConfigureAutomaticRebalance = 24,
      RemediateFileService = 25,
      RelayoutVsanObjects = 26,
      RemediateFileServiceImbalance = 27,
      SelectNvme = 28,
      CreateFileServiceDomain = 29,
      RemediateIscsiLunsRuntimeStatus = 30,
      ShallowRekey = 31,
      VsanClusterHealthActionIdEnum_Unknown = 32,
   }

   /// <summary>
   /// Seven categories run from 0 to 6, with the catch-all at 7.
   /// default(VsanClusterHealthCategoryEnum) is DataAvailability.
   /// </summary>
   public enum VsanClusterHealthCategoryEnum {
      DataAvailability = 0,
      InfraAvailability = 1,
      DataPerformance = 2,
      InfraPerformance = 3,
      CapacityUtilization = 4,
      SoftResourceUtilization = 5,
      Compliance = 6,
      VsanClusterHealthCategoryEnum_Unknown = 7,
   }

   /// <summary>
   /// There are two unknown-like members: lower-case unknown at 2 among the ordinary statuses, and
   /// ComplianceStatus_Unknown at 5 at the end. They are different values, so a test for one misses
   /// the other.
   /// </summary>
   public enum VsanComplianceStatus {
      compliant = 0,
      nonCompliant = 1,
      unknown = 2,
      notApplicable = 3,
      outOfDate = 4,
      ComplianceStatus_Unknown = 5,
   }

   /// <summary>
   /// UNKNOWN is 6 and declared last. The default is ACTIVE, so an uninitialised component state
   /// reads as ACTIVE rather than UNKNOWN.
   /// </summary>
   public enum VsanComponentStates {
      ACTIVE = 0,
      ACTIVE_STALE = 1,
      ABSENT = 2,
      ABSENT_RESYNC = 3,
      DEGRADED = 4,
      RECONFIG = 5,
      UNKNOWN = 6,
   }

   /// <summary>
   /// The three conjoiners run from 0 to 2, and the default is AND.
   /// </summary>
   public enum VsanCompositeConstraintConjoinerEnum {
      AND = 0,
      OR = 1,
      EXCEPT = 2,
      VsanCompositeConstraintConjoinerEnum_Unknown = 3,
   }

   /// <summary>
   /// Both VsanConfigType and VsanDatastoreType declare a member named vsan at 0. Each name is
   /// scoped to its own enum, so code qualifies it, as in VsanConfigType.vsan.
   /// </summary>
   public enum VsanConfigType {
      vsan = 0,
      vsanEsa = 1,
      VsanConfigType_Unknown = 2,
   }

   public enum VsanControllerType {
      NVMe = 0,
      SCSI = 1,
      VsanControllerType_Unknown = 2,
   }

   public enum VsanDatastoreType {
      vsan = 0,
      vsandirect = 1,
      pmem = 2,
      VsanDatastoreType_Unknown = 3,
   }

   /// <summary>
   /// Reactive states occupy 4 and 5 and proactive states occupy 6 to 9. A range test of value
   /// &gt;= 6 &amp;&amp; value &lt;= 9 therefore selects exactly the proactive members as declared.
   /// </summary>
   public enum VsanDiskBalanceState {
      rebalanceoff = 0,
      rebalanceentitydecom = 1,
      rebalancediskunhealthy = 2,
      imbalancewithintolerance = 3,
      reactiverebalanceinprogress = 4,
      reactiverebalancefailed = 5,
      proactiveneededbutdisabled = 6,
      proactiverebalanceinprogress = 7,
      proactiverebalancefailed = 8,
      proactivenotmustdo = 9,
      VsanDiskBalanceState_Unknown = 10,
   }

   public enum VsanDiskCompatibilityType {
      diskGroup = 0,
      singleTier = 1,
      cyberRecoveryTier = 2,
      VsanDiskCompatibilityType_Unknown = 3,
   }

   /// <summary>
   /// The last member is VsanDiskEvacReason_Unknow at 6, and a name lookup has to use that exact
   /// spelling.
   /// </summary>
   public enum VsanDiskEvacReason {
      User = 0,
      Ure = 1,
      SmartDiskFailures = 2,
      Latency = 3,
      Congestion = 4,
      TransientDeviceError = 5,
      VsanDiskEvacReason_Unknow = 6,
   }

   public enum VsanDiskTrimOption {
      metaDataOnly = 0,
      fullDisk = 1,
      VsanDiskTrimOption_Unknown = 2,
   }

   /// <summary>
   /// diskGroup is 0 both here and in VsanDiskCompatibilityType. The two are distinct types, so
   /// converting between them takes an explicit cast, which maps by number.
   /// </summary>
   public enum VsanDiskType {
      diskGroup = 0,
      storagePool = 1,
      directDisk = 2,
      VsanDiskType_Unknown = 3,
   }

   /// <summary>
   /// There is only one real member at 0, which is also the default, so an unset value cannot be
   /// told apart from an explicit supportLargerThan16TB.
   /// </summary>
   public enum VsanDiskgroupCapability {
      supportLargerThan16TB = 0,
      VsanDiskgroupCapability_Unknown = 1,
   }

   /// <summary>
   /// Issues run from 0 to 27 with no gaps, and the catch-all is at 28.
   /// </summary>
   public enum VsanEncryptionIssue {
      enabledwhenclusterdisabled = 0,
      disabledwhenclusterenabled = 1,
      keyencryptionkeyinconsistent = 2,
      dataencryptionkeyinconsistent = 3,
      kmsinfoinconsistent = 4,
      servercertificatesinconsistent = 5,
      clientcertificateinconsistent = 6,
      clientkeyinconsistent = 7,
      hostkeyinconsistent = 8,
      erasedisksbeforeuseinconsistent = 9,
      cmknotinenabledstate = 10,
      cmkcannotretrieve = 11,
      hostkeynotavailable = 12,
      keknotavailable = 13,
      hostencryptiondekidinconsistent = 14,
      objectencryptioninconsistent = 15,
      keyencryptionkeyverifierinconsistent = 16,
      dataencryptionkeyverifierinconsistent = 17,
      olddataencryptionkeyinconsistent = 18,
      hosthaswrongdekid = 19,
      hosthaswrongolddekid = 20,
      hosthaspendingdeeprekey = 21,
      diskhaswrongdekid = 22,
      diskhaswrongpendingdekid = 23,
      diskhaspendingdeeprekey = 24,
      dataencryptionkeyverifierofdiskmetainconsistent = 25,
      changingstateinconsistent = 26,
      changingstatenotfinished = 27,
      VsanEncryptionIssue_Unknown = 28,
   }

   public enum VsanEncryptionOperation {
      enablement = 0,
      shallowRekey = 1,
      deepRekey = 2,
      disablement = 3,
      EncryptionOperation_Unknown = 4,
   }

   public enum VsanEncryptionTransitionState {
      settled = 0,
      preparing = 1,
      prepared = 2,
      EncryptionTransitionState_Unknown = 3,
   }

   public enum VsanFileProtocol {
      NFSv3 = 0,
      NFSv4 = 1,
      SMB = 2,
      FileShareProtocol_Unknown = 3,
   }

   /// <summary>
   /// The single real operation is at 0, so default(VsanFileServiceConfigOpType) is
   /// CleanAffinityLocation.
   /// </summary>
   public enum VsanFileServiceConfigOpType {
      CleanAffinityLocation = 0,
      FileServiceConfigOpType_Unknown = 1,
   }

   public enum VsanFileServicePreflightCheckScope {
      basic = 0,
      advanced = 1,
      FileServicePreflightCheckScope_Unknown = 2,
   }

   public enum VsanFileServiceVMStatus {
      running = 0,
      upgrading = 1,
      FileServiceVMStatus_Unknown = 2,
   }

   /// <summary>
   /// NO_ACCESS is 2, not 0, and the default is READ_ONLY.
   /// </summary>
   public enum VsanFileShareAccessType {
      READ_ONLY = 0,
      READ_WRITE = 1,
      NO_ACCESS = 2,
      FileShareAccessType_Unknown = 3,
   }

   public enum VsanFileShareManagingEntity {
      cns = 0,
      user = 1,
      FileShareManagingEntity_Unknown = 2,
   }

   public enum VsanFileShareNfsSecType {
      SYS = 0,
      KRB5 = 1,
      KRB5I = 2,
      KRB5P = 3,
      FileShareNfsSecType_Unknown = 4,
   }

   public enum VsanFileShareSmbEncryptionType {
      disabled = 0,
      mandatory = 1,
      FileShareSmbEncryptionType_Unknown = 2,
   }

   /// <summary>
   /// Fourteen issues run from 0 to 13, with the catch-all at 14.
   /// </summary>
   public enum VsanHciMeshDitEncryptionIssue {
      hostHasNoHciMeshDitEncConfigForTheServerCluster = 0,
      hostHasNoHciMeshDitEncConfigForTheClientCluster = 1,
      clusterServerHciMeshDitEncIsEnabledButTheHostIsNot = 2,
      clusterClientHciMeshDitEncIsEnabledButTheHostIsNot = 3,
      hostServerHciMeshDitEncIsEnabledButTheClusterIsNot = 4,
      hostClientHciMeshDitEncIsEnabledButTheClusterIsNot = 5,
      hostServerHciMeshDitEncIsNotInSettledState = 6,
      hostHasDifferentServerHciMeshDitEncRekeyInterval = 7,
      hostClientHciMeshDitEncStateIsNotSettled = 8,
      clientHostIncapable = 9,
      serverHostIncapable = 10,
      clientHciMeshDitEncIsEnabledButTheServerIsNot = 11,
      serverHciMeshDitEncIsEnabledButTheClientIsNot = 12,
      serverHciMeshDitEncIsNotSettled = 13,
      VsanHciMeshDitEncryptionIssue_Unknown = 14,
   }

   /// <summary>
   /// Numbers follow the declared order: INFO 0, WARNING 1, ERROR 2, DEBUG 3, CRITICAL 4. A
   /// threshold such as level &gt;= WARNING therefore includes DEBUG, and sorting by value places
   /// DEBUG above ERROR.
   /// </summary>
   public enum VsanHealthLogLevelEnum {
      INFO = 0,
      WARNING = 1,
      ERROR = 2,
      DEBUG = 3,
      CRITICAL = 4,
      VsanHealthLogLevelEnum_Unknown = 5,
   }

   /// <summary>
   /// Members run from 0 to 22, with the catch-all at 23. Most names start lower case, but
   /// CreateExtendClusterView and VsanEsaPreChecks start upper case, so parsing by name must match
   /// case exactly.
   /// </summary>
   public enum VsanHealthPerspective {
      defaultView = 0,
      deployAssist = 1,
      CreateExtendClusterView = 2,
      beforeConfigureHost = 3,
      upgradePreCheck = 4,
      vsanUpgradePreCheck = 5,
      upgradeBeforeExitMM = 6,
      upgradeAfterExitMM = 7,
      vsanUpgradeBeforeExitMM = 8,
      vsanUpgradeAfterExitMM = 9,
      vmcUpgradePreChecks = 10,
      upgradePreCheckPman = 11,
      upgradeBeforeExitMMPman = 12,
      upgradeAfterExitMMPman = 13,
      inPlaceUpgradeServiceMode = 14,
      upgradePreCheckPmanForVMC = 15,
      upgradeBeforeExitMMPmanForVMC = 16,
      upgradeAfterExitMMPmanForVMC = 17,
      clusterPowerOffPrecheck = 18,
      VsanEsaPreChecks = 19,
      vcsaInstallerForVsanEsa = 20,
      upgradePreCheckForVCF = 21,
      snapshotCreationPrecheck = 22,
      VsanHealthPerspective_Unknown = 23,
   }

   /// <summary>
   /// The single member is 0, the same number as defaultView in VsanHealthPerspective. Only the
   /// separate type keeps the two apart.
   /// </summary>
   public enum VsanHealthPerspective90 {
      siteEnterMaintenance = 0,
   }

   /// <summary>
   /// unknown is 0 and green is 3, so the numeric order is unknown &lt; yellow &lt; red &lt; green.
   /// Sorting or comparing by value does not put red last, and default(VsanHealthStatusType) is
   /// unknown.
   /// </summary>
   public enum VsanHealthStatusType {
      unknown = 0,
      yellow = 1,
      red = 2,
      green = 3,
   }

   public enum VsanHealthThresholdTarget {
      diskspace_vsan_datastore = 0,
      diskspace_vsan_direct = 1,
      diskspace_vsan_pmem = 2,
      VsanHealthThresholdTarget_Unknown = 3,
   }

   public enum VsanHostQueryCheckLimitsOptionType {
      logicalCapacity = 0,
      logicalCapacityUsed = 1,
      diskTransientCapacityUsed = 2,
      dgTransientCapacityUsed = 3,
      dedupMetadata = 4,
      VsanHostQueryCheckLimitsOptionType_Unknown = 5,
   }

   /// <summary>
   /// Six stats run from 0 to 5. The catch-all is named StatsType_Unknown, without the enum's own
   /// prefix.
   /// </summary>
   public enum VsanHostStatsType {
      resyncIopsInfo = 0,
      configGeneration = 1,
      supportedClusterSize = 2,
      repairTimerInfo = 3,
      componentLimitPerCluster = 4,
      maxWitnessClusters = 5,
      StatsType_Unknown = 6,
   }

   /// <summary>
   /// There are two unknown members: WipeDiskEligible_Unknown at 0, which is also the default, and
   /// Unknown at 3. A check against only one of them misses the other.
   /// </summary>
   public enum VsanHostWipeDiskEligible {
      WipeDiskEligible_Unknown = 0,
      Yes = 1,
      No = 2,
      Unknown = 3,
   }

   /// <summary>
   /// WipeDiskState_Unknown is 0, so an unset state reads as neither Wiping nor Success nor
   /// Failure.
   /// </summary>
   public enum VsanHostWipeDiskState {
      WipeDiskState_Unknown = 0,
      Wiping = 1,
      Success = 2,
      Failure = 3,
   }

   /// <summary>
   /// Check types run from 0 to 14, with the catch-all at 15. stretchedcluster is 3 here but 2 in
   /// VsanCapabilityType, so the numbers are not shared.
   /// </summary>
   public enum VsanIODiagnosticsFailedCheckType {
      perfsvcdisabled = 0,
      vsandisabled = 1,
      runninginstance = 2,
      stretchedcluster = 3,
      nestedfaultdomain = 4,
      computeonlycluster = 5,
      networkpartition = 6,
      vmnotpoweredon = 7,
      vsanobjectinremotedatastore = 8,
      invalidtarget = 9,
      invalidobjuuid = 10,
      invalidduration = 11,
      runninginstanceontarget = 12,
      toomanytargets = 13,
      toomanyobjects = 14,
      VsanIODiagnosticsFailedCheckType_Unknown = 15,
   }

   public enum VsanIODiagnosticsInstanceEventType {
      objectOwnerTransfer = 0,
      primaryHostTransfer = 1,
      vsanmgmtdRestart = 2,
      objectComponentsLayoutChange = 3,
      objectProxyOwnerTransfer = 4,
      objectRemoval = 5,
      VsanIODiagnosticsInstanceEventType_Unknown = 6,
   }

   /// <summary>
   /// VsanIODiagnosticsInstanceCompleted is declared first at 0, so a default instance state reads
   /// as completed, not running.
   /// </summary>
   public enum VsanIODiagnosticsInstanceState {
      VsanIODiagnosticsInstanceCompleted = 0,
      VsanIODiagnosticsInstanceRunning = 1,
      VsanIODiagnosticsInstanceState_Unknown = 2,
   }

   public enum VsanIODiagnosticsTargetType {
      VirtualMachine = 0,
      VsanIODiagnosticsTargetType_Unknown = 1,
   }

   /// <summary>
   /// VsanIOLatencyType_Unknown sits at 3, between LsomLatency and ZdomLatency, and eight more
   /// members follow at 4 to 11. Treating 3 as the upper bound would drop ZdomLatency through
   /// CrossSiteNetworkLatency.
   /// </summary>
   public enum VsanIOLatencyType {
      DomOwnerLatency = 0,
      NetworkLatency = 1,
      LsomLatency = 2,
      VsanIOLatencyType_Unknown = 3,
      ZdomLatency = 4,
      PerfDomOwnerLatency = 5,
      CapacityDomOwnerLatency = 6,
      PerfNetworkLatency = 7,
      CapacityNetworkLatency = 8,
      PerfLsomLatency = 9,
      CapacityLsomLatency = 10,
      CrossSiteNetworkLatency = 11,
   }

   public enum VsanIOTripAnalyzerRecurrenceStatus {
      recurrenceEnabled = 0,
      recurrenceDisabled = 1,
      VsanIOTripAnalyzerRecurrenceStatus_Unknown = 2,
   }

   /// <summary>
   /// The catch-all name uses lower-case unknown. crashed is 2.
   /// </summary>
   public enum VsanIoInsightInstanceState {
      running = 0,
      completed = 1,
      crashed = 2,
      VsanIoInsightInstanceState_unknown = 3,
   }

   public enum VsanIoInsightState {
      running = 0,
      stopped = 1,
      notFound = 2,
      VsanIoInsightState_unknown = 3,
   }

   public enum VsanIscsiLUNRuntimeStatusType {
      Online = 0,
      Offline = 1,
      VsanIscsiLUNRuntimeStatusType_Unknown = 2,
   }

   /// <summary>
   /// This enum has the same names and numbers as VsanIscsiLUNRuntimeStatusType but is a separate
   /// type. A cast between them maps by number, so Online goes to Online.
   /// </summary>
   public enum VsanIscsiLUNStatus {
      Online = 0,
      Offline = 1,
      VsanIscsiLUNStatus_Unknown = 2,
   }

   /// <summary>
   /// NoAuth is 0 and therefore the default, and CHAP_Mutual is 2.
   /// </summary>
   public enum VsanIscsiTargetAuthType {
      NoAuth = 0,
      CHAP = 1,
      CHAP_Mutual = 2,
      VsanIscsiTargetAuthType_Unknown = 3,
   }

   public enum VsanIscsiTargetServiceProcessStatus {
      Running = 0,
      Stopped = 1,
      VsanIscsiTargetServiceProcessStatus_Unknown = 2,
   }

   /// <summary>
   /// Collection selectors run from 0 to 9, with the catch-all at 10. The default is ALL_HOSTS.
   /// </summary>
   public enum VsanMassCollectorObjectCollectionEnum {
      ALL_HOSTS = 0,
      ALL_VSAN_ENABLED_HOSTS = 1,
      ALL_CLUSTERS = 2,
      ALL_VSAN_ENABLED_CLUSTERS = 3,
      VCENTER = 4,
      SERVICE_INSTANCE = 5,
      ALL_VSAN_ENABLED_HOSTS_EXCEPT_WITNESS = 6,
      ALL_DATASTORES = 7,
      ALL_VSAN_DATASTORES = 8,
      ALL_VMFS_DATASTORES = 9,
      VsanMassCollectorObjectCollectionEnum_Unknown = 10,
   }

   /// <summary>
   /// Mode_None at 0 is the default, and it is distinct from Mode_Unknown at 3.
   /// </summary>
   public enum VsanMode {
      Mode_None = 0,
      Mode_Compute = 1,
      Mode_Storage = 2,
      Mode_Unknown = 3,
   }

   /// <summary>
   /// healthy is 7, in the middle of the list, so a numeric range does not separate healthy from
   /// other states. For example, inaccessible at 0 and remoteAccessible at 14 fall on either side
   /// of it.
   /// </summary>
   public enum VsanObjectHealthState {
      inaccessible = 0,
      reducedavailabilitywithnorebuild = 1,
      reducedavailabilitywithnorebuilddelaytimer = 2,
      reducedavailabilitywithactiverebuild = 3,
      datamove = 4,
      nonavailabilityrelatedreconfig = 5,
      nonavailabilityrelatedincompliance = 6,
      healthy = 7,
      reducedavailabilitywithpolicypending = 8,
      reducedavailabilitywithpolicypendingfailed = 9,
      reducedavailabilitywithpausedrebuild = 10,
      nonavailabilityrelatedincompliancewithpolicypending = 11,
      nonavailabilityrelatedincompliancewithpolicypendingfailed = 12,
      nonavailabilityrelatedincompliancewithpausedrebuild = 13,
      remoteAccessible = 14,
      VsanObjectHealthState_Unknown = 15,
   }

   public enum VsanObjectTypeEnum {
      vmswap = 0,
      vdisk = 1,
      /// <summary>
      /// The @ prefix lets the keyword namespace serve as a member name. The member's name is
      /// namespace without the @, and that is what ToString returns and Enum.Parse matches.
      /// </summary>
      @namespace = 2,
      vmem = 3,
      statsdb = 4,
      iscsiTarget = 5,
      iscsiLun = 6,
      other = 7,
      fileSystemOverhead = 8,
      dedupOverhead = 9,
      spaceUnderDedupConsideration = 10,
      checksumOverhead = 11,
      improvedVirtualDisk = 12,
      transientSpace = 13,
      slackSpaceCapRequiredForHost = 14,
      resynPauseThresholdForHost = 15,
      minSpaceRequiredForVsanOp = 16,
      hostRebuildCapacity = 17,
      physicalTransientSpace = 18,
      haMetadataObject = 19,
      fileServiceRoot = 20,
      attachedCnsVolBlock = 21,
      detachedCnsVolBlock = 22,
      attachedCnsVolFile = 23,
      detachedCnsVolFile = 24,
      cnsVolFile = 25,
      fileShare = 26,
      /// <summary>
      /// The @ is a verbatim-identifier prefix and is not part of the name, so ToString yields
      /// extension.
      /// </summary>
      @extension = 27,
      hbrDisk = 28,
      hbrCfg = 29,
      hbrPersist = 30,
      traceobject = 31,
      esaObjectOverhead = 32,
      pgNamespace = 33,
      clusterDBNamespace = 34,
      aggregatedSystemObjects = 35,
      nativeObjectStore = 36,
      VsanObjectTypeEnum_Unknown = 37,
   }

   /// <summary>
   /// The single member is 0, the same number as vmswap in VsanObjectTypeEnum, so only the type
   /// tells the two apart.
   /// </summary>
   public enum VsanObjectTypeEnum90 {
      dedupSharedUserData = 0,
   }

   /// <summary>
   /// STATE_GOOD is 0 and the default. The eight error states are 1 to 8, and STATE_UNKNOWN is 9.
   /// </summary>
   public enum VsanPeerHostConnectivityHealthState {
      STATE_GOOD = 0,
      STATE_SSL_ERROR = 1,
      STATE_CONNECTION_REFUSED_ERROR = 2,
      STATE_SOCKET_TIMEOUT = 3,
      STATE_HTTP_EXCEPTION = 4,
      STATE_MEMORY_ERROR = 5,
      STATE_SYSTEM_ERROR = 6,
      STATE_OS_ERROR = 7,
      STATE_GENERAL_EXCEPTION = 8,
      STATE_UNKNOWN = 9,
   }

   public enum VsanPerfDiagnosticQueryType {
      tput = 0,
      iops = 1,
      lat = 2,
      eval = 3,
      VsanPerfDiagnosticQueryType_Unknown = 4,
   }

   public enum VsanPerfStatsType {
      absolute = 0,
      delta = 1,
      rate = 2,
      VsanPerfStatsType_Unknown = 3,
   }

   /// <summary>
   /// Time units are spread across time_ms 1, time_s 6, time_us 7 and time_ns 8, so a member's
   /// number gives no ordering by scale.
   /// </summary>
   public enum VsanPerfStatsUnitType {
      number = 0,
      time_ms = 1,
      percentage = 2,
      size_bytes = 3,
      rate_bytes = 4,
      permille = 5,
      time_s = 6,
      time_us = 7,
      time_ns = 8,
      VsanPerfStatsUnitType_Unknown = 9,
   }

   /// <summary>
   /// none is 5. It is a real member, distinct from the catch-all at 6.
   /// </summary>
   public enum VsanPerfSummaryType {
      average = 0,
      maximum = 1,
      minimum = 2,
      latest = 3,
      summation = 4,
      none = 5,
      VsanPerfSummaryType_Unknown = 6,
   }

   public enum VsanPerfThresholdDirectionType {
      upper = 0,
      lower = 1,
      VsanPerfThresholdDirectionType_Unknown = 2,
   }

   public enum VsanPerfsvcRemediateAction {
      enable = 0,
      disable = 1,
      update_profile = 2,
      no_action = 3,
      PerfsvcRemediateAction_Unknown = 4,
   }

   /// <summary>
   /// The five operators run from 0 to 4 and there is no catch-all member. Any other number cast
   /// into this enum names nothing, and Enum.IsDefined returns false for it.
   /// </summary>
   public enum VsanPolicyRegulationCheckOpEnum {
      equal = 0,
      greater = 1,
      nogreater = 2,
      less = 3,
      noless = 4,
   }

   public enum VsanPropertyConstraintComparatorEnum {
      EQUALS = 0,
      GREATER = 1,
      SMALLER = 2,
      POP = 3,
      CONTAINS = 4,
      TEXTUALLY_MATCHES = 5,
      VsanPropertyConstraintComparatorEnum_Unknown = 6,
   }

   public enum VsanRelayoutObjectsErrorCode {
      outOfResources = 0,
      generic = 1,
      VsanRelayoutObjectsErrorCode_Unknown = 2,
   }

   /// <summary>
   /// standalone is the only named link type, and the catch-all name uses lower-case unknown.
   /// </summary>
   public enum VsanRemoteVcLinkType {
      standalone = 0,
      VsanRemoteVcLinkType_unknown = 1,
   }

   public enum VsanResourceCheckComponentType {
      vSAN = 0,
      DataPersistence = 1,
      ResourceCheckComponentType_Unknown = 2,
   }

   /// <summary>
   /// resourceCheckUninitialized is 0 and the default, which is distinct from the catch-all at 7.
   /// </summary>
   public enum VsanResourceCheckStatusType {
      resourceCheckUninitialized = 0,
      resourceCheckRunning = 1,
      resourceCheckFailed = 2,
      resourceCheckCancelled = 3,
      resourceCheckCompleted = 4,
      resourceCheckNoRecentValue = 5,
      resourceCheckNotSupported = 6,
      ResourceCheckStatusType_Unknown = 7,
   }

   public enum VsanServiceStatus {
      started = 0,
      stopped = 1,
      VsanServiceStatus_Unknown = 2,
   }

   /// <summary>
   /// None at 0 is the default, which is distinct from the catch-all at 3.
   /// </summary>
   public enum VsanSiteLocationType {
      None = 0,
      Preferred = 1,
      NonPreferred = 2,
      VsanSiteLocationType_Unknown = 3,
   }

   /// <summary>
   /// notInMaintenanceMode is 0, so an unset state reads as not in maintenance.
   /// </summary>
   public enum VsanSiteMaintenanceState {
      notInMaintenanceMode = 0,
      inMaintenanceMode = 1,
      enteringMaintenanceMode = 2,
      exitingMaintenanceMode = 3,
      SiteMaintenanceState_Unknown = 4,
   }

   public enum VsanSmartParameterType {
      smarthealthstatus = 0,
      smartmediawearoutindicator = 1,
      smartwriteerrorcount = 2,
      smartreaderrorcount = 3,
      smartpoweronhours = 4,
      smartpowercyclecount = 5,
      smartreallocatedsectorct = 6,
      smartrawreaderrorrate = 7,
      smartdrivetemperature = 8,
      smartdriveratedmaxtemperature = 9,
      smartwritesectorstotct = 10,
      smartreadsectorstotct = 11,
      smartinitialbadblockcount = 12,
      VsanSmartParameterType_Unknown = 13,
   }

   public enum VsanSnapHealthType {
      applianceHealth = 0,
      pgSnapshotsHealth = 1,
      vmSnapshotsHealth = 2,
      vmMembershipChanges = 3,
      dpObjsInfo = 4,
      generalHealth = 5,
      VsanSnapHealthType_Unknown = 6,
   }

   /// <summary>
   /// never is 3, a real member, and the catch-all follows at 4.
   /// </summary>
   public enum VsanSnapStatsExpirationType {
      afterSet = 0,
      afterGet = 1,
      afterTtl = 2,
      never = 3,
      VsanSnapStatsExpirationType_Unknown = 4,
   }

   public enum VsanSnapVmMembershipChangeStatus {
      added = 0,
      removed = 1,
      VsanSnapVmMembershipChangeStatus_Unknown = 2,
   }

   public enum VsanSnapshotCreator {
      SnapService = 0,
      SnapshotCreator_Unknown = 1,
   }

   /// <summary>
   /// Managed is 0 and the default, so an unset snapshot type reads as Managed rather than
   /// SnapshotType_Unknown.
   /// </summary>
   public enum VsanSnapshotType {
      Managed = 0,
      Unmanaged = 1,
      SnapshotType_Unknown = 2,
   }
}
