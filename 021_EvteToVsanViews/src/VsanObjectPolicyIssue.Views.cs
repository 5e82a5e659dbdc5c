/*
 * A preflight check issue that lists the affected object UUIDs as strings.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanObjectPolicyIssue : VsanUpgradeSystemPreflightCheckIssue
   {
      public string[] Uuids { get; set; }
   }
}
