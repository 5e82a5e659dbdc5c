/*
 * A DynamicData subtype with no members beyond those of its base.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanComparator : DynamicData
   {
   }
}
