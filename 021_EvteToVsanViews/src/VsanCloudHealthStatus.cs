/*
 * Holds two nullable status flags and a last-sent timestamp stored as a string, not a DateTime.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanCloudHealthStatus : DynamicData
   {
      public bool? CollectorRunning { get; set; } 

      public string LastSentTimestamp { get; set; } 

      public bool? InternetConnectivity { get; set; } 

   }
}
