/*
 * Extends VsanResourceCheckVsanResult for site maintenance with three arrays: VMs to migrate, VM
 * power-off info and per-check details.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanSiteMaintenanceResourceCheckResult : VsanResourceCheckVsanResult {
      public EvteTo.Vim.ManagedObjectReference[] VmToMigrate { get; set; }
      public VsanSiteMaintenanceVMPowerOffInfo[] VmToPowerOffInfo { get; set; }
      public VsanSiteMaintenancePrecheckDetail[] CheckDetails { get; set; }
   }
}
