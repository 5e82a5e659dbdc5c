/*
 * Gathers one host's network health: vmknic presence, IP subnets, peer and vMotion results,
 * multicast and unicast settings, RDMA and RDT protocol, server clusters and external peers. Every
 * flag here is nullable, so null means not reported rather than false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanNetworkHealthResult : DynamicData
   {
      public ManagedObjectReference Host { get; set; }
      public string Hostname { get; set; }
      public bool? VsanVmknicPresent { get; set; }
      public string[] IpSubnets { get; set; }
      public bool? IssueFound { get; set; }
      public VsanNetworkPeerHealthResult[] PeerHealth { get; set; }
      public VsanNetworkPeerHealthResult[] VMotionHealth { get; set; }
      public string MulticastConfig { get; set; }
      public string UnicastConfig { get; set; }
      public bool? InUnicast { get; set; }
      public bool? RdmaEnabled { get; set; }
      public string RdtConnProtocol { get; set; }
      public VsanServerClusterInfo[] ServerClusters { get; set; }
      public VsanNetworkPeerHealthResult[] ExternalPeerHealth { get; set; }
   }
}
