/*
 * Aggregates a cluster's network health: per-host VsanNetworkHealthResult entries, cluster-wide
 * check flags, lists of host names grouped by state, partition info and details on unexpected
 * hosts. Every flag is a Nullable<bool>, so each check has three states: true, false, or null when
 * no value was set. Code that reads these flags must handle null separately rather than treat it
 * as false.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanClusterNetworkHealthResult : DynamicData {
      public VsanNetworkHealthResult[] HostResults { get; set; }
      public System.Nullable<System.Boolean> IssueFound { get; set; }
      public System.Nullable<System.Boolean> VsanVmknicPresent { get; set; }
      public System.Nullable<System.Boolean> MatchingMulticastConfig { get; set; }
      public System.Nullable<System.Boolean> MatchingIpSubnets { get; set; }
      public System.Nullable<System.Boolean> PingTestSuccess { get; set; }
      public System.Nullable<System.Boolean> LargePingTestSuccess { get; set; }
      public System.Nullable<System.Boolean> HostLatencyCheckSuccess { get; set; }
      public System.Nullable<System.Boolean> PotentialMulticastIssue { get; set; }
      /// <summary>
      /// The host lists from here on hold plain name strings, unlike InfoAboutUnexpectedHosts,
      /// which carries structured VsanQueryResultHostInfo entries.
      /// </summary>
      public System.String[] OtherHostsInVsanCluster { get; set; }
      public VsanClusterNetworkPartitionInfo[] Partitions { get; set; }
      public System.String[] HostsWithVsanDisabled { get; set; }
      public System.String[] HostsDisconnected { get; set; }
      public System.String[] HostsCommFailure { get; set; }
      public System.String[] HostsInEsxMaintenanceMode { get; set; }
      public System.String[] HostsInVsanMaintenanceMode { get; set; }
      public VsanQueryResultHostInfo[] InfoAboutUnexpectedHosts { get; set; }
      public System.Nullable<System.Boolean> ClusterInUnicastMode { get; set; }
      public System.Nullable<System.Boolean> ClusterInRDMAMode { get; set; }
   }
}
