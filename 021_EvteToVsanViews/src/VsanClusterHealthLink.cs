/*
 * Extends VsanClusterHealthLinkBase with a URL string and a category string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClusterHealthLink : VsanClusterHealthLinkBase
   {
      public string Url { get; set; } 

      public string Category { get; set; } 

   }
}
