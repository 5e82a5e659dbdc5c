/*
 * Splits object uuids into in-queue and not-in-queue string arrays, with failures held as
 * VsanFailedRepairObjectResult objects.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanRepairObjectsResult : DynamicData
   {
      public string[] InQueueObjects { get; set; } 

      public VsanFailedRepairObjectResult[] FailedRepairObjects { get; set; } 

      public string[] NotInQueueObjects { get; set; } 

   }
}
