/*
 * Holds an array of rule strings and nothing else.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanRegexBasedRule : DynamicData
   {
      public string[] Rules { get; set; } 

   }
}
