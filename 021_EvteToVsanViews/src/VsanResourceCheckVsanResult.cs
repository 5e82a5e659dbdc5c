/*
 * A VsanResourceCheckComponentResult subtype that adds no members.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanResourceCheckVsanResult : VsanResourceCheckComponentResult
   {
   }
}
