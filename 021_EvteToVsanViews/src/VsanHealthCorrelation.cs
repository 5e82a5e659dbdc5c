/*
 * Sorts health test names into primary, related and skipped string arrays, any of which may be
 * null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanHealthCorrelation : DynamicData
   {
      public string[] PrimaryHealthTests { get; set; } 

      public string[] RelatedHealthTests { get; set; } 

      public string[] SkippedHealthTests { get; set; } 

   }
}
