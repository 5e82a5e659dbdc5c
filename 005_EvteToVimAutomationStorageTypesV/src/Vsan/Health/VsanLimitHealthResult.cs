/*
 * Cluster limit health: component, free disk space and read-cache reservation health strings, a
 * result per host, the hosts listed under HostCommunicationFailure, and the results for simulated
 * host failures.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanLimitHealthResult
   {
      string ComponentLimitHealth { get; }
      string DiskFreeSpaceHealth { get; }
      VsanHostLimitHealthResult[] HostResult { get; }
      VMHost[] HostCommunicationFailure { get; }
      bool IssueFound { get; }
      string ReadCacheFreeReservationHealth { get; }
      VsanHostFailureSimulationLimitResult[] HostFailureSimulationResult { get; }
   }
}
