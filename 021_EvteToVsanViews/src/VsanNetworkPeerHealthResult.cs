/*
 * Reports connectivity to one peer: the peer, its host name and vmknic, the source vmknic, small
 * and large ping success percentages, maximum latency, subnet match, a health-state string and
 * missed heartbeats. Every number and flag is nullable, so a missing value reads as null, not 0.
 * VsanServerClusterInfo holds an array of these.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanNetworkPeerHealthResult : DynamicData {
      public System.String Peer { get; set; }
      public System.String PeerHostname { get; set; }
      public System.String PeerVmknicName { get; set; }
      public System.Nullable<System.Int32> SmallPingTestSuccessPct { get; set; }
      public System.Nullable<System.Int32> LargePingTestSuccessPct { get; set; }
      public System.Nullable<System.Int64> MaxLatencyUs { get; set; }
      public System.Nullable<System.Boolean> OnSameIpSubnet { get; set; }
      public System.String SourceVmknicName { get; set; }
      public System.String ConnectivityHealthState { get; set; }
      public System.Nullable<System.Int32> MissingHeartBeatCount { get; set; }
   }
}
