/*
 * Holds a single on/off setting; a new instance starts with Enabled false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VimVsanVsanPMemConfig : DynamicData
   {
      public bool Enabled { get; set; } 

   }
}
