/*
 * Preflight check issue subtype that adds an array of host references.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanHostsCompressionOnlyNotSupported : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue
   {
      public ManagedObjectReference[] Hosts { get; set; } 

   }
}
