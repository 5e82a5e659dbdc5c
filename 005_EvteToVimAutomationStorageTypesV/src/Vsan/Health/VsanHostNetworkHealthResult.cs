/*
 * One host's network health: its subnets, multicast configuration, a VsanVmknicPresent flag and
 * one result per peer host. The flags are nullable.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostNetworkHealthResult
   {
      VMHost Host { get; }
      string[] IPSubnet { get; }
      bool? IssueFound { get; }
      string MulticastConfig { get; }
      VsanHostNetworkPeerHealthResult[] PeerNetworkHealth { get; }
      bool? VsanVmknicPresent { get; }
   }
}
