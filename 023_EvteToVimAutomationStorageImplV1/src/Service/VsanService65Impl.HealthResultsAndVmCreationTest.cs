/*
 * Turns health-service responses into the storage module's result objects, and runs or reads the
 * create-VM test for each cluster. The private converters each take one raw response and resolve
 * host strings through a caller-supplied dictionary keyed by string, so a string with no match
 * yields a null host or is dropped from a list. Value-type fields that come with a Specified flag
 * become nullable values, so a field the service did not send reads as null rather than 0 or
 * false. TestVsanVMCreation sends either a history query or a new-test request through
 * _vsanHealthServiceProxy, with _healthService as the target, and passes each cluster's result to
 * ConvertVsanVMCreationTestResult, which matches hosts by name against an inventory query. Service
 * FaultExceptions are rethrown as VI errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using VcsInterop = EvteTo.VimAutomation.ViCore.Interop.V1;
using VsanApi_650 = EvteTo.VimAutomation.Storage.Impl.V1.VsanApi65;
using STypes = EvteTo.VimAutomation.Storage.Types.V1;
using SImpl = EvteTo.VimAutomation.Storage.Impl.V1;
using SInterop = EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using VsanHealthSystem_650 = EvteTo.VimAutomation.Storage.Impl.V1.VsanApi65.VsanhealthPortType;
using VSAN_TYPES = EvteTo.VimAutomation.Storage.Impl.V1.VsanApi65.VsanhealthPortType;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.VM.Guest;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using Newtonsoft.Json;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Policy;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanService65Impl : EvteTo.VimAutomation.Storage.Interop.V1.Service.VsanService
    {
        #region Private methods
        // Private methods

        /// <summary>
        /// Retrieves a Create VM health objet.
        /// </summary>
        private SInterop.Vsan.VsanHostVMCreationTestResultInterop[] GetCreateVmHealth(VsanApi_650.VsanHostCreateVmHealthTestResult[] vsanHostCreateVmHealthTestResult,
            EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster, Dictionary<string, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostDictionary)
        {
            // Builds one host result per service entry, in the order of the service's array; an
            // empty input array yields an empty result array.
            List<SImpl.Vsan.VsanHostVMCreationTestResultImpl> hostTestResultCollection = new List<VsanHostVMCreationTestResultImpl>();
            string faultMessage = null;

            // The input array is enumerated without a null check, so the caller must pass a
            // non-null array.
            foreach (VsanApi_650.VsanHostCreateVmHealthTestResult testResult in vsanHostCreateVmHealthTestResult)
            {
                VMHost vmHost = null;
                // TryGetValue leaves vmHost null when testResult.hostname is not a key, so the
                // entry is still kept, with a null host, rather than skipped.
                hostDictionary.TryGetValue(testResult.hostname, out vmHost);
                // The state string from the service is passed through unchanged alongside the
                // resolved host.
                SImpl.Vsan.VsanHostVMCreationTestResultImpl testResultImpl = new SImpl.Vsan.VsanHostVMCreationTestResultImpl(vmHost, testResult.state);

                // Both the fault wrapper and its inner fault can be absent; messages are read only
                // when both are present.
                if (testResult.fault != null && testResult.fault.fault != null)
                {
                    VsanApi_650.MethodFault fault = testResult.fault.fault;
                    if (fault.faultMessage != null)
                    {
                        foreach (VsanApi_650.LocalizableMessage message in fault.faultMessage)
                        {
                            if (message.message != null)
                            {
                                // Each message becomes one line ending in a newline, and
                                // concatenating onto the initial null gives just the new text; for
                                // example, host h1 with messages a and b yields "h1 : a\nh1 :
                                // b\n".
                                faultMessage += testResult.hostname + " : " + message.message + "\n";
                            }
                        }
                    }
                }

                hostTestResultCollection.Add(testResultImpl);
            }

            return hostTestResultCollection.ToArray();
        }

        /// <summary>
        /// Retrieves HCL information.
        /// </summary>
        private SInterop.Vsan.Health.VsanHclResultInterop GetHclInfo(VsanApi_650.VsanClusterHclInfo vsanClusterHclInfo, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster, Dictionary<string, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostDictionary)
        {
            // The host list is always turned into an array for the result, so a response with no
            // host entries gives an empty array, not null.
            List<SImpl.Vsan.Health.VsanHostHclResultImpl> hostResults = new List<EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHostHclResultImpl>();

            if (vsanClusterHclInfo.hostResults != null)
            {
                foreach (VsanApi_650.VsanHostHclInfo hostHclInfo in vsanClusterHclInfo.hostResults)
                {

                    VMHost vmHost = null;
                    // A host name that is not a key in hostDictionary leaves vmHost null; the HCL
                    // entry is still kept.
                    hostDictionary.TryGetValue(hostHclInfo.hostname, out vmHost);
                    string error = null;
                    // Only the localized text of a per-host error is carried over; error stays
                    // null when the service reports none.
                    if (hostHclInfo.error != null)
                    {
                        error = hostHclInfo.error.localizedMessage;
                    }
                    SImpl.Vsan.Health.VsanHostHclResultImpl hostHclResultImpl = new SImpl.Vsan.Health.VsanHostHclResultImpl(vmHost, error, hostHclInfo.hclChecked, hostHclInfo.releaseName);
                    hostResults.Add(hostHclResultImpl);
                }
            }

            DateTime? hclDbLastUpdate = null;
            // hclDbLastUpdate is a value type in the response, so its Specified flag tells whether
            // the service sent it; without this check a date that was not sent would show as
            // DateTime's default instead of null.
            if (vsanClusterHclInfo.hclDbLastUpdateSpecified)
            {
                hclDbLastUpdate = vsanClusterHclInfo.hclDbLastUpdate;
            }

            // hclDbAgeHealth is passed through unchanged from the cluster-level response.
            EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHclResultImpl vsanHclResultImpl = new EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHclResultImpl(vsanClusterHclInfo.hclDbAgeHealth, hclDbLastUpdate, hostResults.ToArray());
            return vsanHclResultImpl;
        }

        /// <summary>
        /// Retrieves a limit health object.
        /// </summary>
        private SInterop.Vsan.Health.VsanLimitHealthResultInterop GetLimitHealth(VsanApi_650.VsanClusterLimitHealthResult vsanClusterLimitHealthResult, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster, Dictionary<string, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostDictionary)
        {
            // Each per-host limit entry maps to one result, in the service's order; a missing
            // hostResults array gives an empty array.
            List<SImpl.Vsan.Health.VsanHostLimitHealthResultImpl> hostResults = new List<EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHostLimitHealthResultImpl>();
            if (vsanClusterLimitHealthResult.hostResults != null)
            {
                foreach (VsanApi_650.VsanLimitHealthResult limitHealthResult in vsanClusterLimitHealthResult.hostResults)
                {
                    VMHost vmHost = null;
                    // Dictionary.TryGetValue throws ArgumentNullException for a null key, so
                    // entries without a host name skip the lookup and keep a null host.
                    if (limitHealthResult.hostname != null)
                    {
                        hostDictionary.TryGetValue(limitHealthResult.hostname, out vmHost);
                    }
                    // Total and used disk space go through VsanProxyObjectHelper.GetGBFromBytes,
                    // while reservedRcSizeB and totalRcSizeB are passed on as received, so the
                    // fields of one result are not all in the same unit.
                    SImpl.Vsan.Health.VsanHostLimitHealthResultImpl vsanHostLimitHealthResultImpl = new EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHostLimitHealthResultImpl(vmHost, limitHealthResult.componentLimitHealth, limitHealthResult.diskFreeSpaceHealth, limitHealthResult.freeComponents, limitHealthResult.issueFound,
                                                                limitHealthResult.lowestFreeDiskSpacePct, limitHealthResult.maxComponents, limitHealthResult.rcFreeReservationHealth, limitHealthResult.reservedRcSizeB, VsanProxyObjectHelper.GetGBFromBytes(limitHealthResult.totalDiskSpaceB), limitHealthResult.totalRcSizeB,
                                                                VsanProxyObjectHelper.GetGBFromBytes(limitHealthResult.usedDiskSpaceB));
                    hostResults.Add(vsanHostLimitHealthResultImpl);
                }
            }

            // Each what-if entry maps to one result with numFailures as sent; totalCapacityB and
            // totalUsedCapacityB are converted with GetGBFromBytes, like the per-host disk figures
            // above.
            List<SImpl.Vsan.Health.VsanHostFailureSimulationLimitResultImpl> whatIfHostFailures = new List<VsanHostFailureSimulationLimitResultImpl>();
            if (vsanClusterLimitHealthResult.whatifHostFailures != null)
            {
                SImpl.Vsan.Health.VsanHostFailureSimulationLimitResultImpl vsanHostFailureSimulationLimitResultImpl = null;
                foreach (VsanApi_650.VsanClusterWhatifHostFailuresResult failureResult in vsanClusterLimitHealthResult.whatifHostFailures)
                {
                    vsanHostFailureSimulationLimitResultImpl = new VsanHostFailureSimulationLimitResultImpl(failureResult.componentLimitHealth, failureResult.diskFreeSpaceHealth, failureResult.numFailures,
                                                                failureResult.rcFreeReservationHealth, VsanProxyObjectHelper.GetGBFromBytes(failureResult.totalCapacityB), failureResult.totalComponents, failureResult.totalRcReservationB,
                                                                failureResult.totalRcSizeB, VsanProxyObjectHelper.GetGBFromBytes(failureResult.totalUsedCapacityB), failureResult.usedComponents);
                    whatIfHostFailures.Add(vsanHostFailureSimulationLimitResultImpl);
                }
            }

            // hostsCommFailure stays null when the service sent no list, but becomes an array,
            // possibly empty, when it did. Strings with no match in hostDictionary are dropped, so
            // the array can be shorter than the service's list.
            VMHost[] hostsCommFailure = null;
            if (vsanClusterLimitHealthResult.hostsCommFailure != null)
            {
                List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> failedHosts = new List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost>();
                foreach (string hostMoRef in vsanClusterLimitHealthResult.hostsCommFailure)
                {
                    EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost vmHostObj = null;
                    if (hostDictionary.TryGetValue(hostMoRef, out vmHostObj))
                    {
                        failedHosts.Add(vmHostObj);
                    }
                }
                hostsCommFailure = failedHosts.ToArray();
            }

            // The host and what-if lists are always passed as arrays, empty when absent, unlike
            // hostsCommFailure, which may be null.
            VsanLimitHealthResultImpl vsanLimitHealthResultImpl = new VsanLimitHealthResultImpl(vsanClusterLimitHealthResult.componentLimitHealth, vsanClusterLimitHealthResult.diskFreeSpaceHealth, hostResults.ToArray(), hostsCommFailure, vsanClusterLimitHealthResult.issueFound,
                                                vsanClusterLimitHealthResult.rcFreeReservationHealth, whatIfHostFailures.ToArray());
            return vsanLimitHealthResultImpl;
        }

        /// <summary>
        /// Retrieves a network health object.
        /// </summary>
        private SInterop.Vsan.Health.VsanNetworkHealthResultInterop GetNetworkHealth(VsanApi_650.VsanClusterNetworkHealthResult vsanClusterNetworkHealthResult, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster, Dictionary<string, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostDictionary)
        {
            List<SImpl.Vsan.Health.VsanHostNetworkHealthResultImpl> hostResults = new List<EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHostNetworkHealthResultImpl>();
            // Maps each host's NodeUuid to its host object, because partition entries below are
            // resolved against these UUID keys rather than against hostDictionary.
            Dictionary<string, VcsInterop.Inventory.VMHostInterop> dictionary = new Dictionary<string, VcsInterop.Inventory.VMHostInterop>();
            foreach (VMHost vmh in hostDictionary.Values)
            {
                // A host vSAN system is obtained and its Config view data refreshed for every host
                // in hostDictionary before any of the response is read, so the cost of this loop
                // grows with the number of hosts.
                EvteTo.Vim.HostVsanSystem hostVsanSystem = GetHostVsanSystem(vmh.Id);
                hostVsanSystem.UpdateViewData("Config");
                // Hosts without Config, ClusterInfo or NodeUuid are left out of the UUID map.
                if (hostVsanSystem.Config != null && hostVsanSystem.Config.ClusterInfo != null && hostVsanSystem.Config.ClusterInfo.NodeUuid != null)
                {
                    // Dictionary.Add throws ArgumentException if two hosts report the same
                    // NodeUuid; the as cast stores null for a host object that is not a
                    // VMHostInterop.
                    dictionary.Add(hostVsanSystem.Config.ClusterInfo.NodeUuid, vmh as VcsInterop.Inventory.VMHostInterop);
                }
            }
            if (vsanClusterNetworkHealthResult.hostResults != null)
            {
                foreach (VsanApi_650.VsanNetworkHealthResult networkHealthResult in vsanClusterNetworkHealthResult.hostResults)
                {
                    VMHost vmHost = null;
                    // The null check is needed because TryGetValue throws on a null key; an
                    // unmatched name leaves vmHost null.
                    if (networkHealthResult.hostname != null)
                    {
                        hostDictionary.TryGetValue(networkHealthResult.hostname, out vmHost);
                    }

                    EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostNetworkPeerHealthResult[] peerHealth = null;
                    // peerHealth stays null when the service sent no peer list, and is an array,
                    // possibly empty, otherwise.
                    if (networkHealthResult.peerHealth != null)
                    {
                        List<EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostNetworkPeerHealthResult> peerHealthCollection = new List<EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostNetworkPeerHealthResult>();
                        foreach (VsanApi_650.VsanNetworkPeerHealthResult peerHealthResult in networkHealthResult.peerHealth)
                        {
                            // Each optional number or flag is kept only when its Specified flag is
                            // set, so unsent values become null instead of 0 or false; for
                            // example, a peer with only smallPingTestSuccessPct sent yields that
                            // value with the other three null.
                            int? largePingTestSuccessPct = null;
                            if (peerHealthResult.largePingTestSuccessPctSpecified)
                            {
                                largePingTestSuccessPct = peerHealthResult.largePingTestSuccessPct;
                            }

                            long? maxLatencyUs = null;
                            if (peerHealthResult.maxLatencyUsSpecified)
                            {
                                maxLatencyUs = peerHealthResult.maxLatencyUs;
                            }

                            bool? onSameIpSubnet = null;
                            if (peerHealthResult.onSameIpSubnetSpecified)
                            {
                                onSameIpSubnet = peerHealthResult.onSameIpSubnet;
                            }

                            int? smallPingTestSuccessPct = null;
                            if (peerHealthResult.smallPingTestSuccessPctSpecified)
                            {
                                smallPingTestSuccessPct = peerHealthResult.smallPingTestSuccessPct;
                            }

                            VMHost peerHostObject = null;
                            // Peer hosts are resolved by peerHostname through hostDictionary; the
                            // raw peer value is also passed along, so it is kept even when the
                            // lookup leaves peerHostObject null.
                            if (peerHealthResult.peerHostname != null)
                            {
                                hostDictionary.TryGetValue(peerHealthResult.peerHostname, out peerHostObject);
                            }

                            EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHostNetworkPeerHealthResultImpl peerHealthResultImpl = new VsanHostNetworkPeerHealthResultImpl(peerHostObject, peerHealthResult.peer, peerHealthResult.peerVmknicName, peerHealthResult.sourceVmknicName, smallPingTestSuccessPct, largePingTestSuccessPct, maxLatencyUs, onSameIpSubnet);
                            peerHealthCollection.Add(peerHealthResultImpl);
                        }

                        peerHealth = peerHealthCollection.ToArray();
                    }

                    bool? issueFound = null;
                    if (networkHealthResult.issueFoundSpecified)
                    {
                        issueFound = networkHealthResult.issueFound;
                    }

                    bool? vsanVmknicPresent = null;
                    if (networkHealthResult.vsanVmknicPresentSpecified)
                    {
                        vsanVmknicPresent = networkHealthResult.vsanVmknicPresent;
                    }

                    // ipSubnets and multicastConfig are passed through as received; issueFound and
                    // vsanVmknicPresent use the same Specified-to-nullable rule as the peer
                    // values.
                    EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanHostNetworkHealthResultImpl networkHealthResultImpl = new VsanHostNetworkHealthResultImpl(vmHost, networkHealthResult.ipSubnets, issueFound, networkHealthResult.multicastConfig, vsanVmknicPresent, peerHealth);
                    hostResults.Add(networkHealthResultImpl);
                }
            }

            // Each partition becomes one result holding its hosts; a missing partitions array
            // gives an empty array.
            List<VsanClusterNetworkPartitionImpl> partitionResults = new List<VsanClusterNetworkPartitionImpl>();
            if (vsanClusterNetworkHealthResult.partitions != null)
            {
                foreach (VsanApi_650.VsanClusterNetworkPartitionInfo partitionInfo in vsanClusterNetworkHealthResult.partitions)
                {
                    List<VcsInterop.Inventory.VMHostInterop> hosts = new List<VcsInterop.Inventory.VMHostInterop>();
                    // Partition host strings are read from the UUID map with the indexer, which
                    // throws KeyNotFoundException for a string that is not a collected NodeUuid;
                    // partitionInfo.hosts must also be non-null.
                    foreach (string moRef in partitionInfo.hosts)
                    {
                        hosts.Add(dictionary[moRef]);    
                    }
                    VsanClusterNetworkPartitionImpl vsanClusterNetworkPartitionImpl = new VsanClusterNetworkPartitionImpl(hosts.ToArray());
                    partitionResults.Add(vsanClusterNetworkPartitionImpl);
                }
            }

            // Cluster-wide flags follow the same Specified-to-nullable rule, so each of these
            // seven values is null when the service did not send it.
            bool? issueFoundFlag = null;
            if (vsanClusterNetworkHealthResult.issueFoundSpecified)
            {
                issueFoundFlag = vsanClusterNetworkHealthResult.issueFound;
            }

            bool? largePingTestSuccess = null;
            if (vsanClusterNetworkHealthResult.largePingTestSuccessSpecified)
            {
                largePingTestSuccess = vsanClusterNetworkHealthResult.largePingTestSuccess;
            }

            bool? matchingIpSubnets = null;
            if (vsanClusterNetworkHealthResult.matchingIpSubnetsSpecified)
            {
                matchingIpSubnets = vsanClusterNetworkHealthResult.matchingIpSubnets;
            }

            bool? matchingMulticastConfig = null;
            if (vsanClusterNetworkHealthResult.matchingMulticastConfigSpecified)
            {
                matchingMulticastConfig = vsanClusterNetworkHealthResult.matchingMulticastConfig;
            }

            bool? pingTestSuccess = null;
            if (vsanClusterNetworkHealthResult.pingTestSuccessSpecified)
            {
                pingTestSuccess = vsanClusterNetworkHealthResult.pingTestSuccess;
            }

            bool? potentialMulticastIssue = null;
            if (vsanClusterNetworkHealthResult.potentialMulticastIssueSpecified)
            {
                potentialMulticastIssue = vsanClusterNetworkHealthResult.potentialMulticastIssue;
            }

            bool? vsanVmknicPresentFlag = null;
            if (vsanClusterNetworkHealthResult.vsanVmknicPresentSpecified)
            {
                vsanVmknicPresentFlag = vsanClusterNetworkHealthResult.vsanVmknicPresent;
            }

            // This and the three host lists after it follow the hostsCommFailure rule from
            // GetLimitHealth: null when absent, otherwise only the strings found in
            // hostDictionary, in the service's order.
            VMHost[] hostsCommFailure = null;
            if (vsanClusterNetworkHealthResult.hostsCommFailure != null)
            {
                List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> failedHosts = new List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost>();
                foreach (string hostMoRef in vsanClusterNetworkHealthResult.hostsCommFailure)
                {
                    EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost vmHostObj = null;
                    if (hostDictionary.TryGetValue(hostMoRef, out vmHostObj))
                    {
                        failedHosts.Add(vmHostObj);
                    }
                }
                hostsCommFailure = failedHosts.ToArray();
            }

            VMHost[] hostsDisconnected = null;
            if (vsanClusterNetworkHealthResult.hostsDisconnected != null)
            {
                List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> disconnectedHosts = new List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost>();
                foreach (string hostMoRef in vsanClusterNetworkHealthResult.hostsDisconnected)
                {
                    EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost vmHostObj = null;
                    if (hostDictionary.TryGetValue(hostMoRef, out vmHostObj))
                    {
                        disconnectedHosts.Add(vmHostObj);
                    }
                }
                hostsDisconnected = disconnectedHosts.ToArray();
            }

            VMHost[] hostsInEsxMaintenanceMode = null;
            if (vsanClusterNetworkHealthResult.hostsInEsxMaintenanceMode != null)
            {
                List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostsInESXMaintenanceMode = new List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost>();
                foreach (string hostMoRef in vsanClusterNetworkHealthResult.hostsInEsxMaintenanceMode)
                {
                    EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost vmHostObj = null;
                    if (hostDictionary.TryGetValue(hostMoRef, out vmHostObj))
                    {
                        hostsInESXMaintenanceMode.Add(vmHostObj);
                    }
                }
                hostsInEsxMaintenanceMode = hostsInESXMaintenanceMode.ToArray();
            }

            VMHost[] hostsInVsanMaintenanceMode = null;
            if (vsanClusterNetworkHealthResult.hostsInVsanMaintenanceMode != null)
            {
                List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostsInVSANMaintenanceMode = new List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost>();
                foreach (string hostMoRef in vsanClusterNetworkHealthResult.hostsInVsanMaintenanceMode)
                {
                    EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost vmHostObj = null;
                    if (hostDictionary.TryGetValue(hostMoRef, out vmHostObj))
                    {
                        hostsInVSANMaintenanceMode.Add(vmHostObj);
                    }
                }
                hostsInVsanMaintenanceMode = hostsInVSANMaintenanceMode.ToArray();
            }

            VMHost[] hostsWithVsanDisabled = null;
            if (vsanClusterNetworkHealthResult.hostsWithVsanDisabled != null)
            {
                List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> hostsWithVSANDisabled = new List<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost>();
                foreach (string hostMoRef in vsanClusterNetworkHealthResult.hostsWithVsanDisabled)
                {
                    EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost vmHostObj = null;
                    if (hostDictionary.TryGetValue(hostMoRef, out vmHostObj))
                    {
                        hostsWithVSANDisabled.Add(vmHostObj);
                    }
                }
                hostsWithVsanDisabled = hostsWithVSANDisabled.ToArray();
            }

            // The argument order must match the VsanNetworkHealthResultImpl constructor; most of
            // the nullable flags share the bool? type, so swapping two of them would still
            // compile.
            VsanNetworkHealthResultImpl vsanNetworkHealthResultImpl = new VsanNetworkHealthResultImpl(hostResults.ToArray(), hostsCommFailure, hostsDisconnected, hostsInEsxMaintenanceMode, hostsInVsanMaintenanceMode, hostsWithVsanDisabled, issueFoundFlag, largePingTestSuccess, matchingIpSubnets, matchingMulticastConfig, partitionResults.ToArray(), pingTestSuccess, potentialMulticastIssue, vsanVmknicPresentFlag);
            return vsanNetworkHealthResultImpl;
        }

        /// <summary>
        /// Retrieves a disk balance object.
        /// </summary>
        private SInterop.Vsan.Health.VsanDiskBalanceResultInterop[] GetDiskBalance(VsanApi_650.VsanClusterBalanceSummary vsanClusterBalanceSummary, Dictionary<string, STypes.Vsan.VsanDisk> vsanUuidToDiskMap)
        {
            // One result per disk entry, in the service's order; a summary without a disks array
            // gives an empty array.
            List<SImpl.Vsan.Health.VsanDiskBalanceResultImpl> diskBalanceResults = new List<EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health.VsanDiskBalanceResultImpl>();
            if (vsanClusterBalanceSummary.disks != null)
            {
                foreach (VsanApi_650.VsanClusterBalancePerDiskInfo vsanClusterBalancePerDiskInfo in vsanClusterBalanceSummary.disks)
                {
                    STypes.Vsan.VsanDisk vsanDisk = null;
                    // A disk whose uuid is null or not in vsanUuidToDiskMap gets a null VsanDisk
                    // but is still reported; the null check avoids TryGetValue's exception on a
                    // null key.
                    if (vsanClusterBalancePerDiskInfo.uuid != null)
                    {
                        vsanUuidToDiskMap.TryGetValue(vsanClusterBalancePerDiskInfo.uuid, out vsanDisk);
                    }

                    // varianceThreshold is cluster-wide and is copied into every per-disk result
                    // alongside that disk's own variance.
                    VsanDiskBalanceResultImpl diskBalanceResultImpl = new VsanDiskBalanceResultImpl(vsanDisk, vsanClusterBalancePerDiskInfo.dataToMoveB, vsanClusterBalancePerDiskInfo.fullness, vsanClusterBalancePerDiskInfo.fullnessAboveThreshold, vsanClusterBalancePerDiskInfo.variance, vsanClusterBalanceSummary.varianceThreshold);
                    diskBalanceResults.Add(diskBalanceResultImpl);
                }
            }

            return diskBalanceResults.ToArray();
        }

        #endregion
        /// <summary>
        /// Returns at most one result per cluster, in clusterList order; a cluster whose stored
        /// result is missing adds none if ProcessError returns, so the array can be shorter than
        /// clusterList.
        /// </summary>
        public SInterop.Vsan.VsanVMCreationTestResultInterop[] TestVsanVMCreation(Cluster[] clusterList, int? timeout, bool useCache)
        {
            List<SInterop.Vsan.VsanVMCreationTestResultInterop> vmCreationTest = new List<VsanVMCreationTestResultInterop>();
            // A null timeout becomes 120 before the loop; the timeout is only sent when a new test
            // is started, not when stored results are read.
            if (!timeout.HasValue)
            {
                timeout = 120;
            }
            foreach (EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster in clusterList)
            {
                // Validation runs outside the try block, so its exceptions reach the caller
                // unconverted, and a failure on one cluster ends the whole call without the
                // results gathered so far.
                VsanApi_650.ManagedObjectReference clusterMoRef = ValidateClusterAndGetMoRef(cluster);

                try
                {
                    // useCache picks between reading stored test history and starting a new test
                    // on the cluster; both paths end in ConvertVsanVMCreationTestResult.
                    if (useCache)
                    {
                        //Cache 
                        var queryVsanClusterTestInfo = new VsanApi_650.VsanQueryVcClusterCreateVmHealthHistoryTestRequestType();
                        queryVsanClusterTestInfo._this = _healthService;
                        queryVsanClusterTestInfo.cluster = clusterMoRef;
                        queryVsanClusterTestInfo.count = 1;// Get lates retrieved result
                        queryVsanClusterTestInfo.countSpecified = false;// Use default as exposed through UI

                        VsanApi_650.VsanClusterCreateVmHealthTestResult[] vsanClusterCreateHealthTestResult = _vsanHealthServiceProxy.VsanQueryVcClusterCreateVmHealthHistoryTest(
                        new VsanApi_650.VsanQueryVcClusterCreateVmHealthHistoryTestRequest(queryVsanClusterTestInfo)).VsanQueryVcClusterCreateVmHealthHistoryTestResponse1;

                        // CommonUtil.HasValue decides whether any history entry came back; only
                        // the first element is converted, so any further entries are ignored.
                        if (CommonUtil.HasValue(vsanClusterCreateHealthTestResult))
                        {
                            //We have passed count = 1 (i.e one result), so it is safe to assume that we will have just one result.
                            var vsanVMCreationTestResult = ConvertVsanVMCreationTestResult(vsanClusterCreateHealthTestResult[0], cluster);

                            vmCreationTest.Add(vsanVMCreationTestResult);
                        }
                        else
                        {
                            //Create VM test result not found.
                            EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException =
                                new EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException("Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound",
                                VimErrorUtil.ErrorCategory.NotFound, string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound, cluster.Name));
                            // The missing result is reported through the error service instead of
                            // being thrown here; if ProcessError returns, this cluster adds
                            // nothing and the loop moves on.
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                        }
                    }
                    else
                    {
                        //Create a new
                        var queryVsanClusterTestInfo = new VsanApi_650.VsanQueryVcClusterCreateVmHealthTestRequestType();
                        queryVsanClusterTestInfo._this = _healthService;
                        queryVsanClusterTestInfo.cluster = clusterMoRef;
                        // timeout always has a value at this point, because null was replaced by
                        // 120 at the start.
                        queryVsanClusterTestInfo.timeout = timeout.Value;

                        // Unlike the history query, this call returns a single result in returnval
                        // rather than an array.
                        VsanApi_650.VsanClusterCreateVmHealthTestResult vsanClusterCreateHealthTestResult = _vsanHealthServiceProxy.VsanQueryVcClusterCreateVmHealthTest(
                            new VsanApi_650.VsanQueryVcClusterCreateVmHealthTestRequest(queryVsanClusterTestInfo)).VsanQueryVcClusterCreateVmHealthTestResponse.returnval;

                        var vsanVMCreationTestResult = ConvertVsanVMCreationTestResult(vsanClusterCreateHealthTestResult, cluster);

                        vmCreationTest.Add(vsanVMCreationTestResult);
                    }
                }
                catch (FaultException ex)
                {
                    // Only FaultException from the service calls is converted, using the current
                    // client's connection id; the VimException thrown by
                    // ConvertVsanVMCreationTestResult passes through as is. Throwing here abandons
                    // the results already gathered for earlier clusters.
                    throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, null, "Storage_Impl_VsanServiceImpl_ErrorTestingCreateVMTest", _client.VIClient.ConnectionId);
                }
            }
            return vmCreationTest.ToArray();
        }

        /// <summary>
        /// Convert to interop object.
        /// </summary>
        private SInterop.Vsan.VsanVMCreationTestResultInterop ConvertVsanVMCreationTestResult(VsanApi_650.VsanClusterCreateVmHealthTestResult result, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster)
        {
            List<VsanHostVMCreationTestResultImpl> hostResults = new List<VsanHostVMCreationTestResultImpl>();

            // Collects every host's fault messages into one string, one line per message with no
            // trailing newline; it stays null when no host reports a message.
            string faultMessage = null;

            List<ViCore.Interop.V1.Inventory.VIContainerInterop> vIObjects = new List<ViCore.Interop.V1.Inventory.VIContainerInterop>();
            // The cluster is the only container passed to the inventory query below; if it is not
            // a ClusterInterop, the as cast puts null in the list.
            vIObjects.Add((VcsInterop.Inventory.VIContainerInterop)((cluster as EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop)));
            if (result.hostResults != null)
            {
                // The inventory query runs once per call, and only when the result has host
                // entries; each entry is then matched by name against the hosts it returns.
                List<VMHostInterop> vmHosts = _client.VIClient.InventoryService.GetVMHost(null, null, vIObjects, true, null, null, null, null, null);

                foreach (VsanApi_650.VsanHostCreateVmHealthTestResult hostResult in result.hostResults)
                {
                    // The host is null if no host in the cluster has exactly this name. The
                    // comparison is case-sensitive, so the service's host name must match the
                    // inventory name character for character.
                    VsanHostVMCreationTestResultImpl testResultImpl = new VsanHostVMCreationTestResultImpl(vmHosts.FirstOrDefault(hostInArray => hostInArray.Name.Equals(hostResult.hostname)), hostResult.state);

                    // Entries without a fault wrapper, inner fault or message list add nothing to
                    // faultMessage, but still produce a host result.
                    if (hostResult.fault != null && hostResult.fault.fault != null)
                    {
                        VsanApi_650.MethodFault fault = hostResult.fault.fault;
                        if (fault.faultMessage != null)
                        {
                            foreach (VsanApi_650.LocalizableMessage message in fault.faultMessage)
                            {
                                if (message.message != null)
                                {
                                    // The first message starts the string without a separator, and
                                    // later ones are prefixed with a newline; for host h1 with
                                    // message a and host h2 with message b, the result is "h1 :
                                    // a\nh2 : b".
                                    if (faultMessage == null)
                                    {
                                        faultMessage = string.Format("{0} : {1}", hostResult.hostname, message.message);
                                    }
                                    else
                                    {
                                        faultMessage = string.Format("{0}\n{1} : {2}", faultMessage, hostResult.hostname, message.message);
                                    }
                                }
                            }
                        }
                    }

                    hostResults.Add(testResultImpl);
                }
                // The overall status, its description and the timestamp come from
                // result.clusterResult, which must be present whenever hostResults is; a result
                // without hostResults falls through to the NotFound exception below.
                return new SImpl.Vsan.VsanVMCreationTestResultImpl(cluster, faultMessage, result.clusterResult.overallStatusDescription, result.clusterResult.overallStatus, result.clusterResult.timestamp, hostResults.ToArray());
            }

            //Create VM test result not found.
            throw new EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException("Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound",
            VimErrorUtil.ErrorCategory.NotFound, string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_CreateVMTestResultNotFound, cluster.Name));
        }
    }
}
