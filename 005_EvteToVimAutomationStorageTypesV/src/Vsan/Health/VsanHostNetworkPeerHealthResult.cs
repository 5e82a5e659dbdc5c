/*
 * Connectivity from this host to one peer: the vmknic names at both ends, the peer IP, small and
 * large ping success percentages, maximum latency in microseconds, and whether the two hosts share
 * an IP subnet.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostNetworkPeerHealthResult
   {
      VMHost PeerHost { get; }
      string PeerIP { get; }
      string PeerVmknicName { get; }
      string SourceVmknicName { get; }
      int? SmallPingTestSuccessPercentage { get; }
      int? LargePingTestSuccessPercentage { get; }
      long? MaxLatencyMicroseconds { get; }
      bool? OnSameIPSubnet { get; }
   }
}
