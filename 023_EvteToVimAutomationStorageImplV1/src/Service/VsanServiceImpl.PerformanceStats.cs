/*
 * Gathers vSAN performance data for clusters: it turns network and storage load-test results into
 * result objects, and answers stat queries by mapping inventory objects to performance entity ref
 * ids. GetVsanStat either resolves the entities it is given or, when none are given, walks every
 * vSAN cluster with the performance service enabled through GetAllVsanEntityMap. Both paths fill
 * two maps, cluster to ref ids and ref id to entity, which GetVsanPerformanceMetrics hands to
 * GetPerformanceMetricsResult. GetEntityRefIds forms each ref id from a view type and the entity's
 * uuid and finds the serving cluster. The set of supported entity types is fetched once and kept
 * in a field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
using ClusterInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop;
using VsanStoragePoolDisk = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Builds one per-host result for each host entry plus a cluster-level summary. When the test
      /// returned no host results, the method returns null; only when useCache is set does it first
      /// report a NotFound warning through the error service.
      /// </summary>
      private VsanNetworkPerformanceTestResultInterop
         ConvertNetworkPerfTestResult(VsanClusterNetworkLoadTestResult result, Cluster cluster, bool useCache)
      {
         // Collects the per-host results in the order the service returned them; they become the
         // array passed to the cluster result.
         var vNicResults = new List<VsanHostNetworkPerformanceTestResultInterop>();
         // Stays null while no host has failed, so the cluster result carries no failure text for
         // a healthy run.
         string overallFailureInfo = null;

         //retrieving hosts corresponding to host result
         List<VIContainerInterop> clusterList = new List<VIContainerInterop>();
         // The host lookup takes a list of containers, so the single cluster is wrapped in one.
         clusterList.Add(cluster as ClusterInterop);
         if (result.HostResults != null)
         {
            // Hosts are fetched once for the whole result and then matched by name for each entry,
            // rather than queried for each host.
            var hosts = _client.VIClient.InventoryService.GetVMHost(null, null, clusterList, true,
               null, null, null, null, null);
            foreach (var hostResult in result.HostResults)
            {
               // The match is case-sensitive; a result for a host that has since left the cluster
               // or been renamed gets a null host instead of ending the whole conversion.
               var host = hosts.FirstOrDefault(hostInArray => hostInArray.Name.Equals(hostResult.Hostname));
               // Yields null when the service sent no jitter value and the reported value
               // otherwise.
               double? jitter = hostResult.JitterMs == null ? default(double?) : hostResult.JitterMs.GetValueOrDefault();
               var lossPercentage = hostResult.LossPct;
               var sentDataGrams = hostResult.LostDatagrams;
               var lostDataGrams = hostResult.SentDatagrams;

               // The status is compared with "red" ignoring case, so "Red" and "RED" count as
               // failures too; a null status is never a failure.
               if (hostResult.Status != null && string.Compare(hostResult.Status, "red", true) == 0)
               {
                  string failureInfo = string.Format("The network performance status of VM host '{0}' is Failed.",
                     hostResult.Hostname);
                  // Failure lines are joined with a newline. For example, red hosts h1 and h2 give
                  // "...VM host 'h1' is Failed.\n...VM host 'h2' is Failed.".
                  if (overallFailureInfo == null)
                  {
                     overallFailureInfo = failureInfo;
                  }
                  else
                  {
                     overallFailureInfo = string.Format("{0}\n{1}", overallFailureInfo, failureInfo);
                  }
               }

               var netTestResult = new EvteTo.VimAutomation.Storage.Impl.V1.Vsan.VsanHostNetworkPerformanceTestResultImpl(
                  host, hostResult.BandwidthBps, hostResult.Client,
                  jitter, lossPercentage, sentDataGrams, lostDataGrams, hostResult.Status, hostResult.TotalBytes);
               vNicResults.Add(netTestResult);
            }
            // Reads the overall status, description and timestamp from ClusterResult, so that part
            // must be present whenever host results are.
            return new Vsan.VsanNetworkPerformanceTestResultImpl(cluster, overallFailureInfo,
               result.ClusterResult.OverallStatusDescription, result.ClusterResult.OverallStatus,
               result.ClusterResult.Timestamp, vNicResults.ToArray());
         }
         else if (useCache)
         {
            var viError = new VimException(
               "Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound",
               ErrorCategory.NotFound,
               string.Format(Strings.Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound, cluster.Name),
               VimExceptionSeverity.Warning, null, null, null, null);

            // The warning is passed to the error service instead of being thrown, so the caller
            // still gets null rather than an exception.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
         }
         return null;
      }

      /// <summary>
      /// Fetches stored VMDK load-test history for a cluster through the health service and
      /// converts only the first entry returned. When nothing comes back, it reports a NotFound
      /// warning and returns null.
      /// </summary>
      public VsanStoragePerformanceTestResultInterop GetVsanStoragePerformanceResult(Cluster cluster, int count,
         string taskId)
      {
         // The capability check comes before any cluster validation or service call, so an
         // unsupported server fails at once with a ResourceUnavailable error.
         if (!_client.VsanViewService.IsVsanCapabilitySupported(_getPreferredFaultDomainFixed))
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
               ErrorCategory.ResourceUnavailable, Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
               VimExceptionSeverity.Warning, null, null, null, _client.VIClient.ConnectionId);
         }

         VsanClusterVmdkLoadTestResult[] results;
         try
         {
            var clusterObj = ValidateClusterAndGetView(cluster);
            var clusterMoRef = clusterObj.MoRef;
            // An empty task id is sent as null, so "" and null behave the same and no specific
            // test run is requested.
            results = _healthService.VsanQueryVcClusterVmdkLoadHistoryTest(
               clusterMoRef, count,
               string.IsNullOrEmpty(taskId) ? null : taskId);
            if (results != null && results.Length > 0)
            {
               // Only results[0] is converted; any further entries in the returned history are
               // ignored.
               return ConvertStoragePerfTestResult(results[0], cluster);
            }
            var viError = new VimException(
               "Storage_Impl_VsanServiceImpl_StoragePerformanceTestResultNotFound",
               ErrorCategory.NotFound,
               string.Format(Strings.Storage_Impl_VsanServiceImpl_StoragePerformanceTestResultNotFound, cluster.Name),
               VimExceptionSeverity.Warning, null, null, null, null);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
         }
         catch (FaultException fullFaultException)
         {
            // Service faults are rethrown as ViError carrying the connection id, so callers see a
            // single error type.
            throw
               VsanProxyObjectHelper.ConvertFaultExceptionToViError(fullFaultException, null,
                  "Storage_Impl_VsanServiceImpl_ErrorTestingNetworkPerformanceTest", _client.VIClient.ConnectionId);
         }

         return null;
      }

      /// <summary>
      /// Returns vSAN statistic samples for the given entities and metric names between startTime
      /// and endTime. Entities that resolve to no cluster, or to a cluster whose configuration
      /// shows no enabled performance service, are skipped rather than reported.
      /// </summary>
      public IEnumerable<VsanStatSampleInterop> GetVsanStat(VIObjectCore[] entities, string[] name,
         DateTime startTime, DateTime endTime)
      {
         Dictionary<Cluster, List<string>> clusterToEntityRefMap = null;
         Dictionary<string, VIObjectCore> entityRefToEntityMap = new Dictionary<string, VIObjectCore>();

         if (CommonUtil.IsEmpty(entities))
         {
            //no filter provided. The internal perf APIs requires map of cluster object to entity ref id.
            //Create a map of all vsan enabled clusters and their related entities
            clusterToEntityRefMap = GetAllVsanEntityMap(entityRefToEntityMap);
         }
         else
         {
            clusterToEntityRefMap = new Dictionary<Cluster, List<string>>();
            foreach (var entity in entities)
            {
               if (entity is VsanStoragePoolDisk)
               {
                  // Storage pool disks are checked for ESA API support before they are resolved,
                  // so an unsupported server stops the whole call.
                  ValidateVsanEsaApiSupport();
               }

               Cluster cluster = null;
               var entityTypes = GetPerfEntityTypes(entity);
               var entityRefIds = GetEntityRefIds(entity, entityTypes, out cluster);
               // An entity with no serving cluster contributes nothing: it gets no ref-id mapping
               // and no cluster entry.
               if (null != cluster)
               {
                  // The cluster configuration is fetched again for every entity, including
                  // entities that share a cluster with one already handled.
                  var perfEnabled = GetVsanClusterConfiguration(new[] {cluster});
                  if (null == perfEnabled)
                  {
                     // A null configuration result is read as missing privileges and ends the call
                     // with an error naming the storage-policy view privilege.
                     throw new ViError("Storage_Impl_VsanServiceImpl_NoSufficientPrivilege",
                        ErrorCategory.ResourceUnavailable,
                        "Unable to fetch vSAN cluster configuration. It might be caused by "
                        + string.Format(Strings.Storage_Impl_VsanServiceImpl_NoSufficientPrivilege,
                           "VM storage policies – View VM storage policies"),
                        VimExceptionSeverity.Warning, null, null, null, _client.VIClient.ConnectionId);
                  }

                  // The value is true when no returned configuration has the performance service
                  // enabled, and such an entity is skipped. All() on an empty sequence is also
                  // true, so an empty configuration array skips the entity as well.
                  var atleastOnePerfEnabled = perfEnabled.All(p => !p.PerformanceServiceEnabled);
                  if (atleastOnePerfEnabled)
                  {
                     continue;
                  }

                  foreach (var entityRefId in entityRefIds)
                  {
                     // The first entity to produce a ref id owns it; a later entity yielding the
                     // same id does not replace the mapping.
                     if (!entityRefToEntityMap.ContainsKey(entityRefId))
                     {
                        entityRefToEntityMap.Add(entityRefId, entity);
                     }
                  }

                  List<string> entityRefIdList;
                  // Groups ref ids by Cluster key, so entities share one list only when their
                  // Cluster objects compare equal under the dictionary's equality.
                  if (!clusterToEntityRefMap.TryGetValue(cluster, out entityRefIdList))
                  {
                     entityRefIdList = new List<string>();
                     clusterToEntityRefMap[cluster] = entityRefIdList;
                  }

                  entityRefIdList.AddRange(entityRefIds);
               }
            }
         }

         return GetVsanPerformanceMetrics(clusterToEntityRefMap, entityRefToEntityMap, name, startTime, endTime);
      }

      /// <summary>
      /// Builds the ref-id maps for every vSAN-enabled cluster whose performance service is on. It
      /// covers the cluster itself, its hosts, VMs and their virtual disks, vSAN disks, ESA pool
      /// disks, disk groups, iSCSI targets and LUNs, host NICs and file shares. Each kind of object
      /// follows the same pattern: compute its types, compute its ref ids, and record only the ids
      /// not seen before.
      /// </summary>
      private Dictionary<Cluster, List<string>> GetAllVsanEntityMap(
         Dictionary<string, VIObjectCore> entityRefToEntityMap)
      {
         var clusterToEntityRefMap = new Dictionary<Cluster, List<string>>();

         // VsanEnabled is nullable, and a null value counts as not enabled, so such clusters are
         // left out.
         var vsanClusters = _client.VIClient.InventoryService.GetClusterStream(
               null, null, null, true, null, null)
            .Where(p => p.VsanEnabled.GetValueOrDefault());

         var allClusters = vsanClusters.ToArray();
         // The configuration of all vSAN clusters is fetched in one call, then filtered to those
         // with the performance service on.
         var perfEnabledClusterList = GetVsanClusterConfiguration(allClusters)
            .Where(p => p.PerformanceServiceEnabled);

         foreach (var perfEnabledCluster in perfEnabledClusterList)
         {
            var clusterImpl = perfEnabledCluster.Cluster as ClusterInterop;
            // Holds only ids that this cluster added for the first time, so a ref id already
            // claimed, even by an earlier cluster, is not listed again here.
            var entityRefIds = new List<string>();

            var entityTypes = GetPerfEntityTypes(clusterImpl);
            Cluster cluster;
            // The cluster returned through out is not used here, because the map key is always
            // clusterImpl.
            foreach (var entityRefId in GetEntityRefIds(clusterImpl, entityTypes, out cluster))
            {
               if (!entityRefToEntityMap.ContainsKey(entityRefId))
               {
                  entityRefToEntityMap.Add(entityRefId, clusterImpl);
                  entityRefIds.Add(entityRefId);
               }
            }

            var hosts = _client.VIClient.InventoryService.GetVMHost(null, null,
               new[] {clusterImpl}, true, null, null, null, null, null);
            foreach (var host in hosts)
            {
               entityTypes = GetPerfEntityTypes(host);
               cluster = null;
               foreach (var entityRefId in GetEntityRefIds(host, entityTypes, out cluster))
               {
                  if (!entityRefToEntityMap.ContainsKey(entityRefId))
                  {
                     entityRefToEntityMap.Add(entityRefId, host);
                     entityRefIds.Add(entityRefId);
                  }
               }
            }

            var vms = _client.VIClient.InventoryService.GetVM(null, null, null,
               new List<VIContainerInterop> {clusterImpl}, true, null, null);
            foreach (var vm in vms)
            {
               entityTypes = GetPerfEntityTypes(vm);
               cluster = null;
               foreach (var entityRefId in GetEntityRefIds(vm, entityTypes, out cluster))
               {
                  if (!entityRefToEntityMap.ContainsKey(entityRefId))
                  {
                     entityRefToEntityMap.Add(entityRefId, vm);
                     entityRefIds.Add(entityRefId);
                  }
               }
            }

            // Virtual disks for all of the cluster's VMs are fetched in one call, keyed by the
            // VMs' uids.
            var vdisks = _client.VIClient.VirtualDeviceService.GetVirtualHardDisk(
               vms.ConvertAll(vm => vm.Uid), null, null, null, null, null, null, null);
            foreach (var vdisk in vdisks)
            {
               entityTypes = GetPerfEntityTypes(vdisk);
               cluster = null;
               foreach (var entityRefId in GetEntityRefIds(vdisk, entityTypes, out cluster))
               {
                  if (!entityRefToEntityMap.ContainsKey(entityRefId))
                  {
                     entityRefToEntityMap.Add(entityRefId, vdisk);
                     entityRefIds.Add(entityRefId);
                  }
               }
            }

            var hostsArray = hosts.ToArray();
            // The vSAN disks are kept in a variable because they are walked a second time below to
            // find their disk groups.
            var vsanDisks = GetVsanDiskByVMHost(hostsArray, null);
            foreach (var vdisk in vsanDisks)
            {
               entityTypes = GetPerfEntityTypes(vdisk);
               cluster = null;
               foreach (var entityRefId in GetEntityRefIds(vdisk, entityTypes, out cluster))
               {
                  if (!entityRefToEntityMap.ContainsKey(entityRefId))
                  {
                     entityRefToEntityMap.Add(entityRefId, vdisk);
                     entityRefIds.Add(entityRefId);
                  }
               }
            }

            if (_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.1"))
            {
               var vsanEsaDisks = GetVsanStoragePoolDisk(hosts.ToArray(), null, null);
               foreach (var vsanEsaDisk in vsanEsaDisks)
               {
                  entityTypes = GetPerfEntityTypes(vsanEsaDisk);
                  cluster = null;
                  foreach (var entityRefId in GetEntityRefIds(vsanEsaDisk, entityTypes, out cluster))
                  {
                     if (!entityRefToEntityMap.ContainsKey(entityRefId))
                     {
                        entityRefToEntityMap.Add(entityRefId, vsanEsaDisk);
                        entityRefIds.Add(entityRefId);
                     }
                  }
               }
            }

            //filter the vsan disk group
            var diskGroups = new HashSet<VsanDiskGroup>();
            // The set collapses disks that share a group, so each disk group's ref ids are
            // computed once.
            foreach (var disk in vsanDisks)
            {
               diskGroups.Add(disk.VsanDiskGroup);
            }

            foreach (var diskGroup in diskGroups)
            {
               entityTypes = GetPerfEntityTypes(diskGroup);
               cluster = null;
               foreach (var entityRefId in GetEntityRefIds(diskGroup, entityTypes, out cluster))
               {
                  if (!entityRefToEntityMap.ContainsKey(entityRefId))
                  {
                     entityRefToEntityMap.Add(entityRefId, diskGroup);
                     entityRefIds.Add(entityRefId);
                  }
               }
            }

            // iSCSI targets and LUNs are added only when the server reports the "iscsitargets"
            // capability.
            if (_client.VsanViewService.IsVsanCapabilitySupported("iscsitargets"))
            {
               var iscsiTargets = GetVsanIscsiTarget(new[] {clusterImpl}, null, null);
               foreach (var iscsiTarget in iscsiTargets)
               {
                  entityTypes = GetPerfEntityTypes(iscsiTarget);
                  cluster = null;
                  foreach (var entityRefId in GetEntityRefIds(iscsiTarget, entityTypes, out cluster))
                  {
                     if (!entityRefToEntityMap.ContainsKey(entityRefId))
                     {
                        entityRefToEntityMap.Add(entityRefId, iscsiTarget);
                        entityRefIds.Add(entityRefId);
                     }
                  }
               }

               // LUNs are queried for the targets found just above, so a cluster with no targets
               // yields no LUN ids.
               var iscsiLUNs = GetVsanIscsiLun(iscsiTargets.ToArray(), new[] {clusterImpl}, null, null);
               foreach (var iscsiLUN in iscsiLUNs)
               {
                  entityTypes = GetPerfEntityTypes(iscsiLUN);
                  cluster = null;
                  foreach (var entityRefId in GetEntityRefIds(iscsiLUN, entityTypes, out cluster))
                  {
                     if (!entityRefToEntityMap.ContainsKey(entityRefId))
                     {
                        entityRefToEntityMap.Add(entityRefId, iscsiLUN);
                        entityRefIds.Add(entityRefId);
                     }
                  }
               }
            }

            var hostNetworks = GetVMHostNics(hostsArray);
            foreach (var hostNetwork in hostNetworks)
            {
               entityTypes = GetPerfEntityTypes(hostNetwork);
               cluster = null;
               foreach (var entityRefId in GetEntityRefIds(hostNetwork, entityTypes, out cluster))
               {
                  if (!entityRefToEntityMap.ContainsKey(entityRefId))
                  {
                     entityRefToEntityMap.Add(entityRefId, hostNetwork);
                     entityRefIds.Add(entityRefId);
                  }
               }
            }

            // File shares are added only when the vSAN API version check for 7.0 passes; the empty
            // arrays apply no name or domain filter.
            if (_client.VsanViewService.IsVsanApiVersionSupported(7, 0, null, false))
            {
               var vsanFileShares = GetVsanFileShare(new[] {clusterImpl}, new string[0],
                  new VsanFileServiceDomainInterop[0]);
               foreach (var fileShare in vsanFileShares)
               {
                  entityTypes = GetPerfEntityTypes(fileShare);
                  cluster = null;
                  foreach (var entityRefId in GetEntityRefIds(fileShare, entityTypes, out cluster))
                  {
                     if (!entityRefToEntityMap.ContainsKey(entityRefId))
                     {
                        entityRefToEntityMap.Add(entityRefId, fileShare);
                        entityRefIds.Add(entityRefId);
                     }
                  }
               }
            }

            // Dictionary.Add throws if the same cluster key appears twice, so each perf-enabled
            // cluster must come from the configuration list only once.
            clusterToEntityRefMap.Add(clusterImpl, entityRefIds);
         }

         return clusterToEntityRefMap;
      }

      private IEnumerable<VsanStatSampleInterop> GetVsanPerformanceMetrics(
         Dictionary<Cluster, List<string>> clusterToEntityRefMap,
         Dictionary<string, VIObjectCore> entityRefToEntityMap, string[] names, DateTime startTime, DateTime endTime)
      {
         // The same job, in batches of 100 ref ids and 24-hour windows, stands in VsanServiceImpl.RuntimeInfoAndSpaceUsage.cs.
         return GetPerformanceMetricsResult(clusterToEntityRefMap, entityRefToEntityMap, startTime, endTime, names);
      }

      /// <summary>
      /// The perf entity ref ids ("view:uuid") of the entity, one for each of its view types, and
      /// the vSAN cluster that serves them; the cluster is null when the entity is in none.
      /// </summary>
      private List<string> GetEntityRefIds(VIObjectCore entity, string[] entityTypes, out Cluster cluster)
      {
         string uuid = null;
         VMHost host = null;
         cluster = null;
         // Each case takes the uuid from the object's vSphere data and, where possible, the host
         // or cluster it belongs to. Null-conditional reads leave the uuid null when any level is
         // missing, and an object of an unmatched type also leaves it null.
         switch (entity)
         {
            case Cluster c:
               cluster = c;
               uuid = ((Vim.ClusterConfigInfoEx)((Vim.ClusterComputeResource)c.ExtensionData).ConfigurationEx).VsanConfigInfo?.DefaultConfig?.Uuid;
               break;
            case VMHost h:
               host = h;
               uuid = ((Vim.HostSystem)h.ExtensionData).Config?.VsanHostConfig?.ClusterInfo?.NodeUuid;
               break;
            case VirtualMachine vm:
               host = vm.VMHost;
               uuid = ((Vim.VirtualMachine)vm.ExtensionData).Config?.InstanceUuid;
               break;
            // The disk uuid joins the VM instance uuid and the device key, e.g. "u1/2000". A null
            // instance uuid still gives "/2000", because concatenating null yields an empty
            // string.
            case ViCore.Types.V1.VirtualDevice.HardDisk disk when disk.Parent is VirtualMachine diskVm:
               host = diskVm.VMHost;
               uuid = ((Vim.VirtualMachine)diskVm.ExtensionData).Config?.InstanceUuid + "/" + ((Vim.VirtualDevice)disk.ExtensionData).Key;
               break;
            case VsanDisk vsanDisk:
               host = vsanDisk.VsanDiskGroup.VMHost;
               uuid = ((Vim.HostScsiDisk)vsanDisk.ExtensionData).VsanDiskInfo?.VsanUuid;
               break;
            case VsanStoragePoolDisk poolDisk:
               host = poolDisk.ScsiLun.VMHost;
               uuid = ((Vim.HostScsiDisk)poolDisk.ScsiLun.ExtensionData).VsanDiskInfo?.VsanUuid;
               break;
            case VsanDiskGroup diskGroup:
               host = diskGroup.VMHost;
               uuid = diskGroup.Uuid;
               break;
            // iSCSI targets and LUNs name their cluster directly and use names as ids; a LUN joins
            // target name and LUN id, e.g. "tgt|0".
            case Storage.Types.V1.Vsan.Iscsi.VsanIscsiTarget target:
               cluster = target.Cluster;
               uuid = target.Name;
               break;
            case Storage.Types.V1.Vsan.Iscsi.VsanIscsiLun lun:
               cluster = lun.Target.Cluster;
               uuid = lun.Target.Name + "|" + lun.LunId;
               break;
         }

         // The `as` binds before `??`, so the host's parent is used only when no cluster was set
         // above. A host whose parent is not a Cluster leaves the cluster null.
         cluster = cluster ?? host?.Parent as Cluster;
         var entityRefIds = new List<string>();
         // With no uuid the list is empty. Otherwise there is one id per type; for example, types
         // {"a","b"} and uuid "u1" give "a:u1" and "b:u1".
         if (uuid != null)
         {
            entityRefIds.AddRange(entityTypes.Select(entityType => entityType + ":" + uuid));
         }
         return entityRefIds;
      }

      /// <summary>
      /// Queries the performance service for supported entity type names on the first call only and
      /// caches them in _supportedPerfEntities. A null reply caches an empty set, so the service is
      /// not asked again.
      /// </summary>
      private HashSet<string> GetSupportedPerEntities()
      {
         if (_supportedPerfEntities == null)
         {
            var vsanPerfEntityType = _perfService.VsanPerfGetSupportedEntityTypes();
            _supportedPerfEntities = new HashSet<string>();
            if (null != vsanPerfEntityType)
            {
               foreach (var performanceEntity in vsanPerfEntityType)
               {
                  _supportedPerfEntities.Add(performanceEntity.Name);
               }
            }
         }

         return _supportedPerfEntities;
      }
   }
}
