/*
 * Describes one downloadable item by URL, SHA1 sum string, format type and item id.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanDownloadItem : DynamicData
   {
      public string Url { get; set; }
      public string Sha1sum { get; set; }
      public string FormatType { get; set; }
      public string ItemId { get; set; }
   }
}
