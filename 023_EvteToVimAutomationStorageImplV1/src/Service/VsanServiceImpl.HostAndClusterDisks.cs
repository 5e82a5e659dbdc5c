/*
 * Lists vSAN disks, either for given hosts or for clusters, as a lazily enumerated sequence. Both
 * methods fetch host views with only config.vsanHostConfig and skip hosts where vSAN is not
 * enabled. For each remaining host they query its disk mappings, drop mappings that fail the
 * canonical name filter, and attach a disk capacity map. That map is fetched once per cluster and
 * shared through a per-call dictionary. A second pass then yields the converted disks whose own
 * canonical name matches. Because both methods are iterators, no work, not even the argument
 * check, runs until enumeration begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using EvteTo.Vim;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        /// <summary>
        /// Resolves each requested host against one batched view query, so a host missing from the
        /// result is reported per host rather than aborting the whole list.
        /// </summary>
        public IEnumerable<VsanDiskInterop> GetVsanHostDisks(VMHost[] vmhosts, string[] canonicalName)
        {
            // Inside an iterator this exception surfaces on the first MoveNext, not when the
            // method is called.
            if (vmhosts == null)
                throw new ArgumentNullException("vmhosts");

            // Cache keyed by cluster, so hosts sharing a cluster reuse one capacity map;
            // standalone hosts are not cached here.
            var clusterVsanLookup = new Dictionary<ClusterInterop, Dictionary<string, JToken>>();
            var allDisks = new List<VsanDiskInterop[]>();

            // One request covers every host, asking only for the vSAN host config property the
            // loop reads.
            var hostviews = ViewUtils.GetHostViewsByHostIds(_client.StorageVimClient, 
                _client.VIClient,
                Array.ConvertAll(vmhosts, x => x.Id).ToList(),
                new string[] { "config.vsanHostConfig" });

            foreach (var vmhost in vmhosts)
            {
                try
                {
                    // First throws InvalidOperationException when no view matches the host's
                    // managed object reference; the catch below turns that into a not-found error
                    // for this host only.
                    var hostview = hostviews.First(x => x.MoRef.Type == "HostSystem" && x.MoRef.Value == vmhost.RetrieveVimMoRef().Value);

                    if (hostview.Config.VsanHostConfig.Enabled == true)
                    {
                        // This returns the VSAN disk groups
                        var mappings = _diskMgmtService.QueryDiskMappings(hostview.MoRef);
                        foreach (var mapping in mappings)
                        {
                            var diskMapping = mapping.Mapping;

                            // Filter based on canonical name
                            if (!CanonicalNameFilter(canonicalName, diskMapping))
                            {
                                continue;
                            }
                            
                            // For clusters, get the js object which contains info about each disk for each host in 
                            // the cluster. This way we don't have to request info for each disk separately, since it 
                            // could be on a different host.
                            // Parse the cluster disk info 
                            // This is here instead of VsanConverter for performance
                            var cluster = vmhost.Parent as ClusterInterop;
                            // The capacity map is chosen per mapping, so a standalone host fetches
                            // it again for each of its disk groups.
                            Dictionary<string, JToken> diskCapacityMap = null;
                            if (cluster == null)
                            {
                                // Get the individual host disk info
                                diskCapacityMap = GetDiskCapacityHashtable((VMHostInterop)vmhost);
                            }
                            else
                            {
                                // Get the cluster info
                                if (!clusterVsanLookup.TryGetValue(cluster, out diskCapacityMap))
                                {
                                    // Only the first host seen in a cluster pays for the fetch.
                                    // For example, two hosts in cluster C with three disk groups
                                    // each cause one fetch instead of six.
                                    diskCapacityMap = GetDiskCapacityHashtable((VMHostInterop)vmhost);
                                    clusterVsanLookup.Add(cluster, diskCapacityMap);
                                }
                            }
                            // Convert Mapping to VsanDiskInterop
                            allDisks.Add(ConvertMappingToVsanDisk(vmhost, diskMapping, mapping.IsAllFlash, mapping.IsMounted, diskCapacityMap));
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    // The missing host is reported through the error service instead of being
                    // thrown here, and the loop moves on to the next host.
                    string err = string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound, vmhost.Name);
                    var newException = new EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException("Storage_Impl_VsanServiceImpl_VMHostNotFound",
                                                                     EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ObjectNotFound,
                                                                     err,
                                                                     EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.NonRecoverableError);
                    // Disks already collected for earlier hosts are still yielded after this.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(newException);
                }
                catch (System.ServiceModel.FaultException vimFault)
                {
                    // A service fault ends the whole enumeration with a converted error, including
                    // the host and connection id.
                    throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(vimFault, vmhost, 
                        "Storage_Impl_VsanServiceImpl_ErrorFetchingDiskGroup", _client.VIClient.ConnectionId);
                }
            }

            // Select the allDisks from the above cluster query. This is here instead 
            // of VsanConverter to save on query time.
            foreach (var diskGroupArray in allDisks)
            {
                // Second filter on the individual converted disks; an empty canonicalName list
                // lets every disk through.
                foreach (var diskGroup in diskGroupArray)
                {                   
                    if (!CommonUtil.IsEmpty(canonicalName) && 
                        !EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.MatchAny(canonicalName, diskGroup.CanonicalName))
                    {
                        continue;
                    }

                    yield return diskGroup;
                }
            }
        }
       
        /// <summary>
        /// Selects hosts either from the whole inventory or from the owners of the given disk
        /// groups, then keeps mappings by disk group id or by cluster membership.
        /// </summary>
        public IEnumerable<VsanDiskInterop> GetVsanClusterDisks(EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster[] clusters,
                                                                string[] canonicalName,
                                                                VsanDiskGroup[] vsanDiskGroup)
        {
            var propertyNames = new [] { "config.vsanHostConfig" };

            IEnumerable<HostSystem> hostViews;
            // Without disk groups every host is read; with them only the owning hosts are read,
            // with ids deduplicated by the HashSet so each host is requested once.
            if (!CommonUtil.HasValue(vsanDiskGroup))
            {
                hostViews = ViewUtils.GetAllHostViews(_client.StorageVimClient,
                    _client.VIClient,
                    propertyNames);
            }
            else
            {
                hostViews = ViewUtils.GetHostViewsByHostIds(_client.StorageVimClient, 
                    _client.VIClient,
                    new HashSet<string>(Array.ConvertAll(vsanDiskGroup, d => d.VMHostId)).ToList(),
                    propertyNames);
            }

            // Per-mapping test applied after the canonical name filter; the host id argument is
            // not used by either branch.
            MappingPredicate evaluationOrder;
            if (CommonUtil.HasValue(vsanDiskGroup))
            {
                var diskGroupUuids = new List<string>(Array.ConvertAll(vsanDiskGroup, d => d.Id));
                // Keeps a mapping only when its SSD's vSAN UUID equals the Id of one of the
                // requested disk groups.
                evaluationOrder = (hostStringId, mapping) => diskGroupUuids.Contains(mapping.Ssd.VsanDiskInfo.VsanUuid);
            }
            else
            {
                // With no disk groups given, every mapping passes this test.
                evaluationOrder = (hostStringId, mapping) => true;
            }

            // Shared capacity maps per cluster, as in the host method; witness hosts bypass it.
            var clusterVsanLookup = new Dictionary<ClusterInterop, Dictionary<string, JToken>>();

            // This is used to identify stretched cluster witness node.
            _stretchedClusterService = (VimClusterVsanVcStretchedClusterSystem)
                    _client.VsanViewService.GetVsanViewById("VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system");
            
            var allDisks = new List<VsanDiskInterop[]>();

            foreach (HostSystem hostview in hostViews)
            {
                if (hostview.Config.VsanHostConfig.Enabled == true)
                {
                    // The string id turns the view's reference into the inventory host object,
                    // whose Parent gives the cluster.
                    var hostStringId = MoHelper.ConvertToStringId(hostview.MoRef);
                    var vmhost = _client.VIClient.MoService.GetMoById<EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop>(hostStringId, true);

                    // This returns the VSAN disk groups
                    var mappings = _diskMgmtService.QueryDiskMappings(hostview.MoRef);

                    var clusterReference = vmhost.Parent as EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop;

                    // Is Witness node?
                    bool isWitnessNode = false;
                    // From API version 6.5 the stretched cluster system decides witness status; on
                    // older versions any host without a parent cluster counts as a witness.
                    if (_client.VsanViewService.IsVsanApiVersionSupported(6, 5))
                    {
                        isWitnessNode = _stretchedClusterService.VSANVcIsWitnessHost(hostview.MoRef);
                    }
                    else
                    {
                        isWitnessNode = Object.Equals(clusterReference, null);
                    }

                    // The cluster filter applies only when no disk groups were given and clusters
                    // is non-empty, and witness hosts are exempt. For example, with clusters {A},
                    // a host in B or with no cluster is skipped, while a witness outside A is
                    // kept.
                    if (!CommonUtil.HasValue(vsanDiskGroup) && CommonUtil.HasValue(clusters) && !isWitnessNode &&
                        (Object.Equals(clusterReference, null) || !clusters.Any(c => c.Id == clusterReference.Id)))
                    {
                        continue;
                    }

                    foreach (var mapping in mappings)
                    {
                        var diskMapping = mapping.Mapping;
                        
                        // Filter based on canonical name
                        if (!CanonicalNameFilter(canonicalName, diskMapping))
                        {
                            continue;
                        }
                        // Runs after the canonical name check, so a mapping must pass both to be
                        // converted.
                        if (!evaluationOrder(hostStringId, diskMapping))
                        {
                            continue;
                        }
                         
                        // For clusters, get the js object which contains info about each disk for each host in 
                        // the cluster. This way we don't have to request info for each disk separately, since it 
                        // could be on a different host.
                        // Parse the cluster disk info 
                        // This is here instead of VsanConverter for performance
                        Dictionary<string, JToken> diskCapacityMap = null;
                        // Witness hosts get their own map on each mapping and never use the
                        // cluster cache.
                        if (isWitnessNode)
                        {
                            // Get the individual host disk info
                            diskCapacityMap = GetDiskCapacityHashtable(vmhost);                       
                        }
                        else if (!clusterVsanLookup.TryGetValue(clusterReference, out diskCapacityMap))
                        {
                            diskCapacityMap = GetDiskCapacityHashtable(vmhost);
                            clusterVsanLookup.Add(clusterReference, diskCapacityMap);
                        }

                        // Each mapping adds one array of disks; they are flattened in the pass
                        // below.
                        allDisks.Add(ConvertMappingToVsanDisk(vmhost, diskMapping,mapping.IsAllFlash, mapping.IsMounted,diskCapacityMap));   
                    }
                }
            }

            // Walks the collected arrays in host and mapping order, so output order follows the
            // host views.
            foreach (var diskGroupArray in allDisks)
            {
                foreach (var diskGroup in diskGroupArray)
                {
                    // This mode uses the same wildcard match as for hosts.
                    if (!CommonUtil.IsEmpty(canonicalName) &&
                        !EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.MatchAny(canonicalName, diskGroup.CanonicalName))
                    {
                        continue;
                    }

                    // Yielded one at a time; stopping enumeration early skips the rest without
                    // error.
                    yield return diskGroup;
                }
            }
        }
    }
}
