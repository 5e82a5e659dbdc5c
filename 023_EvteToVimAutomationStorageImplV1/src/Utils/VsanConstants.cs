/*
 * Holds the fixed strings and numbers that the storage code shares: managed object ids of the
 * server's service objects, performance entity and metric names, workload test profiles, health
 * perspectives and fault message keys. Two static methods build lookup dictionaries on their first
 * call and cache them in private static fields, so every later caller gets the same dictionary
 * instance. VsanVersionNumber keeps the major and minor parts of a version as separate integers.
 * Many constants in the last region are aliases of earlier ones, so changing a base value also
 * changes its aliases.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   /// <summary>
   /// Version numbers of the vSAN API that the services check for.
   /// </summary>
   internal static class VsanVersionNumber
   {
      /// <summary>
      /// Major and minor parts are separate integers, so ordering two versions means comparing the
      /// majors first and the minors only when the majors tie: 7.0 is later than 6.7 even though
      /// Minor0 is below Minor7.
      /// </summary>
      public const int Major6 = 6;
      public const int Major7 = 7;
      public const int Minor0 = 0;
      /// <summary>
      /// Major6 and Minor6 both hold 6, so swapping one for the other still compiles and compares
      /// the same number; only its place in a major/minor pair gives it meaning.
      /// </summary>
      public const int Minor6 = 6;
      public const int Minor7 = 7;
   }

   /// <summary>
   /// The class is not static, but every member is const or static, so nothing needs an instance;
   /// the two cached dictionaries are its only mutable state.
   /// </summary>
   internal class VsanConstants
   {
      #region Capability system instances

      /// <summary>
      /// Each managed object id here is the object's type, a hyphen, then its value; e.g.
      /// VsanVcCapabilitySystemMoRefId is VsanCapabilitySystemInstanceType + "-" +
      /// VsanCapabilitySystemInstanceValue. The Monitoring region repeats several of these type and
      /// value halves on their own, so a change to an id here must be matched there to keep them
      /// equal.
      /// </summary>
      public const string VsanVcCapabilitySystemMoRefId = "VsanCapabilitySystem-vsan-vc-capability-system";

      /// <summary>
      /// Has the same type part as VsanVcCapabilitySystemMoRefId but a different value, so picking
      /// the wrong one of the pair names a different server object.
      /// </summary>
      public const string VsanEsxiCapabilitySystemMoRefId = "VsanCapabilitySystem-vsan-capability-system";

      /// <summary>
      /// Equals VsanVcClusterConfigServiceInstanceType + "-" +
      /// VsanVcClusterConfigServiceInstanceValue.
      /// </summary>
      public const string VsanVcClusterConfigSystemMoRefId = "VsanVcClusterConfigSystem-vsan-cluster-config-system";

      /// <summary>
      /// Equals VsanVcStretchedClusterServiceInstanceType + "-" +
      /// VsanVcStretchedClusterServiceInstanceValue, joining
      /// "VimClusterVsanVcStretchedClusterSystem" and "vsan-stretched-cluster-system".
      /// </summary>
      public const string VsanVcStretchedClusterSystemMoRefId = "VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system";

      public const string VsanVcDiskManagementSystemMoRefId = "VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system";

      /// <summary>
      /// Equals VsanVcHealthServiceInstanceType + "-" + VsanVcHealthServiceInstanceValue; the two
      /// halves must change together.
      /// </summary>
      public const string VsanVcClusterHealthSystemMoRefId = "VsanVcClusterHealthSystem-vsan-cluster-health-system";

      public const string VsanPerformanceManagerMoRefId = "VsanPerformanceManager-vsan-performance-manager";

      public const string HostVsanHealthSystemMoRefId = "HostVsanHealthSystem-ha-vsan-health-system";

      public const string VsanUpgradeSystemExMoRefId = "VsanUpgradeSystemEx-vsan-upgrade-systemex";

      /// <summary>
      /// Equals VsanSpaceReportServiceInstanceType + "-" + VsanSpaceReportServiceInstanceValue.
      /// </summary>
      public const string VsanSpaceReportSystemMoRefId = "VsanSpaceReportSystem-vsan-cluster-space-report-system";

      /// <summary>
      /// This id and VsanEsxiObjectSystemMoRefId share the type "VsanObjectSystem" and differ only
      /// in the value part, "vsan-cluster-object-system" against "vsan-object-system".
      /// </summary>
      public const string VsanVcObjectSystemMoRefId = "VsanObjectSystem-vsan-cluster-object-system";

      public const string VsanEsxiObjectSystemMoRefId = "VsanObjectSystem-vsan-object-system";

      public const string VsanIscsiTargetSystemMoRefId = "VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system";

      public const string VsanVcsaDeployerSystemMoRefId = "VsanVcsaDeployerSystem-vsan-vcsa-deployer-system";

      public const string VsanVdsSystemMoRefId = "VsanVdsSystem-vsan-vds-system";

      public const string VsanUpdateManagerMoRefId = "VsanUpdateManager-vsan-update-manager";

      public const string VsanMassCollectorMoRefId = "VsanMassCollector-vsan-mass-collector";

      public const string VsanPhoneHomeSystemMoRefId = "VsanPhoneHomeSystem-vsan-phonehome-system";

      /// <summary>
      /// A plain id without a numeric tail; it does not match VsanSystemExMoRefIdRegex, which needs
      /// a hyphen and at least one digit after "vsanSystemEx".
      /// </summary>
      public const string VsanSystemExMoRefId = "VsanSystemEx-vsanSystemEx";

      public const string VsanVumSystemMoRefId = "VsanVumSystem-vsan-vum-system";

      /// <summary>
      /// Anchored with ^ and $, so the whole id must match: "VsanSystemEx-vsanSystemEx-3" matches,
      /// while "VsanSystemEx-vsanSystemEx" and "VsanSystemEx-vsanSystemEx-3a" do not.
      /// </summary>
      public const string VsanSystemExMoRefIdRegex = "^VsanSystemEx-vsanSystemEx-[0-9]+$";

      /// <summary>
      /// This id and the next share the type "VsanResourceCheckSystem"; only the value part carries
      /// "cluster" for the first of the pair.
      /// </summary>
      public const string VsanVcResourceCheckSystemMoRefId = "VsanResourceCheckSystem-vsan-cluster-resource-check-system";

      public const string VsanEsxiResourceCheckSystemMoRefId = "VsanResourceCheckSystem-vsan-resource-check-system";

      /// <summary>
      /// Same pattern as the resource check pair: one type, "VsanFileServiceSystem", with the
      /// cluster-level value here and the other value on the next id.
      /// </summary>
      public const string VsanVcFileServiceSystemMoRefId = "VsanFileServiceSystem-vsan-cluster-file-service-system";

      public const string VsanEsxiFileServiceSystemMoRefId = "VsanFileServiceSystem-vsan-file-service-system";

      public const string CnsVolumeManagerMoRefId = "CnsVolumeManager-cns-volume-manager";

      /// <summary>
      /// Split across two lines but still one literal; the type and value halves follow the same
      /// hyphen-joined form as the ids above.
      /// </summary>
      public const string VsanVcClusterPowerSystemMoRefId =
         "VsanClusterPowerSystem-vsan-cluster-power-system";

      public const string VsanRemoteDatastoreSystemMoRefId =
         "VsanRemoteDatastoreSystem-vsan-remote-datastore-system";

      #endregion

      #region Monitoring Constants

      /// <summary>
      /// Entity type names at cluster and host scope; their "-domclient" and "-domcompmgr" tails
      /// equal two values in GetUiViewNameToApiViewNameMap, e.g. "host" + "-domclient" gives
      /// HostDomclient.
      /// </summary>
      public const string ClusterDomclient = "cluster-domclient";

      public const string ClusterDomcompmgr = "cluster-domcompmgr";

      public const string HostDomclient = "host-domclient";

      public const string HostDomcompmgr = "host-domcompmgr";

      public const string NoFaultDomainName = "";

      /// <summary>
      /// Type and value halves of the managed object ids above; each pair joined with a hyphen must
      /// equal its MoRefId constant, e.g. "VsanPerformanceManager" + "-" +
      /// "vsan-performance-manager" is VsanPerformanceManagerMoRefId.
      /// </summary>
      public const string VsanVcHealthServiceInstanceType = "VsanVcClusterHealthSystem";

      public const string VsanVcHealthServiceInstanceValue = "vsan-cluster-health-system";

      public const string VsanVcDiskMgmtServiceInstanceType = "VimClusterVsanVcDiskManagementSystem";

      public const string VsanVcDiskMgmtServiceInstanceValue = "vsan-disk-management-system";

      public const string VsanVcStretchedClusterServiceInstanceType = "VimClusterVsanVcStretchedClusterSystem";

      public const string VsanVcStretchedClusterServiceInstanceValue = "vsan-stretched-cluster-system";

      public const string VsanVcClusterConfigServiceInstanceType = "VsanVcClusterConfigSystem";

      public const string VsanVcClusterConfigServiceInstanceValue = "vsan-cluster-config-system";

      public const string VsanPerfManagerInstanceType = "VsanPerformanceManager";

      public const string VsanPerfManagerInstanceValue = "vsan-performance-manager";

      public const string VsanSpaceReportServiceInstanceType = "VsanSpaceReportSystem";

      public const string VsanSpaceReportServiceInstanceValue = "vsan-cluster-space-report-system";

      public const string VsanCapabilitySystemInstanceType = "VsanCapabilitySystem";

      /// <summary>
      /// This value matches VsanVcCapabilitySystemMoRefId, not VsanEsxiCapabilitySystemMoRefId, so
      /// joining it to the type gives only the first of those ids.
      /// </summary>
      public const string VsanCapabilitySystemInstanceValue = "vsan-vc-capability-system";

      public const string VsanIscsiTargetSystemInstanceType = "VsanIscsiTargetSystem";

      public const string VsanIscsiTargetSystemInstanceValue = "vsan-cluster-iscsi-target-system";

      public const string VsanUpgradeSystemExServiceInstanceType = "VsanUpgradeSystemEx";

      /// <summary>
      /// Joined with its type, gives VsanUpgradeSystemExMoRefId.
      /// </summary>
      public const string VsanUpgradeSystemExServiceInstanceValue = "vsan-upgrade-systemex";

      /// <summary>
      /// Entity type names for disk-level statistics; DISK_GROUP in the last region is an alias of
      /// DiskGroup.
      /// </summary>
      public const string CacheDisk = "cache-disk";

      public const string CapacityDisk = "capacity-disk";

      public const string DiskGroup = "disk-group";

      /// <summary>
      /// Entity types for the ESA disk statistics; VSAN_ESA_DISK_LAYER below aliases the second
      /// one.
      /// </summary>
      public const string VsanEsaDiskScsifw = "vsan-esa-disk-scsifw";
      public const string VsanEsaDiskLayer = "vsan-esa-disk-layer";

      public const string VirtualMachine = "virtual-machine";

      public const string IscsiTarget = "vsan-iscsi-target";

      public const string IscsiLun = "vsan-iscsi-lun";

      public const string PhysicalNic = "vsan-pnic-net";

      public const string VmkernelNic = "vsan-vnic-net";

      public const string FileServiceStats = "vsan-file-service";

      /// <summary>
      /// Fault message key; FAULT_MSTERNOTFOUND below is an alias of it, so both change together.
      /// </summary>
      public const string StatsNotFoundKey = "com.evteto.vsan.perfsvc.fault.masternotfound";

      public const string SessionCookieName = "evteto_soap_session";

      public const string IscsiTargetCapability = "iscsitargets";

      /// <summary>
      /// DiskType, AdapterType and CapacityKb together describe a virtual disk, with the size in
      /// kilobytes: 1073741824 KB / 1024 / 1024 = 1024 GB.
      /// </summary>
      public const string DiskType = "thin";
      public const string AdapterType = "lsiLogic";
      public const long CapacityKb = 1073741824L;

      /// <summary>
      /// Status colors as lowercase strings; an ordinal comparison against "Green" would not match.
      /// </summary>
      public const string PassColor = "green";
      public const string WarningColor = "yellow";
      public const string FailColor = "red";

      /// <summary>
      /// Each workload profile is spread over four groups sharing its name prefix: read percentage,
      /// outstanding IO, IO size in bytes and data size in MB. The shown read percentages lie
      /// between 0 and 100, with 0 only for the two profiles whose names say write.
      /// </summary>
      public const int LowStressReadPct = 100;
      public const int BasicSanityReadPct = 70;
      public const int StressReadPct = 50;
      public const int PcHundredReadOptimalRcReadPct = 100;
      public const int PcHundredWriteOptimalWbReadPct = 0;
      public const int PcHundredReadOptimalRcAfterWarmupReadPct = 100;
      public const int PcRwRealisticOptimalFlashCacheReadPct = 70;
      public const int PcRwHighIoOptimalFlashCacheReadPct = 70;
      public const int PcHundredReadLowRcHitRateAllFlashReadPct = 100;
      public const int PcHundredStreamingReadsReadPct = 100;
      public const int PcHundredStreamingWritesReadPct = 0;

      /// <summary>
      /// Number of IOs kept in flight per profile; the shown values are 1, 2 or 4, with the two
      /// streaming profiles at 1.
      /// </summary>
      public const int LowStressOutstandingIo = 1;
      public const int BasicSanityOutstandingIo = 2;
      public const int StressOutstandingIo = 4;
      public const int PcHundredReadOptimalRcOutstandingIo = 2;
      public const int PcHundredWriteOptimalWbOutstandingIo = 2;
      public const int PcHundredReadOptimalRcAfterWarmupOutstandingIo = 2;
      public const int PcRwRealisticOptimalFlashCacheOutstandingIo = 2;
      public const int PcRwHighIoOptimalFlashCacheOutstandingIo = 2;
      public const int PcHundredReadLowRcHitRateAllFlashOutstandingIo = 2;
      public const int PcHundredStreamingReadsOutstandingIo = 1;
      public const int PcHundredStreamingWritesOutstandingIo = 1;

      /// <summary>
      /// IO sizes in bytes: 4096 is 4 KB, 65536 is 64 KB and 524288 is 512 KB; StressIoSizeB at
      /// 8192 is twice the basic size.
      /// </summary>
      public const int LowStressIoSizeB = 4096;
      public const int BasicSanityIoSizeB = 4096;
      public const int StressIoSizeB = 8192;
      public const int PcHundredReadOptimalRcIoSizeB = 4096;
      public const int PcHundredWriteOptimalWbIoSizeB = 4096;
      public const int PcHundredReadOptimalRcAfterWarmupIoSizeB = 4096;
      public const int PcRwRealisticOptimalFlashCacheIoSizeB = 4096;
      public const int PcRwHighIoOptimalFlashCacheIoSizeB = 65536;
      public const int PcHundredReadLowRcHitRateAllFlashIoSizeB = 4096;
      public const int PcHundredStreamingReadsIoSizeB = 524288;
      public const int PcHundredStreamingWritesIoSizeB = 524288;

      /// <summary>
      /// Data sizes in MB held as long; 52428 MB / 1024 is about 51.2 GB and 104857 MB / 1024 is
      /// about 102.4 GB.
      /// </summary>
      public const long LowStressDataSizeMb = 200L;
      public const long BasicSanityDataSizeMb = 102L;
      public const long StressDataSizeMb = 52428L;
      public const long PcHundredReadOptimalRcDataSizeMb = 1024L;
      public const long PcHundredWriteOptimalWbDataSizeMb = 512L;
      public const long PcHundredReadOptimalRcAfterWarmupDataSizeMb = 1024L;
      public const long PcRwRealisticOptimalFlashCacheDataSizeMb = 3072L;
      public const long PcRwHighIoOptimalFlashCacheDataSizeMb = 3072L;
      public const long PcHundredReadLowRcHitRateAllFlashDataSizeMb = 104857L;
      public const long PcHundredStreamingReadsDataSizeMb = 104857L;
      public const long PcHundredStreamingWritesDataSizeMb = 104857L;

      /// <summary>
      /// Cache for GetPerfMetricToFriendlyMetricNameMap; stays null until its first call builds the
      /// dictionary.
      /// </summary>
      private static Dictionary<string, string> perfMetricToFriendlyMetricNameMap;

      /// <summary>
      /// Cache for GetUiViewNameToApiViewNameMap, filled on that method's first call.
      /// </summary>
      private static Dictionary<string, string> UiViewNameToApiViewNameMap;

      /// <summary>
      /// View and unit names; the aliases in the last region are const expressions over these, so
      /// changing one here changes its _View and _View_Const aliases too.
      /// </summary>
      public const string Backend = "Backend";
      public const string VMConsumption = "VMConsumption";
      public const string HostNetwork = "HostNetwork";
      public const string HostIscsi = "HostIscsi";
      public const string Vscsi = "Vscsi";
      public const string Capacity = "Capacity";
      public const string VirtualDisk = "VirtualDisk";
      /// <summary>
      /// Unit names are full words, "BytesPerSecond" and "Microseconds", not short symbols.
      /// </summary>
      public const string Bps = "BytesPerSecond";
      public const string Us = "Microseconds";
      public const string HostCpu = "HostCpu";
      public const string VsanCpu = "VsanCpu";
      public const string VsanMemory = "VsanMemory";

      /// <summary>
      /// Builds the metric id to display name map on the first call, stores it in
      /// perfMetricToFriendlyMetricNameMap and returns that same instance on every later call, so a
      /// caller that adds or removes entries changes what all later callers see. Keys use the
      /// default case-sensitive comparer: "iopsRead" finds "ReadIops", but "IopsRead" makes the
      /// indexer throw KeyNotFoundException and TryGetValue return false.
      /// </summary>
      public static Dictionary<string, string> GetPerfMetricToFriendlyMetricNameMap()
      {
         // A null field means not yet built; once assigned, the check skips the whole initializer.
         if (perfMetricToFriendlyMetricNameMap == null)
         {
            // The collection initializer calls Add for each pair, so a duplicate key added to this
            // list throws ArgumentException on the first call and leaves the cache null, and the
            // next call tries again. Several keys share one display name, such as "rcSize" and
            // "readcachesize" both giving "ReadCacheSize" and "capacityUsed" and "used" both
            // giving "UsedCapacity", so the map cannot be inverted to recover a single metric id.
            perfMetricToFriendlyMetricNameMap = new Dictionary<string, string>()
            {
               { "iopsRcWrite", "ReadCacheWriteIops" },
               { "iopsWbRead", "WriteBufferReadIops" },
               { "logCongestion", "LogCongestion" },
               { "iopsSchedQueueNS", "NamespaceQueueIops" },
               { "throughputSchedQueueNS", "NamespaceQueueThroughput" },
               { "NIOPSRead", "NormalizedIopsRead" },
               { "NIOPSWrite", "NormalizedIopsWrite" },
               { "NIOPSReadDelayed", "NormalizedIopsDelayedRead" },
               { "NIOPSWriteDelayed", "NormalizedIopsDelayedWrite" },
               { "iopsTotal", "TotalIops" },
               { "latencyTotal", "TotalLatency" },
               { "bandwidthTotal", "TotalBandwidth" },
               { "bandwidthRead", "ReadBandwidth" },
               { "bandwidthWrite", "WriteBandwidth" },
               { "queueDepth", "IscsiOutstandingIO" },
               { "rxThroughput", "NetworkInboundThroughput" },
               { "txThroughput", "NetworkOutboundThroughput" },
               { "rxPackets", "NetworkInboundPacketsPerSecond" },
               { "txPackets", "NetworkOutboundPacketsPerSecond" },
               { "rxPacketsLossRate", "NetworkInboundPacketsLossRate" },
               { "txPacketsLossRate", "NetworkOutboundPacketsLossRate" },
               { "iopsResyncReadPolicy", "PolicyChangeReadIops" },
               { "iopsResyncReadDecom", "EvacuationReadIops" },
               { "iopsResyncReadRebalance", "RebalanceReadIops" },
               { "iopsResyncReadFixComp", "RepairReadIops" },
               { "iopsResyncWritePolicy", "PolicyChangeWriteIops" },
               { "iopsResyncWriteDecom", "EvacuationWriteIops" },
               { "iopsResyncWriteRebalance", "RebalanceWriteIops" },
               { "iopsResyncWriteFixComp", "RepairWriteIops" },
               { "tputResyncReadPolicy", "PolicyChangeReadThroughput" },
               { "tputResyncReadDecom", "EvacuationReadThroughput" },
               { "tputResyncReadRebalance", "RebalanceReadThroughput" },
               { "tputResyncReadFixComp", "RepairReadThroughput" },
               { "tputResyncWritePolicy", "PolicyChangeWriteThroughput" },
               { "tputResyncWriteDecom", "EvacuationWriteThroughput" },
               { "tputResyncWriteRebalance", "RebalanceWriteThroughput" },
               { "tputResyncWriteFixComp", "RepairWriteThroughput" },
               { "latResyncReadPolicy", "PolicyChangeReadLatency" },
               { "latResyncReadDecom", "EvacuationReadLatency" },
               { "latResyncReadRebalance", "RebalanceReadLatency" },
               { "latResyncReadFixComp", "RepairReadLatency" },
               { "latResyncWritePolicy", "PolicyChangeWriteLatency" },
               { "latResyncWriteDecom", "EvacuationWriteLatency" },
               { "latResyncWriteRebalance", "RebalanceWriteLatency" },
               { "latResyncWriteFixComp", "RepairWriteLatency" },
               { "latAvgResyncRead", "ResyncReadLatency" },
               { "iopsWbWrite", "WriteBufferWriteIops" },
               { "ioCountRead", "ReadIOCount" },
               { "latencyAvgRecWrite", "RecoveryWriteAverageLatency" },
               { "latencyWriteStddev", "WriteLatencyStandardDeviation" },
               { "latencyRcRead", "ReadCacheReadLatency" },
               { "oioWriteSize", "OutstandingIOWriteSize" },
               { "latencyDevGAvg", "GuestAverageLatency" },
               { "readcachesize", "ReadCacheSize" },
               { "rcSize", "ReadCacheSize" },
               { "throughputRecWrite", "RecoveryWriteThroughput" },
               { "iopsCongestion", "IopsCongestion" },
               { "iopsRcRead", "ReadCacheReadIops" },
               { "oioWrite", "WriteOutStandingIO" },
               { "latencyWrite", "WriteLatency" },
               { "oioRecWrite", "RecoveryWriteOutstandingIO" },
               { "NIOPS", "NormalizedIops" },
               { "capacity", VsanConstants.Capacity },
               { "throughputDevRead", "DeviceThroughputRead" },
               { "throughputSchedQueueMeta", "MetaQueueThroughput" },
               { "iopsDelayPctSched", "DelayedIOPercentage" },
               { "iopsDevWrite", "DeviceWriteIops" },
               { "throughputSchedQueueRec", "RecoveryQueueThroughput" },
               { "iopsDevRead", "DeviceReadIops" },
               { "capacityReserved", "CapacityReserved" },
               { "latencySchedQueueMeta", "MetaQueueLatency" },
               { "memCongestion", "MemoryCongestion" },
               { "throughputWrite", "WriteThroughput" },
               { "latencyDelaySched", "DelayedIOAverageLatency" },
               { "ssdCongestion", "SsdCongestion" },
               { "ssdBytesDrained", "DrainedSsdBytes" },
               { "oioRecWriteSize", "OutstandingRecoveryWriteIOSize" },
               { "throughputRead", "ReadThroughput" },
               { "congestion", "Congestion" },
               { "latencyAvgWrite", "AverageWriteLatency" },
               { "latencyReadStddev", "ReadLatencyStandardDeviation" },
               { "clientCacheHits", "ClientCacheHitsIops" },
               { "iopsRecWrite", "RecoveryWriteIops" },
               { "latencyDevRead", "PhysicalLayerReadLatency" },
               { "latencyWriteAvg", "AverageWriteLatency" },
               { "latencyDevDAvg", "DeviceAverageLatency" },
               { "capacityUsed", "UsedCapacity" },
               { "latencySchedQueueRec", "RecoveryQueueLatency" },
               { "latencySchedQueueVM", "VMQueueLatency" },
               { "ioCountWrite", "WriteIOCount" },
               { "latencyDevWrite", "PhysicalLayerWriteLatency" },
               { "latencyWbWrite", "WriteBufferWriteLatency" },
               { "iopsSched", "DelayedIops" },
               { "latencyRead", "ReadLatency" },
               { "latencyReadAvg", "AveregeReadLatency" },
               { "clientCacheHitRate", "ClientCacheHitRate" },
               { "iopsSchedQueueRec", "RecoveryQueueIops" },
               { "wbSize", "WriteBufferSize" },
               { "slabCongestion", "SlabCongestion" },
               { "iopsLimit", "IopsLimit" },
               { "iopsSchedQueueMeta", "MetaQueueIops" },
               { "tcpRxErrPct", "TcpInboundErrorPercentage" },
               { "oio", "OutstandingIO" },
               { "throughputSchedQueueVM", "VMQueueThroughput" },
               { "zeroBytesDrained", "ZeroBytesDrained" },
               { "compCongestion", "CompCongestion" },
               { "throughputSched", "QueueThroughput" },
               { "latencyAvgRead", "AverageReadLatency" },
               { "iopsSchedQueueVM", "VMQueueIops" },
               { "NIOPSDelayed", "DelayedNormalizedIops" },
               { "throughputDevWrite", "PhysicalLayerWriteThroughput" },
               { "latencySched", "QueueLatency" },
               { "iopsRead", "ReadIops" },
               { "iopsWrite", "WriteIops" },
               { "iopsResyncRead", "ResyncReadIops" },
               { "tputResyncRead", "ResyncReadThroughput" },
               { "latencyWbRead", "WriteBufferReadLatency" },
               { "latencyRcWrite", "ReadCacheWriteLatency" },
               { "warEvictions", "CacheInvalidations" },
               { "wbFreePct", "WriteBufferFreePercentage" },
               { "rcHitRate", "ReadCacheHitRate" },
               { "quotaEvictions", "Evictions" },
               { "total", "TotalCapacity" },
               { "used", "UsedCapacity" },
               { "free", "FreeCapacity" },
               { "savedByDedup", "SavedCapacityByDedup" },
               { "dedupRatio", "DedupRatio" },
               { "usedPct", "UsedPercentage" },
               { "readyPct", "ReadyPercentage" },
               { "coreUtilPct", "CoreUtilizationPercentage" },
               { "pcpuUtilPct", "PhysicalUtilizationPercentage" },
               { "pcpuUsedPct", "PhysicalUsedPercentage" },
               { "kernelReservedSize", "KernelReservedSize" },
               { "uwReservedSize", "UserWorldReservedSize" },
               { "readRequested", "RequestedRead" },
               { "readTransferred", "TransferredRead" },
               { "readOpTotal", "TotalReadIops" },
               { "readLatency", "ReadLatency" },
               { "writeRequested", "RequestedWrite" },
               { "writeTransferred", "TransferredWrite" },
               { "writeOpTotal", "TotalWriteIops" },
               { "writeLatency", "WriteLatency" }
            };
         }

         // Returns the cached dictionary itself, not a copy.
         return perfMetricToFriendlyMetricNameMap;
      }

      /// <summary>
      /// Maps a lowercase view name to the name the API uses, built once and cached like the metric
      /// map. Keys are all lowercase and compared case-sensitively, so a view constant such as
      /// Backend_View ("Backend") must be lowered first: "Backend" gives "backend", which gives
      /// "-domcompmgr".
      /// </summary>
      public static Dictionary<string, string> GetUiViewNameToApiViewNameMap()
      {
         if (UiViewNameToApiViewNameMap == null)
         {
            // Two values begin with a hyphen and are tails rather than whole names: "cluster" +
            // "-domclient" gives ClusterDomclient. The key "capacity" here gives
            // "vsan-cluster-capacity", unrelated to the "capacity" key of the metric map, which
            // gives Capacity.
            UiViewNameToApiViewNameMap = new Dictionary<string, string>()
            {
               { "backend", "-domcompmgr" },
               { "vmconsumption", "-domclient" },
               { "hostnetwork", "vsan-host-net" },
               { "hostiscsi", "vsan-iscsi-host" },
               { "vscsi", "vscsi" },
               { "virtualdisk", "virtual-disk" },
               { "capacity", "vsan-cluster-capacity" },
               { "hostcpu", "host-cpu" },
               { "vsancpu", "vsan-cpu" },
               { "vsanmemory", "vsan-memory" }
            };
         }

         return UiViewNameToApiViewNameMap;
      }

      #endregion

      #region Names the helpers read

      // Performance views: the name looked up in GetUiViewNameToApiViewNameMap and the name
      // reported for an entity of that view.
      public const string Backend_View = Backend;
      /// <summary>
      /// Each view name has two aliases with equal strings; both are const expressions of the base
      /// constant, so they always compare equal to it and to each other.
      /// </summary>
      public const string Backend_View_Const = Backend;
      public const string VMConsumption_View = VMConsumption;
      public const string VMConsumption_View_Const = VMConsumption;
      public const string HostNetwork_View = HostNetwork;
      public const string HostNetwork_View_Const = HostNetwork;
      public const string HostIscsi_View = HostIscsi;
      public const string HostIscsi_View_Const = HostIscsi;
      public const string Vscsi_View = Vscsi;
      public const string Vscsi_View_Const = Vscsi;
      public const string Capacity_View = Capacity;
      public const string Capacity_View_Const = Capacity;
      public const string VirtualDisk_View = VirtualDisk;
      public const string VirtualDisk_View_Const = VirtualDisk;
      public const string HostCpu_View = HostCpu;
      public const string HostCpu_View_Const = HostCpu;
      public const string VsanCpu_View = VsanCpu;
      public const string VsanCpu_View_Const = VsanCpu;
      public const string VsanMemory_View = VsanMemory;
      public const string VsanMemory_View_Const = VsanMemory;
      /// <summary>
      /// Performance_View is a literal of its own, not an alias of any view name above, and has no
      /// key in GetUiViewNameToApiViewNameMap even after lowering.
      /// </summary>
      public const string Performance_View = "Performance";
      /// <summary>
      /// Aliases of Bps and Us, so these hold "BytesPerSecond" and "Microseconds".
      /// </summary>
      public const string BytesSec_UNIT = Bps;
      public const string Microsecond_UNIT = Us;

      // Top contributor entity types and metric ids.
      public const string VIRTUAL_MACHINE = VirtualMachine;
      /// <summary>
      /// Entity type aliases of the monitoring names; HOST_DOMCOMP holds "host-domcompmgr", the
      /// same as HostDomcompmgr despite its shorter name.
      /// </summary>
      public const string DISK_GROUP = DiskGroup;
      public const string HOST_DOMCLIENT = HostDomclient;
      public const string HOST_DOMCOMP = HostDomcompmgr;
      public const string VSAN_ESA_DISK_LAYER = VsanEsaDiskLayer;
      /// <summary>
      /// Each metric id from here to CAPACITY_WRITE_LATENCY is also a key of
      /// GetPerfMetricToFriendlyMetricNameMap, e.g. IOPS_READ gives "ReadIops" and LATENCY_WRITE
      /// gives "WriteLatency".
      /// </summary>
      public const string IOPS_READ = "iopsRead";
      public const string IOPS_WRITE = "iopsWrite";
      public const string THROUGHPUT_READ = "throughputRead";
      public const string THROUGHPUT_WRITE = "throughputWrite";
      public const string LATENCY_READ = "latencyRead";
      public const string LATENCY_WRITE = "latencyWrite";
      /// <summary>
      /// The CAPACITY_ ids name device-level metrics whose display names follow no single pattern:
      /// "iopsDevRead" gives "DeviceReadIops", "throughputDevRead" gives "DeviceThroughputRead" and
      /// "throughputDevWrite" gives "PhysicalLayerWriteThroughput".
      /// </summary>
      public const string CAPACITY_READ_IOPS = "iopsDevRead";
      public const string CAPACITY_WRITE_IOPS = "iopsDevWrite";
      public const string CAPACITY_READ_THROUGHPUT = "throughputDevRead";
      public const string CAPACITY_WRITE_THROUGHPUT = "throughputDevWrite";
      public const string CAPACITY_READ_LATENCY = "latencyDevRead";
      public const string CAPACITY_WRITE_LATENCY = "latencyDevWrite";
      public const string UNKNOWN_TYPE = "unknown";

      // vSAN object types as the server names them in space usage and object queries.
      public const string VDISK_TYPE = "vdisk";
      /// <summary>
      /// Object type names are case-sensitive literals, mostly lowercase here but camelCase from
      /// ISCSI_TARGET_TYPE on, so each must be compared exactly as written.
      /// </summary>
      public const string VMEM_TYPE = "vmem";
      public const string VMSWAP_TYPE = "vmswap";
      public const string NAMESPACE_TYPE = "namespace";
      public const string STATS_DB_TYPE = "statsdb";
      public const string TRACE_TYPE = "traceobject";
      public const string ISCSI_TARGET_TYPE = "iscsiTarget";
      /// <summary>
      /// ISCSI_TARGET_TYPE and VSAN_ISCSI_TARGET_NAME hold the same string "iscsiTarget", so a
      /// string comparison cannot tell which of the two a value stands for.
      /// </summary>
      public const string VSAN_ISCSI_TARGET_NAME = "iscsiTarget";
      public const string VSAN_ISCSI_LUN_NAME = "iscsiLun";
      public const string VSAN_ISCSI_TARGET_HOME_SPACE_NAME = "iscsiHome";
      public const string CHECKSUM_OVERHEAD_TYPE = "checksumOverhead";
      public const string FS_OVERHEAD_TYPE = "fileSystemOverhead";
      public const string TRANSIENT_SPACE_TYPE = "transientSpace";
      public const string PHYSICAL_TRANSIENT_SPACE_TYPE = "physicalTransientSpace";
      public const string MIN_SPACE_REQUIRED_FOR_VSAN_OP_TYPE = "minSpaceRequiredForVsanOp";
      public const string HOST_REBUILD_CAPACITY_TYPE = "hostRebuildCapacity";
      public const string VSAN_ESA_OBJECT_OVERHEAD = "esaObjectOverhead";
      public const string DEDUP_SHARED_USER_DATA = "dedupSharedUserData";
      public const string AGGREGATED_SYSTEM_OBJECTS = "aggregatedSystemObjects";
      /// <summary>
      /// Component kinds start with a capital letter, unlike the object type names above.
      /// </summary>
      public const string COMPONENT_TYPE_NORMAL = "Component";
      public const string COMPONENT_TYPE_WITNESS = "Witness";

      // File share permissions as the server names them.
      public const string FILEPERMISSION_NOACCESS = "NO_ACCESS";
      /// <summary>
      /// Permission names are uppercase with underscores, so "read_only" does not equal
      /// FILEPERMISSION_READONLY under an ordinal comparison.
      /// </summary>
      public const string FILEPERMISSION_READONLY = "READ_ONLY";
      public const string FILEPERMISSION_READWRITE = "READ_WRITE";
      public const string FILESHARE_ACCESSTYPE_UNKNOWN = "FileShareAccessType_Unknown";

      // Keys of the server's fault messages.
      public const string FAULT_COMMON = "com.evteto.vsan.iscsi.fault.common";
      /// <summary>
      /// FAULT_COMMON and this key differ only in the last segment after a shared prefix, so
      /// telling them apart needs the whole key.
      /// </summary>
      public const string FAULT_ISCSI_NOTENABLED = "com.evteto.vsan.iscsi.fault.notenabled";
      /// <summary>
      /// Alias of StatsNotFoundKey from the Monitoring region; both names hold one string.
      /// </summary>
      public const string FAULT_MSTERNOTFOUND = StatsNotFoundKey;
      /// <summary>
      /// The three SILENT_ keys share a prefix and differ in the final segments.
      /// </summary>
      public const string SILENT_TESTID_INVALID = "com.evteto.vsan.health.msg.silent.testid.invalid";
      public const string SILENT_TESTID_NONEXIST = "com.evteto.vsan.health.msg.silent.testid.nonexist";
      public const string SILENT_SETTINGS_ERROR = "com.evteto.vsan.health.msg.silent.setting.error";
      /// <summary>
      /// This key and the FAULT_MSG_ keys below share one message prefix and differ only in the
      /// last segment.
      /// </summary>
      public const string FAULT_DISKBALANCEDECOMMISSION = "com.evteto.vsan.clustermgmt.reconfig.msg.exceedRebalanceThreshold";
      public const string FAULT_MSG_INVALIDDATASTORE_INFO = "com.evteto.vsan.clustermgmt.reconfig.msg.invaliddatastoreinfo";
      public const string FAULT_MSG_LOCALDATASTORE_AS_REMOTE = "com.evteto.vsan.clustermgmt.reconfig.msg.localdatastoreasremote";
      public const string FAULT_MSG_REMOTEDATASTORE = "com.evteto.vsan.clustermgmt.reconfig.msg.remotedatastore";
      public const string FAULT_MSG_STORAGEMODENOTSUPPORTED = "com.evteto.vsan.clustermgmt.reconfig.msg.storagemodenotsupported";
      public const string FAULT_MSG_EXOLFEAT = "com.evteto.vsan.clustermgmt.reconfig.msg.exclusivefeatures";
      public const string NOT_SUPPORTED_VSAN_ESA = "com.evteto.vsan.fault.notsupportedinvsanesa";
      public const string TARGET_NOT_SUPPORTED = "com.evteto.vsan.fault.targetnotsupported";

      // Health perspectives as the server names them.
      public const string defaultView = "defaultView";
      /// <summary>
      /// Perspective names are case-sensitive literals; most constants here are named after their
      /// own value, as deployAssist holds "deployAssist".
      /// </summary>
      public const string deployAssist = "deployAssist";
      public const string CreateExtendClusterView = "CreateExtendClusterView";
      public const string beforeConfigureHost = "beforeConfigureHost";
      public const string upgradePreCheck = "upgradePreCheck";
      public const string vsanUpgradePreCheck = "vsanUpgradePreCheck";
      /// <summary>
      /// The plain, vsan, Pman and PmanForVMC families each have a BeforeExitMM and an AfterExitMM
      /// member, and each name differs from its neighbours only by that part or its prefix.
      /// </summary>
      public const string upgradeBeforeExitMM = "upgradeBeforeExitMM";
      public const string upgradeAfterExitMM = "upgradeAfterExitMM";
      public const string vsanUpgradeBeforeExitMM = "vsanUpgradeBeforeExitMM";
      public const string vsanUpgradeAfterExitMM = "vsanUpgradeAfterExitMM";
      public const string vmcUpgradePreChecks = "vmcUpgradePreChecks";
      public const string upgradePreCheckPman = "upgradePreCheckPman";
      public const string upgradeBeforeExitMMPman = "upgradeBeforeExitMMPman";
      public const string upgradeAfterExitMMPman = "upgradeAfterExitMMPman";
      public const string inPlaceUpgradeServiceMode = "inPlaceUpgradeServiceMode";
      public const string upgradePreCheckPmanForVMC = "upgradePreCheckPmanForVMC";
      public const string upgradeBeforeExitMMPmanForVMC = "upgradeBeforeExitMMPmanForVMC";
      public const string upgradeAfterExitMMPmanForVMC = "upgradeAfterExitMMPmanForVMC";
      public const string clusterPowerOffPrecheck = "clusterPowerOffPrecheck";
      /// <summary>
      /// VSAN_ESA_PRE_CHECKS and VCSA_INSTALLER_FOR_VSAN_ESA are the two perspectives whose
      /// constant names differ from their values, "VsanEsaPreChecks" and "vcsaInstallerForVsanEsa".
      /// </summary>
      public const string VSAN_ESA_PRE_CHECKS = "VsanEsaPreChecks";
      public const string VCSA_INSTALLER_FOR_VSAN_ESA = "vcsaInstallerForVsanEsa";
      public const string upgradePreCheckForVCF = "upgradePreCheckForVCF";

      public const string EMPTY_STRING = "";
      /// <summary>
      /// MB_IN_1GB and TB_IN_1GB both hold 1024; e.g. 3072 / MB_IN_1GB gives 3, the GB count of
      /// PcRwRealisticOptimalFlashCacheDataSizeMb.
      /// </summary>
      public const int MB_IN_1GB = 1024;
      public const int TB_IN_1GB = 1024;

      #endregion
   }
}
