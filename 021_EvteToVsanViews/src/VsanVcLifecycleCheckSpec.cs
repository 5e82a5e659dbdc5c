/*
 * Names the operation to check as a single string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanVcLifecycleCheckSpec : DynamicData
   {
      public string Operation { get; set; } 

   }
}
