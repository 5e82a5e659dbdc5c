/*
 * Minimal target identity made of an alias string and an Iqn string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIscsiTargetBasicInfo : DynamicData
   {
      public string Alias { get; set; } 

      public string Iqn { get; set; } 

   }
}
