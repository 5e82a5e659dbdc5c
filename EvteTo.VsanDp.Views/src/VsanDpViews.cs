/*
 * Wraps vSAN data protection managed objects as VsanDpView subclasses whose methods pass one spec
 * to InvokeMethod under the server method's name and cast the converted answer to the expected
 * view type. If Convert.ToView returns another type, the cast throws InvalidCastException; server
 * faults arrive from InvokeMethod as VimException.
 */
using EvteTo.Vim;

namespace EvteTo.VsanDp.Views
{
   public class VsanDpClusterInventoryService : VsanDpView
   {
      public VsanDpClusterInventoryService(VsanDpClient vsanDpClient, ManagedObjectReference moRef) : base(vsanDpClient, moRef) { }
      public VsanDpClusterInventoryServiceCgMemberQuery QueryCgByObject(VsanDpClusterInventoryServiceCgMemberQuerySpec querySpec) => (VsanDpClusterInventoryServiceCgMemberQuery)InvokeMethod("QueryCgByObject", querySpec);
   }

   public class VsanDpClusterProtectionService : VsanDpView
   {
      public VsanDpClusterProtectionService(VsanDpClient vsanDpClient, ManagedObjectReference moRef) : base(vsanDpClient, moRef) { }
      public VsanDpClusterProtectionServiceCgInfoQuery QueryCgInfo(VsanDpClusterProtectionServiceCgInfoQuerySpec querySpec) => (VsanDpClusterProtectionServiceCgInfoQuery)InvokeMethod("QueryCgInfo", querySpec);
   }

   public class VsanDataProtectionRecoverySystem : VsanDpView
   {
      public VsanDataProtectionRecoverySystem(VsanDpClient vsanDpClient, ManagedObjectReference moRef) : base(vsanDpClient, moRef) { }
      /// <summary>
      /// Returns the reference of the server task that performs the restore, not the restored VM.
      /// </summary>
      public ManagedObjectReference RestoreVm_Task(VsanDataProtectionRecoverySystemRestoreSpec restoreSpec) => (ManagedObjectReference)InvokeMethod("RestoreVm_Task", restoreSpec);
   }

   public class VsanDpDpsSessionManager : VsanDpView
   {
      public VsanDpDpsSessionManager(VsanDpClient vsanDpClient, ManagedObjectReference moRef) : base(vsanDpClient, moRef) { }
   }
}
