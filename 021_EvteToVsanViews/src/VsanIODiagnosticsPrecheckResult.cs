/*
 * Holds a Supported flag plus an array of failed checks; Supported defaults to false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIODiagnosticsPrecheckResult : DynamicData
   {
      public bool Supported { get; set; } 

      public VsanIODiagnosticsFailedCheck[] FailedChecks { get; set; } 

   }
}
