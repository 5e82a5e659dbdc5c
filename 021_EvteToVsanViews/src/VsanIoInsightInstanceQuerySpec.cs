/*
 * Query spec by a state string and an entity reference id; both may be left null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIoInsightInstanceQuerySpec : DynamicData
   {
      public string State { get; set; } 

      public string EntityRefId { get; set; } 

   }
}
