/*
 * A preflight check issue that adds the host references it concerns.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanDisallowEvacuateDataIssue : VsanUpgradeSystemPreflightCheckIssue
   {
      public ManagedObjectReference[] Hosts { get; set; }
   }
}
