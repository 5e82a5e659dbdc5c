/*
 * Holds one Master string with the Members strings grouped under it.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanVsanClusterPcapGroup : DynamicData
   {
      public string Master { get; set; } 

      public string[] Members { get; set; } 

   }
}
