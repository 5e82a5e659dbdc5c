/*
 * A health action whose Steps array holds further VsanHealthActionBase entries.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanHealthActionSteps : VsanHealthActionBase
   {
      public VsanHealthActionBase[] Steps { get; set; }
   }
}
