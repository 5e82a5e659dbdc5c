/*
 * Pairs a DvsName string with an array of LAGInfo entries, which may be null or empty.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class LACPInfo : DynamicData
   {
      public string DvsName { get; set; } 

      public LAGInfo[] Lags { get; set; } 

   }
}
