/*
 * A DynamicData subtype carrying only a target type string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanResourceConstraint : DynamicData
   {
      public string TargetType { get; set; } 

   }
}
