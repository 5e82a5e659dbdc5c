/*
 * Describes a server cluster by its reference, with per-peer VsanNetworkPeerHealthResult entries
 * and its VsanClusterMembershipInfo.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanServerClusterInfo : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Cluster { get; set; }
      public VsanNetworkPeerHealthResult[] PeerHealth { get; set; }
      public VsanClusterMembershipInfo Membership { get; set; }
   }
}
