/*
 * Maintenance state for one fault domain, with a tracking task reference, per-host status, and
 * StatusUpdateTime stored as a nullable long rather than a DateTime.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanSiteMaintenanceInfo : DynamicData
   {
      public string FaultDomainName { get; set; } 

      public string State { get; set; } 

      public ManagedObjectReference TrackingTask { get; set; } 

      public VsanHostSiteMaintenanceStatus[] HostStatus { get; set; } 

      public long? StatusUpdateTime { get; set; } 

   }
}
