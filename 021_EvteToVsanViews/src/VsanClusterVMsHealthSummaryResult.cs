/*
 * Holds a VM count, state and health strings, and VM instance uuids; NumVMs is stored separately,
 * not computed from the array.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClusterVMsHealthSummaryResult : DynamicData
   {
      public int NumVMs { get; set; } 

      public string State { get; set; } 

      public string Health { get; set; } 

      public string[] VmInstanceUuids { get; set; } 

   }
}
