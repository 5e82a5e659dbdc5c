/*
 * Holds a state string plus references to the monitored VMs.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIoInsightInfo : DynamicData
   {
      public string State { get; set; } 

      public ManagedObjectReference[] MonitoredVMs { get; set; } 

   }
}
