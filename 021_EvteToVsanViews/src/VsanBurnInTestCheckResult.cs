/*
 * Splits burn-in tests into passed, not-performed and failed arrays of VsanBurnInTest; each array
 * may be null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanBurnInTestCheckResult : DynamicData
   {
      public VsanBurnInTest[] PassedTests { get; set; } 

      public VsanBurnInTest[] NotPerformedTests { get; set; } 

      public VsanBurnInTest[] FailedTests { get; set; } 

   }
}
