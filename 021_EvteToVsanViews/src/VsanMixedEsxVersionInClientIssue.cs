/*
 * Preflight check issue subtype that adds only a cluster name.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanMixedEsxVersionInClientIssue : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue
   {
      public string ClusterName { get; set; } 

   }
}
