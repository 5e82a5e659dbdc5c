/*
 * Lists cluster health action identifiers as enum members numbered from 0 in declaration order,
 * which is not alphabetical, with the unknown member placed mid-list.
 */
namespace EvteTo.Vsan.Views
{
   //// VsanClusterHealthActionVsanClusterHealthActionIdEnum enum
   // Code generator version: 0

   public enum VsanClusterHealthActionVsanClusterHealthActionIdEnum
   {
      /// <summary>
      /// LoginVumIsoDepot is 0, so a default value means that action, DiskBalance is 10, the
      /// unknown member is 11, and UploadReleaseCatalog is 29.
      /// </summary>
      LoginVumIsoDepot, EnableHealthService, UpdateHclDbFromInternet, RelayoutVsanObjects, ClusterUpgrade, RemediateClusterConfig, ConfigureVSAN, SelectNvme, RepairClusterObjectsAction, CreateVMKnic, DiskBalance, VsanClusterHealthActionIdEnum_Unknown, ClaimVSANDisks, EnablePerformanceServiceAction, StopDiskBalance, UploadHclDb, RemediateDedup, EnableIscsiTargetService, RemediateFileService, PurgeInaccessSwapObjs, ConfigureDRS, RemediateFileServiceImbalance, EnableCeip, RunBurnInTest, ConfigureHA, UpgradeVsanDiskFormat, CreateVMKnicWithVMotion, CreateDVS, ConfigureAutomaticRebalance, UploadReleaseCatalog,
}
}
