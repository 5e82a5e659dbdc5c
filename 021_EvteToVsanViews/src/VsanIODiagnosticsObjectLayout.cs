/*
 * Wraps a single layout description held as a plain string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIODiagnosticsObjectLayout : DynamicData
   {
      public string Layout { get; set; } 

   }
}
