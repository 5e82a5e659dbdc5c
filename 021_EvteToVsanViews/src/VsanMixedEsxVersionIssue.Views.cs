/*
 * A preflight check issue with no members of its own; the type alone tells it apart.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanMixedEsxVersionIssue : VsanUpgradeSystemPreflightCheckIssue
   {
   }
}
