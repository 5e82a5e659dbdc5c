/*
 * A DynamicData subtype that declares no members, so it carries only what its base defines.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class CnsVolumeSource : DynamicData
   {
   }
}
