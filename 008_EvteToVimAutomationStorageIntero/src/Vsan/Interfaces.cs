/*
 * Binds each vSAN type interface from Types.V1.Vsan to an interop interface that adds no members
 * of its own. Most interop interfaces are named after their type with an Interop suffix. Some also
 * take StorageObjectInterop or StorageObjectCoreInterop, so the same object can be handled through
 * that shared interop contract as well as through its vSAN type. Others derive from
 * VsanEnterMaintenanceModeReportInterop or VsanProactiveTestResultInterop, which makes their types
 * kinds of a common report or test result.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Vsan
{
   public interface RemoteVsanServerClusterConfigInterop : Types.V1.Vsan.RemoteVsanServerClusterConfig
   {
   }

   public interface VsanAbortWipeDiskStatusInterop : Types.V1.Vsan.VsanAbortWipeDiskStatus
   {
   }

   /// <summary>
   /// Derives from StorageObjectInterop, unlike the plain result and report types here, which carry
   /// only their vSAN type.
   /// </summary>
   public interface VsanClusterConfigurationInterop : StorageObjectInterop, Types.V1.Vsan.VsanClusterConfiguration
   {
   }

   /// <summary>
   /// Takes StorageObjectCoreInterop rather than StorageObjectInterop; VsanObject below does the
   /// same.
   /// </summary>
   public interface VsanComponentInterop : StorageObjectCoreInterop, Types.V1.Vsan.VsanComponent
   {
   }

   public interface VsanDirectDiskInterop : StorageObjectInterop, Types.V1.Vsan.VsanDirectDisk
   {
   }

   public interface VsanDiskFormatCompatibilityInterop : Types.V1.Vsan.VsanDiskFormatCompatibility
   {
   }

   public interface VsanDiskGroupInterop : StorageObjectInterop, Types.V1.Vsan.VsanDiskGroup
   {
   }

   public interface VsanDiskInterop : StorageObjectInterop, Types.V1.Vsan.VsanDisk
   {
   }

   public interface VsanEffectiveCapacityInterop : Types.V1.Vsan.VsanEffectiveCapacity
   {
   }

   /// <summary>
   /// Both maintenance mode reports derive from VsanEnterMaintenanceModeReportInterop, so code that
   /// takes the general report interop accepts either of them.
   /// </summary>
   public interface VsanEnterMaintenanceModeAccessibilityAndComplianceReportInterop : VsanEnterMaintenanceModeReportInterop, Types.V1.Vsan.VsanEnterMaintenanceModeAccessibilityAndComplianceReport
   {
   }

   public interface VsanEnterMaintenanceModeCapacityReportInterop : VsanEnterMaintenanceModeReportInterop, Types.V1.Vsan.VsanEnterMaintenanceModeCapacityReport
   {
   }

   public interface VsanEnterMaintenanceModeReportInterop : Types.V1.Vsan.VsanEnterMaintenanceModeReport
   {
   }

   public interface VsanEvacuationPlanInterop : Types.V1.Vsan.VsanEvacuationPlan
   {
   }

   public interface VsanFaultDomainInterop : StorageObjectInterop, Types.V1.Vsan.VsanFaultDomain
   {
   }

   public interface VsanHCIMeshDatastoreInterop : Types.V1.Vsan.VsanHCIMeshDatastore
   {
   }

   public interface VsanHCIMeshDatastoreSourceInterop : Types.V1.Vsan.VsanHCIMeshDatastoreSource
   {
   }

   public interface VsanHealthCheckThresholdInterop : Types.V1.Vsan.VsanHealthCheckThreshold
   {
   }

   public interface VsanHostNetworkPerformanceTestResultInterop : Types.V1.Vsan.VsanHostNetworkPerformanceTestResult
   {
   }

   public interface VsanHostResourceCheckResultInterop : Types.V1.Vsan.VsanHostResourceCheckResult
   {
   }

   public interface VsanHostStoragePerformanceTestResultInterop : Types.V1.Vsan.VsanHostStoragePerformanceTestResult
   {
   }

   public interface VsanHostVMCreationTestResultInterop : Types.V1.Vsan.VsanHostVMCreationTestResult
   {
   }

   /// <summary>
   /// Binds Types.V1.Vsan.VsanIscsiVipConfiguration; its own name ends in Config instead.
   /// </summary>
   public interface VsanIscsiVipConfigInterop : Types.V1.Vsan.VsanIscsiVipConfiguration
   {
   }

   /// <summary>
   /// The network, storage and VM creation test results all derive from
   /// VsanProactiveTestResultInterop, so each can be handled as a generic proactive test result.
   /// </summary>
   public interface VsanNetworkPerformanceTestResultInterop : VsanProactiveTestResultInterop, Types.V1.Vsan.VsanNetworkPerformanceTestResult
   {
   }

   public interface VsanObjectInterop : StorageObjectCoreInterop, Types.V1.Vsan.VsanObject
   {
   }

   public interface VsanProactiveTestResultInterop : Types.V1.Vsan.VsanProactiveTestResult
   {
   }

   public interface VsanResyncingComponentInterop : Types.V1.Vsan.VsanResyncingComponent
   {
   }

   public interface VsanResyncingOverviewInterop : Types.V1.Vsan.VsanResyncingOverview
   {
   }

   public interface VsanRuntimeInfoInterop : Types.V1.Vsan.VsanRuntimeInfo
   {
   }

   public interface VsanSpaceUsageInterop : Types.V1.Vsan.VsanSpaceUsage
   {
   }

   public interface VsanStoragePerformanceTestResultInterop : VsanProactiveTestResultInterop, Types.V1.Vsan.VsanStoragePerformanceTestResult
   {
   }

   /// <summary>
   /// Derives from StorageObjectInterop, like the disk and disk group interfaces above.
   /// </summary>
   public interface VsanStoragePoolDiskInterop : StorageObjectInterop, Types.V1.Vsan.VsanStoragePoolDisk
   {
   }

   public interface VsanVMCreationTestResultInterop : VsanProactiveTestResultInterop, Types.V1.Vsan.VsanVMCreationTestResult
   {
   }

   public interface VsanWhatIfCapacityInterop : Types.V1.Vsan.VsanWhatIfCapacity
   {
   }

   public interface VsanWipeDiskStatusInterop : Types.V1.Vsan.VsanWipeDiskStatus
   {
   }
}
