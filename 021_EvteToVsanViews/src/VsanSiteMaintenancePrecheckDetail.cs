/*
 * Holds one precheck's name and status strings plus a LocalizableMessage.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanSiteMaintenancePrecheckDetail : DynamicData
   {
      public string TestName { get; set; } 

      public string TestStatus { get; set; } 

      public LocalizableMessage Message { get; set; } 

   }
}
