/*
 * Holds max and min repair times and an object count as ints, plus a nullable count of objects
 * with a repair timer.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class RepairTimerInfo : DynamicData
   {
      public int MaxTimeToRepair { get; set; } 

      public int MinTimeToRepair { get; set; } 

      public int ObjectCount { get; set; } 

      public int? ObjectCountWithRepairTimer { get; set; } 

   }
}
