/*
 * Turns raw vSAN health query results into the interop result objects that callers get back, and
 * runs the VM creation and network performance health tests for each cluster. The limit, network
 * and disk balance converters are handed dictionaries that map host names or disk UUIDs to
 * inventory objects. Each raw entry is resolved through those dictionaries, and byte counts are
 * converted where needed. The two test methods either read the most recent cached history entry or
 * start a live run through the shared `_healthService`, then pass the raw result to a converter.
 * Fault exceptions from the service are rethrown as errors tagged with the `_client` connection
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      #region Low VSAN Space Alarm Configuration

      #region Get Limit Health Information

      /// <summary>
      /// Builds the limit health result from three parts of the raw result: per-host results,
      /// host-failure simulations and hosts with communication failures. Hosts are resolved by name
      /// through `hostDictionary`, whose keys must match the host names the health service reports.
      /// </summary>
      private VsanLimitHealthResultInterop GetLimitHealth(
         VsanClusterLimitHealthResult vsanClusterLimitHealthResult,
         Cluster cluster, Dictionary<string, VMHost> hostDictionary)
      {
         //Host Results
         var hostLimitHealthResultList = new List<VsanHostLimitHealthResultInterop>();
         // A null `HostResults` still yields an empty array, not null, because the list is created
         // above and always converted with `ToArray`.
         if (vsanClusterLimitHealthResult.HostResults != null)
         {
            foreach (var vsanLimitHealthResult in vsanClusterLimitHealthResult.HostResults)
            {
               // If the host name is null or missing from the dictionary, `hostResult` stays null,
               // but the per-host entry is still added with a null host.
               VMHost hostResult = null;
               if (vsanLimitHealthResult.Hostname != null)
               {
                  hostDictionary.TryGetValue(vsanLimitHealthResult.Hostname, out hostResult);
               }

               // Only the total and used disk space are converted from bytes to GB here. The
               // component counts and the reservation cache sizes and reservations (`...B` fields)
               // are passed through unchanged.
               VsanHostLimitHealthResultImpl vsanHostLimitHealthResultImpl =
                  new VsanHostLimitHealthResultImpl(hostResult,
                     vsanLimitHealthResult.ComponentLimitHealth,
                     vsanLimitHealthResult.DiskFreeSpaceHealth,
                     vsanLimitHealthResult.FreeComponents,
                     vsanLimitHealthResult.IssueFound,
                     vsanLimitHealthResult.LowestFreeDiskSpacePct,
                     vsanLimitHealthResult.MaxComponents,
                     vsanLimitHealthResult.RcFreeReservationHealth,
                     vsanLimitHealthResult.ReservedRcSizeB,
                     VsanProxyObjectHelper.GetGBFromBytes(
                        vsanLimitHealthResult.TotalDiskSpaceB),
                     vsanLimitHealthResult.TotalRcSizeB,
                     VsanProxyObjectHelper.GetGBFromBytes(
                        vsanLimitHealthResult.UsedDiskSpaceB));

               hostLimitHealthResultList.Add(vsanHostLimitHealthResultImpl);
            }
         }

         //Cluster Results:Failure Simulation
         var hostFailureSimulationLimitResultList =
            new List<VsanHostFailureSimulationLimitResultInterop>();
         // Each what-if entry describes cluster capacity after `NumFailures` hosts fail. Entries
         // keep the service's order, and capacity values are again converted to GB.
         if (vsanClusterLimitHealthResult.WhatifHostFailures != null)
         {
            VsanHostFailureSimulationLimitResultImpl
               vsanHostFailureSimulationLimitResultImpl = null;

            foreach (var vsanClusterWhatifHostFailuresResult in
                     vsanClusterLimitHealthResult.WhatifHostFailures)
            {
               vsanHostFailureSimulationLimitResultImpl =
                  new VsanHostFailureSimulationLimitResultImpl(
                     vsanClusterWhatifHostFailuresResult.ComponentLimitHealth,
                     vsanClusterWhatifHostFailuresResult.DiskFreeSpaceHealth,
                     vsanClusterWhatifHostFailuresResult.NumFailures,
                     vsanClusterWhatifHostFailuresResult.RcFreeReservationHealth,
                     VsanProxyObjectHelper.GetGBFromBytes(
                        vsanClusterWhatifHostFailuresResult.TotalCapacityB),
                     vsanClusterWhatifHostFailuresResult.TotalComponents,
                     vsanClusterWhatifHostFailuresResult.TotalRcReservationB,
                     vsanClusterWhatifHostFailuresResult.TotalRcSizeB,
                     VsanProxyObjectHelper.GetGBFromBytes(
                        vsanClusterWhatifHostFailuresResult.TotalUsedCapacityB),
                     vsanClusterWhatifHostFailuresResult.UsedComponents);
               hostFailureSimulationLimitResultList.Add(
                  vsanHostFailureSimulationLimitResultImpl);
            }
         }
         // Unlike the host results, this stays null when the source list is null, so consumers
         // must tell a null array apart from an empty one.
         VMHost[] hostsCommFailureList = null;
         if (vsanClusterLimitHealthResult.HostsCommFailure != null)
         {
            var tempHostFailureList = new List<VMHost>();
            foreach (var hostsCommFailure in vsanClusterLimitHealthResult.HostsCommFailure)
            {
               VMHost tempHost = null;

               // Names not found in the dictionary are dropped, so the array can be shorter than
               // the source list. For example, three names with one unknown give two hosts.
               if (hostDictionary.TryGetValue(hostsCommFailure, out tempHost))
               {
                  tempHostFailureList.Add(tempHost);
               }
            }
            hostsCommFailureList = tempHostFailureList.ToArray();
         }
         // The cluster-level health flags are copied as they are. Only the host and simulation
         // data built above are new objects.
         VsanLimitHealthResultInterop vsanLimitHealthResultImpl =
            new VsanLimitHealthResultImpl(
               vsanClusterLimitHealthResult.ComponentLimitHealth,
               vsanClusterLimitHealthResult.DiskFreeSpaceHealth,
               hostLimitHealthResultList.ToArray(),
               hostsCommFailureList,
               vsanClusterLimitHealthResult.IssueFound,
               vsanClusterLimitHealthResult.RcFreeReservationHealth,
               hostFailureSimulationLimitResultList.ToArray());

         return vsanLimitHealthResultImpl;
      }

      #endregion

      #endregion

      #region Get Network Health Information

      /// <summary>
      /// Converts a cluster network health result into interop form. Hosts are matched by name for
      /// per-host, peer and status lists, and by vSAN node UUID for partitions, because partition
      /// entries list UUIDs rather than names.
      /// </summary>
      private VsanNetworkHealthResultInterop GetNetworkHealth(
         VsanClusterNetworkHealthResult vsanClusterNetworkHealthResult,
         Cluster cluster, Dictionary<string, VMHost> hostDictionary)
      {
         var vsanHostNetworkHealthResultList =
            new List<VsanHostNetworkHealthResultInterop>();
         // Maps the vSAN node UUID of each host to its inventory host. Partition membership is
         // resolved through this map.
         var uuidHostMap = new Dictionary<string, VMHostInterop>();

         // This queries each host's vSAN system view once per host, before any results are read,
         // so the cost grows with the size of `hostDictionary`.
         foreach (var h in hostDictionary.Values)
         {
            var view = GetHostVsanSystem(h.Id);
            // Loads the `Config` property into the view. Without it, reading
            // `Config.ClusterInfo.NodeUuid` below would have no data to read.
            view.UpdateViewData("Config");

            // `Dictionary.Add` throws if two hosts report the same node UUID.
            uuidHostMap.Add(view.Config.ClusterInfo.NodeUuid, h as VMHostInterop);
         }

         if (vsanClusterNetworkHealthResult.HostResults != null)
         {
            foreach (var vsanNetworkHealthResult
               in vsanClusterNetworkHealthResult.HostResults)
            {
               VMHost hostResult = null;
               if (vsanNetworkHealthResult.Hostname != null)
               {
                  hostDictionary.TryGetValue(vsanNetworkHealthResult.Hostname, 
                     out hostResult);
               }
               // Stays null when the host has no peer health data, rather than becoming an empty
               // array.
               VsanHostNetworkPeerHealthResult[] vsanNetworkPeerHealthResultList = null;
               if (vsanNetworkHealthResult.PeerHealth != null)
               {
                  var tempPeerList = new List<VsanHostNetworkPeerHealthResult>();
                  foreach (var vsanNetworkPeerHealthResult 
                     in vsanNetworkHealthResult.PeerHealth)
                  {
                     // A peer name that is not in the dictionary leaves `peerHost` null, but the
                     // peer's ping, latency and subnet figures are still kept.
                     VMHost peerHost = null;
                     if (vsanNetworkPeerHealthResult.PeerHostname != null)
                     {
                        hostDictionary.TryGetValue(
                           vsanNetworkPeerHealthResult.PeerHostname, out peerHost);
                     }
                     VsanHostNetworkPeerHealthResultImpl 
                        vsanHostNetworkPeerHealthResultImpl =
                           new VsanHostNetworkPeerHealthResultImpl(peerHost,
                              vsanNetworkPeerHealthResult.Peer,
                              vsanNetworkPeerHealthResult.PeerVmknicName,
                              vsanNetworkPeerHealthResult.SourceVmknicName,
                              vsanNetworkPeerHealthResult.SmallPingTestSuccessPct,
                              vsanNetworkPeerHealthResult.LargePingTestSuccessPct,
                              vsanNetworkPeerHealthResult.MaxLatencyUs,
                              vsanNetworkPeerHealthResult.OnSameIpSubnet);
                     tempPeerList.Add(vsanHostNetworkPeerHealthResultImpl);
                  }
                  vsanNetworkPeerHealthResultList = tempPeerList.ToArray();
               }
               // The per-host entry is added even when the host itself could not be resolved, in
               // which case `hostResult` is null.
               VsanHostNetworkHealthResultImpl vsanHostNetworkHealthResult =
                  new VsanHostNetworkHealthResultImpl(hostResult,
                     vsanNetworkHealthResult.IpSubnets,
                     vsanNetworkHealthResult.IssueFound,
                     vsanNetworkHealthResult.MulticastConfig,
                     vsanNetworkHealthResult.VsanVmknicPresent,
                     vsanNetworkPeerHealthResultList);
               vsanHostNetworkHealthResultList.Add(vsanHostNetworkHealthResult);
            }
         }
         var clusterNetworkPartitionList =
            new List<VsanClusterNetworkPartitionInterop>();
         if (vsanClusterNetworkHealthResult.Partitions != null)
         {
            foreach (var vsanClusterNetworkPartitionInfo in
                     vsanClusterNetworkHealthResult.Partitions)
            {
               var vmhostInteropList = new List<VMHostInterop>();
               // The indexer throws `KeyNotFoundException` if a partition lists a UUID that no
               // host in the dictionary reported. This differs from the name lookups, which drop
               // unknown entries.
               foreach (var host in vsanClusterNetworkPartitionInfo.Hosts)
               {
                  vmhostInteropList.Add(uuidHostMap[host]);
               }

               VMHost[] vmHosts = vmhostInteropList.ToArray();

               // Each partition becomes one object holding its hosts. For example, a split cluster
               // with UUIDs {a,b} and {c} gives two partitions of two hosts and one host.
               VsanClusterNetworkPartitionImpl vsanClusterNetworkPartitionImpl = 
                  new VsanClusterNetworkPartitionImpl(vmHosts);
               clusterNetworkPartitionList.Add(vsanClusterNetworkPartitionImpl);
            }
         }
         // These cluster-wide flags are nullable and passed through unchanged, so null means the
         // service gave no value.
         bool? issueFound = vsanClusterNetworkHealthResult.IssueFound;
         bool? largePingTestSuccess = vsanClusterNetworkHealthResult.LargePingTestSuccess;
         bool? matchingIpSubnets = vsanClusterNetworkHealthResult.MatchingIpSubnets;
         bool? matchingMulticastConfig = vsanClusterNetworkHealthResult.MatchingMulticastConfig;
         bool? pingTestSuccess = vsanClusterNetworkHealthResult.PingTestSuccess;
         bool? potentialMulticastIssue = vsanClusterNetworkHealthResult.PotentialMulticastIssue;
         bool? vsanVmknicPresent = vsanClusterNetworkHealthResult.VsanVmknicPresent;
         // Each of the five host lists below follows the same rule. A null source gives a null
         // array, and names not in `hostDictionary` are skipped.
         VMHost[] hostsCommFailure = null;
         if (vsanClusterNetworkHealthResult.HostsCommFailure != null)
         {
            var tempHostFailureList = new List<VMHost>();
            foreach (var commFailureHostName
               in vsanClusterNetworkHealthResult.HostsCommFailure)
            {
               VMHost tempHost = null;

               if (hostDictionary.TryGetValue(commFailureHostName, out tempHost))
               {
                  tempHostFailureList.Add(tempHost);
               }
            }
            hostsCommFailure = tempHostFailureList.ToArray();
         }
         VMHost[] hostsDisconnected = null;
         if (vsanClusterNetworkHealthResult.HostsDisconnected != null)
         {
            var tempHostDisconnectList = new List<VMHost>();
            foreach (var disconnectedHostName
               in vsanClusterNetworkHealthResult.HostsDisconnected)
            {
               VMHost tempHost = null;
               if (hostDictionary.TryGetValue(disconnectedHostName, out tempHost))
               {
                  tempHostDisconnectList.Add(tempHost);
               }
            }
            hostsDisconnected = tempHostDisconnectList.ToArray();
         }
         VMHost[] hostsInEsxMaintenanceMode = null;
         if (vsanClusterNetworkHealthResult.HostsInEsxMaintenanceMode != null)
         {
            var tempHostsInEsxMaintenanceMode = new List<VMHost>();
            foreach (var esxMaintenanceHostName
               in vsanClusterNetworkHealthResult.HostsInEsxMaintenanceMode)
            {
               VMHost tempHost = null;
               if (hostDictionary.TryGetValue(esxMaintenanceHostName, out tempHost))
               {
                  tempHostsInEsxMaintenanceMode.Add(tempHost);
               }
            }
            hostsInEsxMaintenanceMode = tempHostsInEsxMaintenanceMode.ToArray();
         }
         VMHost[] hostsInVsanMaintenanceMode = null;
         if (vsanClusterNetworkHealthResult.HostsInVsanMaintenanceMode != null)
         {
            var tempHostsInVsanMaintenanceMode = new List<VMHost>();
            foreach (var vsanMaintenanceHostName
               in vsanClusterNetworkHealthResult.HostsInVsanMaintenanceMode)
            {
               VMHost tempHost = null;
               if (hostDictionary.TryGetValue(vsanMaintenanceHostName, out tempHost))
               {
                  tempHostsInVsanMaintenanceMode.Add(tempHost);
               }
            }
            hostsInVsanMaintenanceMode = tempHostsInVsanMaintenanceMode.ToArray();
         }
         VMHost[] hostsWithVsanDisabled = null;
         if (vsanClusterNetworkHealthResult.HostsWithVsanDisabled != null)
         {
            var tempHostsWithVsanDisabled = new List<VMHost>();
            foreach (var vsanDisabledHostName
               in vsanClusterNetworkHealthResult.HostsWithVsanDisabled)
            {
               VMHost tempHost = null;
               if (hostDictionary.TryGetValue(vsanDisabledHostName, out tempHost))
               {
                  tempHostsWithVsanDisabled.Add(tempHost);
               }
            }
            hostsWithVsanDisabled = tempHostsWithVsanDisabled.ToArray();
         }
         // Argument order must match the constructor's parameter order. Many of these parameters
         // are adjacent `bool?` or `VMHost[]` values, so swapping two would still compile.
         VsanNetworkHealthResultImpl clusterNetworkHealthResult =
            new VsanNetworkHealthResultImpl(vsanHostNetworkHealthResultList.ToArray(),
               hostsCommFailure, hostsDisconnected, hostsInEsxMaintenanceMode,
               hostsInVsanMaintenanceMode, hostsWithVsanDisabled,
               issueFound, largePingTestSuccess, matchingIpSubnets, matchingMulticastConfig,
               clusterNetworkPartitionList.ToArray(), pingTestSuccess,
               potentialMulticastIssue, vsanVmknicPresent);
         return clusterNetworkHealthResult;
      }

      #endregion

      #region Get Data Distribution

      /// <summary>
      /// Pairs each per-disk balance entry with its disk object through the caller's UUID map. An
      /// empty array is returned when the summary has no disks.
      /// </summary>
      private VsanDiskBalanceResultInterop[] GetDiskBalance(
         VsanClusterBalanceSummary vsanClusterBalanceSummary,
         Dictionary<string, VsanDisk> vsanUuidToDiskMap)
      {
         var vsanClusterDataDistributionList = new List<VsanDiskBalanceResultInterop>();
         if (vsanClusterBalanceSummary.Disks != null)
         {
            foreach (var vsanClusterBalancePerDiskInfo in vsanClusterBalanceSummary.Disks)
            {
               VsanDisk vsanDiskResult = null;
               // If the UUID is null or not in the map, the disk stays null, but the entry's
               // balance figures are still returned.
               if (vsanClusterBalancePerDiskInfo.Uuid != null)
               {
                  vsanUuidToDiskMap.TryGetValue(vsanClusterBalancePerDiskInfo.Uuid, 
                     out vsanDiskResult);
               }
               
               // The summary-wide `VarianceThreshold` is copied into every per-disk result, so
               // each entry can be compared against the same threshold on its own.
               VsanDiskBalanceResultImpl vsanDiskBalanceResult = new VsanDiskBalanceResultImpl(
                  vsanDiskResult,
                  vsanClusterBalancePerDiskInfo.DataToMoveB,
                  vsanClusterBalancePerDiskInfo.Fullness,
                  vsanClusterBalancePerDiskInfo.FullnessAboveThreshold,
                  vsanClusterBalancePerDiskInfo.Variance,
                  vsanClusterBalanceSummary.VarianceThreshold);
               vsanClusterDataDistributionList.Add(vsanDiskBalanceResult);
            }
         }
         return vsanClusterDataDistributionList.ToArray();
      }
      #endregion

      #region Cluster Health Test
      #region VM Creation Test

      /// <summary>
      /// Returns one VM creation test result per cluster, in the order the clusters are given. In
      /// cached mode, a cluster with no history adds no entry, so the output can be shorter than
      /// the input.
      /// </summary>
      public VsanVMCreationTestResultInterop[] TestVsanVMCreation(
         Cluster[] clusterList, int? timeout, bool useCache)
      {
         var vsanVMCreationTestResultList = new List<VsanVMCreationTestResultInterop>();
         // When no timeout is given, 120 is used.
         if (timeout == null)
         {
            timeout = 120;
         }
         foreach (var currentCluster in clusterList)
         {
            // Validation happens outside the `try` block, so its exceptions are not converted by
            // the fault handler below.
            var clusterRef = ValidateClusterAndGetView(currentCluster).MoRef;
            try
            {
               if (useCache)
               {
                  // Reads stored results from earlier runs, and only the first element is used.
                  var arrayList = _healthService.VsanQueryVcClusterCreateVmHealthHistoryTest(clusterRef);

                  if (arrayList.HasValue())
                  {
                     var item = ConvertVsanVMCreationTestResult(arrayList[0], currentCluster);
                     vsanVMCreationTestResultList.Add(item);
                  }
                  else
                  {
                     // With no cached entry, the error goes to the error service instead of being
                     // thrown here, and no result is added for this cluster.
                     var error = new VimException(
                        "Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound",
                        ErrorCategory.InvalidOperation,
                        String.Format(
                           Strings
                              .Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound,
                           currentCluster.Name));
                     
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(error);                    
                  }
               }
               else
               {
                  // Runs a new test on the cluster and waits up to `timeout`. The nullable value
                  // is cast, which is valid because it was defaulted above.
                  var tempResult = _healthService.VsanQueryVcClusterCreateVmHealthTest(clusterRef, (int) timeout);
                  var item = ConvertVsanVMCreationTestResult(tempResult, currentCluster);
                  vsanVMCreationTestResultList.Add(item);
               }
            }
            catch (System.ServiceModel.FaultException ex)
            {
               // A fault from any cluster is converted and rethrown, which stops the loop, so
               // results already gathered for earlier clusters are not returned.
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, null,
                  "Storage_Impl_VsanServiceImpl_ErrorTestingCreateVMTest",
                  _client.VIClient.ConnectionId);
            }
         }
         return vsanVMCreationTestResultList.ToArray();
      }

      /// <summary>
      /// Builds the cluster-level result from the raw test result. Each host entry is linked to its
      /// inventory host, and every fault message from every host is gathered into one text.
      /// </summary>
      private VsanVMCreationTestResultInterop ConvertVsanVMCreationTestResult(
         VsanClusterCreateVmHealthTestResult result, Cluster cluster)
      {
         var vsanHostVMCreationTestResultList = new List<VsanHostVMCreationTestResultImpl>();
         // Stays null when no host reported a fault message, so consumers should treat a null
         // value as "no details".
         string errorDetails = null;

         var allHosts = new List<VIContainerInterop>();
         allHosts.Add(cluster as ClusterInterop);

         if (result.HostResults != null)
         {
            // Gets the inventory hosts under this cluster once and then reuses them for every host
            // result, instead of querying once per host.
            var allVmHosts = _client.VIClient.InventoryService.GetVMHost(null, null, allHosts, true);

            foreach (var hostResult in result.HostResults)
            {
               // Matches by exact host name. If no inventory host has that name, `FirstOrDefault`
               // gives null, and the entry carries a null host with its state.
               VsanHostVMCreationTestResultImpl entry = new VsanHostVMCreationTestResultImpl(
                  allVmHosts.FirstOrDefault(hostInArray => hostInArray.Name.Equals(hostResult.Hostname)), hostResult.State);

               if (hostResult.Fault?.Fault != null)
               {
                  var fault = hostResult.Fault.Fault;
                  if (fault.FaultMessage != null)
                  {
                     foreach (var localizableMessage in fault.FaultMessage)
                     {
                        if (localizableMessage.Message != null)
                        {
                           // Messages are joined as "host : message" lines separated by newlines.
                           // For example, two messages from h1 and one from h2 give "h1 : m1\nh1 :
                           // m2\nh2 : m3".
                           if (errorDetails == null)
                           {
                              errorDetails = string.Format("{0} : {1}",
                                 hostResult.Hostname, localizableMessage.Message);
                           }
                           else
                           {
                              errorDetails = string.Format("{0}\n{1} : {2}", errorDetails,
                                 hostResult.Hostname, localizableMessage.Message);
                           }
                        }
                     }
                  }
               }
               // Every host result is added, whether or not it carried a fault.
               vsanHostVMCreationTestResultList.Add(entry);
            }
            // The overall status, its description and the timestamp come from `ClusterResult`. The
            // error details gathered above sit alongside them.
            VsanVMCreationTestResultImpl clusterVMCreationTestResult =
               new VsanVMCreationTestResultImpl(cluster, errorDetails,
                  result.ClusterResult.OverallStatusDescription,
                  result.ClusterResult.OverallStatus,
                  result.ClusterResult.Timestamp,
                  vsanHostVMCreationTestResultList.ToArray());
            return clusterVMCreationTestResult;
         }
         // Reached only when `HostResults` is null. Both the cached and the live callers then fail
         // with the not-found error, even if a cluster-level result exists.
         throw new VimException("Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound",
            ErrorCategory.InvalidOperation,
            string.Format(Strings.
               Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound,
               cluster.Name));
      }

      #endregion

      #region Performance Test
      /// <summary>
      /// Tests VSAN Network Performance by running the network performance test
      /// </summary>
      /// <param name="clusterList">the clusters on which the network performance test is for</param>
      /// <param name="useCache">true to use the cached health test result</param>
      /// <param name="durationInSecond">the test duration</param>
      public VsanNetworkPerformanceTestResultInterop[] TestVsanNetworkPerformance(
         Cluster[] clusterList, bool useCache, int? durationInSecond)
      {
         // One entry is added per cluster view returned below. In cached mode with no history, the
         // entry is still added and built from a null result.
         var vsanNetworkPerformanceTestResultInteropList = new List<VsanNetworkPerformanceTestResultInterop>();

         // Get the ClusterComputeResource
         var clusterAllProps = ViewUtils.GetClusterViewsById(_client.StorageVimClient,
            _client.VIClient, Array.ConvertAll(clusterList, c => c.Id).ToList(),
            new[] { "name" });

         // Only the `name` property is loaded for each view. It is used in the not-found message
         // and to create the lazily loaded cluster passed to the converter.
         foreach (var currentCluster in clusterAllProps)
         {

            // Get the MorObject reference from the cluster compute resource
            var clusterRef = currentCluster.MoRef;

            // Stays null when cached mode finds no history, and the null is still passed to the
            // converter below.
            VsanClusterNetworkLoadTestResult result = null;
            try
            {
               if (useCache)
               {
                  // Only the newest stored result, element 0, is used.
                  var arrayList = _healthService.VsanQueryVcClusterNetworkPerfHistoryTest(clusterRef);
                  if (arrayList.HasValue())
                  {
                     result = arrayList[0];
                  }
                  else
                  {
                     var error = new VimException(
                        "Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound",
                        ErrorCategory.InvalidOperation,
                        String.Format(Strings.
                           Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound,
                           currentCluster.Name));

                     // The missing result is reported through the error service, and processing
                     // continues to the conversion step with a null result.
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                  }
               }
               else
               {
                  // Check the vSAN API version
                  bool requireLegacyNetworkPerfRun =
                     !_client.VsanViewService.IsVsanApiVersionSupported("vSAN 6.7U1");

                  // On a vSAN API older than the version checked above, the legacy form of the
                  // test runs without a duration. On newer APIs, `durationInSecond` is passed,
                  // which may be null.
                  if (requireLegacyNetworkPerfRun)
                  {
                     result = _healthService.VsanQueryVcClusterNetworkPerfTest(
                        clusterRef, requireLegacyNetworkPerfRun);
                  }
                  else
                  {
                     result = _healthService.VsanQueryVcClusterNetworkPerfTest(
                        clusterRef, requireLegacyNetworkPerfRun, durationInSecond);
                  }
               }
            }
            catch (System.ServiceModel.FaultException ex)
            {
               // A fault from any cluster is rethrown, and the results collected for earlier
               // clusters are discarded.
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, null,
                  "Storage_Impl_VsanServiceImpl_ErrorTestingNetworkPerformanceTest",
                  _client.VIClient.ConnectionId);
            }

            // Conversion runs outside the `try` block, so exceptions it raises are not converted
            // by the fault handler above. The `useCache` flag is passed so the converter knows
            // which mode produced the result.
            var vsanNetworkPerformanceResultImpl = ConvertNetworkPerfTestResult(result, 
               GetLazyInitClusterFromView(currentCluster), useCache);
            vsanNetworkPerformanceTestResultInteropList.Add(vsanNetworkPerformanceResultImpl);
         }

         return vsanNetworkPerformanceTestResultInteropList.ToArray();
      }

      #endregion
      #endregion
   }
}
