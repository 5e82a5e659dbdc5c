/*
 * Cluster health system status: the goal state and overall status, per-host results for tracked
 * hosts, and a separate list of untracked hosts.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHealthSystemStatusResult
   {
      string GoalState { get; }
      string Status { get; }
      VsanHostHealthSystemStatusResult[] TrackedHostStatus { get; }
      VMHost[] UntrackedHost { get; }
   }
}
