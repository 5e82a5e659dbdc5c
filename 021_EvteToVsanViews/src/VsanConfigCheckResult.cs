/*
 * Reports a VsanEnabled flag along with an array of VsanConfigBaseIssue entries.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanConfigCheckResult : DynamicData
   {
      public bool VsanEnabled { get; set; } 

      public VsanConfigBaseIssue[] Issues { get; set; } 

   }
}
