/*
 * Cluster network health: one result per host, and host lists for communication failure,
 * disconnection, ESX or vSAN maintenance mode, and vSAN disabled. It also holds nullable
 * cluster-wide flags for the ping, subnet, multicast and vmknic checks, plus any network
 * partitions.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanNetworkHealthResult
   {
      VsanHostNetworkHealthResult[] HostResult { get; }
      VMHost[] HostCommunicationFailure { get; }
      VMHost[] HostDisconnected { get; }
      VMHost[] HostInEsxMaintenanceMode { get; }
      VMHost[] HostInVsanMaintenanceMode { get; }
      VMHost[] HostWithVsanDisabled { get; }
      bool? IssueFound { get; }
      bool? LargePingTestSuccess { get; }
      bool? MatchingIPSubnets { get; }
      bool? MatchingMulticastConfig { get; }
      bool? PingTestSuccess { get; }
      bool? PotentialMulticastIssue { get; }
      bool? VsanVmknicPresent { get; }
      VsanClusterNetworkPartition[] NetworkPartition { get; }
   }
}
