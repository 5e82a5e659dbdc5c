using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.ActionOnComplianceImpl;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.Histogram;

using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
using PsCommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Implementation of Vsan Service
   /// </summary>
   internal partial class VsanService65Impl : VsanService
   {
      /// <summary>
      /// Exposes Vsan network performance test operation.
      /// </summary>
      /// <param name="clusterList">The cluster list.</param>
      /// <param name="multicast">by using muticast mode to run performance test.</param>
      /// <param name="useCache">retrieve the latest test result from the database, if there is any.</param>
      /// <returns>The reult with the network performance of vsan clusters.</returns>
      /// <remarks>
      /// This method is used to run network performance test. It will returns the network status
      /// with clusters and hosts, and output error message if can't retrieve the test result.
      /// </remarks>
      public VsanNetworkPerformanceTestResultInterop[] TestVsanNetworkPerformance(Cluster[] clusterList, Boolean multicast, Boolean useCache)
      {
         var vsanTestResults = new List<VsanNetworkPerformanceTestResultInterop>();

         foreach (Cluster cluster in clusterList)
         {
            var moRef = new ManagedObjectReference(cluster.Id);
            var clusterMoRef = ValidateClusterAndGetMoRef(cluster);

            try
            {
               if (useCache)
               {
                  var args = new VsanApi_650.VsanQueryVcClusterNetworkPerfHistoryTestRequestType();
                  args._this = _healthService;
                  args.cluster = clusterMoRef;
                  // With countSpecified false the count is not sent, and only the first history
                  // entry returned is converted.
                  args.count = 0;
                  args.countSpecified = false;
                  var response = this._vsanHealthServiceProxy.VsanQueryVcClusterNetworkPerfHistoryTest(new VsanApi_650.VsanQueryVcClusterNetworkPerfHistoryTestRequest(args));

                  var result = response.VsanQueryVcClusterNetworkPerfHistoryTestResponse1;
                  // An empty history is reported through the error service rather than thrown, so
                  // the remaining clusters are still tested.
                  if (CommonUtil.HasValue(result))
                  {
                     var vsanResult = ConvertNetworkPerfTestResult(result[0], cluster);
                     vsanTestResults.Add(vsanResult);
                  }
                  else
                  {
                     var exception = new VimException.VimException(
                         "Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound",
                         VimException.ErrorCategory.NotFound,
                         String.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound, cluster.Name),
                         VimException.VimExceptionSeverity.Error);
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                  }
               }
               else
               {
                  var args = new VsanApi_650.VsanQueryVcClusterNetworkPerfTestRequestType();
                  args._this = _healthService;
                  args.cluster = clusterMoRef;
                  args.multicast = multicast;
                  var response = this._vsanHealthServiceProxy.VsanQueryVcClusterNetworkPerfTest(new VsanApi_650.VsanQueryVcClusterNetworkPerfTestRequest(args));
                  // A live test result is converted without a null check.
                  var result = response.VsanQueryVcClusterNetworkPerfTestResponse.returnval;

                  var vsanResult = ConvertNetworkPerfTestResult(result, cluster);
                  vsanTestResults.Add(vsanResult);
               }
            }
            catch (FaultException e)
            {
               // A service fault ends the whole call, and results already gathered for earlier
               // clusters are lost.
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                  null, "Storage_Impl_VsanServiceImpl_ErrorTestingNetworkPerformanceTest", this._client.VIClient.ConnectionId);
            }
         }

         return vsanTestResults.ToArray();
      }


      /// <summary>
      /// Convert the test result from webservice to interop.
      /// </summary>
      /// <param name="result">The result returns from webservice.</param>
      /// <param name="cluster">The cluster.</param>
      /// <returns>The result object as interop format.</returns>
      private VsanNetworkPerformanceTestResultInterop ConvertNetworkPerfTestResult(VsanApi_650.VsanClusterNetworkLoadTestResult result, Cluster cluster)
      {
         var vsanHostTestResults = new List<VsanHostNetworkPerformanceTestResultInterop>();
         string overallResultMsg = null;
         List<VIContainerInterop> containers = new List<VIContainerInterop>();
         containers.Add(cluster as ClusterInterop);

         if (result.hostResults != null)
         {
            // Hosts are read once per result and matched by name, not once for each host result.
            var hosts = this._client.VIClient.InventoryService.GetVMHost(null, null, containers, true, null, null, null, null, null);
            foreach (var hostResult in result.hostResults)
            {
               // FirstOrDefault gives null when no host in the cluster has the reported name, so a
               // result for a host that has since left the cluster or is named differently is kept
               // without a matched host.
               var matchedHost = hosts.FirstOrDefault(hostInArray => hostInArray.Name.Equals(hostResult.hostname));

               // Each optional field is passed on only when its Specified flag is set, so an unset
               // value reaches the result as null rather than as the zero the proxy holds.
               double? jitterMs = null;
               if (hostResult.jitterMsSpecified)
               {
                  jitterMs = hostResult.jitterMs;
               }
               var lossPct = (long?)null;
               if (hostResult.lossPctSpecified)
               {
                  lossPct = hostResult.lossPct;
               }
               var lostDatagrams = (long?)null;
               if (hostResult.lostDatagramsSpecified)
               {
                  lostDatagrams = hostResult.lostDatagrams;
               }
               var sentDatagrams = (long?)null;
               if (hostResult.sentDatagramsSpecified)
               {
                  sentDatagrams = hostResult.sentDatagrams;
               }
               //Generate message to indicate that certain host is failed on network status check
               if (hostResult.status != null && String.Compare(hostResult.status, "red", true) == 0)
               {
                  var hostMessage = string.Format("The network performance status of VM host '{0}' is Failed.", hostResult.hostname);
                  if (overallResultMsg == null)
                  {
                     overallResultMsg = hostMessage;
                  }
                  else
                  {
                     overallResultMsg = string.Format("{0}\n{1}", overallResultMsg, hostMessage);
                  }
               }

               var hostTestResult = new VsanHostNetworkPerformanceTestResultImpl(
                   matchedHost,
                   hostResult.bandwidthBps,
                   hostResult.client,
                   jitterMs,
                   lossPct,
                   lostDatagrams,
                   sentDatagrams,
                   hostResult.status,
                   hostResult.totalBytes);

               vsanHostTestResults.Add(hostTestResult);
            }

            // The cluster summary fields are read without a null check on clusterResult.
            return new VsanNetworkPerformanceTestResultImpl(
                cluster,
                overallResultMsg,
                result.clusterResult.overallStatusDescription,
                result.clusterResult.overallStatus,
                result.clusterResult.timestamp,
                vsanHostTestResults.ToArray<VsanHostNetworkPerformanceTestResultInterop>());
         }
         else
         {
            var exception = new VimException.VimException(
                  "Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound",
                  VimException.ErrorCategory.NotFound,
                  String.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_NetworkPerformanceTestResultNotFound, cluster.Name),
                  VimException.VimExceptionSeverity.Error);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            // Returning null after reporting lets callers go on; TestVsanNetworkPerformance adds
            // this null to its result list as is.
            return null;
         }
      }


      /// <summary>
      /// Api to get performance stats for a vsan cluster.
      /// </summary>
      /// <param name="cluster">String cluster reference</param>
      /// <param name="count">number of historically ran test result</param>
      /// <param name="taskId">task id of the background vsan perf test task</param>
      /// <returns>result of a vsan performance test run</returns>
      public VsanStoragePerformanceTestResultInterop GetVsanStoragePerformanceResult(Cluster cluster, int count, string taskId)
      {
         // Storage test history is read only when the connected service reports this capability;
         // otherwise the call fails as not supported before any request is sent.
         if (!_vsanCapabilities.Contains(_getPreferredFaultDomainFixed))
         {
            throw new VimException.ViError(
               "Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
               VimException.ErrorCategory.NotSupported,
               EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
               VimException.VimExceptionSeverity.Error,
               null,
               null,
               null,
               this._client.VIClient.ConnectionId);
         }

         // This one-slot placeholder is replaced whenever the service returns history, and only
         // its first entry is converted.
         VsanApi_650.VsanClusterVmdkLoadTestResult[] results = new VsanApi_650.VsanClusterVmdkLoadTestResult[1];
         VsanStoragePerformanceTestResultInterop actualResult = null;

         try
         {
            var args = new VsanApi_650.VsanQueryVcClusterVmdkLoadHistoryTestRequestType();
            var moRef = this.ValidateClusterAndGetMoRef(cluster);
            String actualTaskId = null;

            // An empty task id is sent as null, so null and "" ask for the same history.
            if (!string.IsNullOrEmpty(taskId))
            {
               actualTaskId = taskId;
            }

            args._this = _healthService;
            args.cluster = moRef;
            args.count = count;
            // The count is always sent, including zero or a negative value passed by the caller.
            args.countSpecified = true;
            args.taskId = actualTaskId;

            var response = this._vsanHealthServiceProxy.VsanQueryVcClusterVmdkLoadHistoryTest(new VsanApi_650.VsanQueryVcClusterVmdkLoadHistoryTestRequest(args));
            var result = response.VsanQueryVcClusterVmdkLoadHistoryTestResponse1;

            // No history is reported through the error service and gives a null result instead of
            // an exception.
            if (result != null && result.Length != 0)
            {
               results = result;
               actualResult = ConvertStoragePerfTestResult(results[0], cluster);
            }
            else
            {
               var exception = new VimException.VimException(
                             "Storage_Impl_VsanServiceImpl_StoragePerformanceTestResultNotFound",
                             VimException.ErrorCategory.NotFound,
                             String.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_StoragePerformanceTestResultNotFound, cluster.Name),
                             VimException.VimExceptionSeverity.Error);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);

               actualResult = null;
            }
         }
         catch (FaultException e)
         {
            // The fault is reported with the network test error identifier even though this call
            // reads storage test history.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                null, "Storage_Impl_VsanServiceImpl_ErrorTestingNetworkPerformanceTest", this._client.VIClient.ConnectionId);
         }

         return actualResult;
      }

      /// <summary>
      /// This methods gets the VSAN PerformanceMetrics for the specified list of Vsan entities.
      /// </summary>
      /// <param name="entities">The vSAN entityies.</param>
      /// <param name="name">The names.</param>
      /// <param name="startTime">The start time.</param>
      /// <param name="endTime">The end time.</param>
      /// <returns>IEnumerable of vsan PerformanceMetrics</returns>
      public IEnumerable<VsanStatSampleInterop> GetVsanStat(VIObjectCore[] entities,
                                                                        string[] name,
                                                                        DateTime startTime,
                                                                        DateTime endTime)
      {
         
         Dictionary<Cluster, List<string>> clusterToEntityRefMap = null;
         Dictionary<string, VIObjectCore> entityRefToEntityMap = new Dictionary<string, VIObjectCore>();
         // With no entities given, every vSAN-enabled cluster that has its performance service on
         // is queried with all its entity references.
         if (CommonUtil.IsEmpty(entities))
         {
            //get Vsan PerformanceMetrics for all entities
            clusterToEntityRefMap = GetAllVsanEntityMap(entityRefToEntityMap);
         }
         else
         {
            clusterToEntityRefMap = new Dictionary<Cluster, List<string>>();
            foreach (var entity in entities)
            {
               Cluster cluster = null;
               // The "*" view asks for every performance view of the entity, and GetEntityRefIds
               // also returns the cluster the entity belongs to.
               string[] entityPerfViews = GetPerfViews(entity, "*");
               string[] entityRefIds = GetEntityRefIds(entity, entityPerfViews, out cluster);
               // A cluster is kept when at least one returned configuration has the performance
               // service enabled; an entity with no resolved cluster adds nothing to either map.
               if ((null != cluster) && !GetVsanClusterConfiguration(new[] { cluster }).All(p => p.PerformanceServiceEnabled == false))
               {
                  //Vsan perf service is enabled for the cluster
                  foreach (string entityRef in entityRefIds)
                  {
                     // Two entities may yield the same reference, and the first entity seen keeps
                     // it, so samples for that reference are attributed to it.
                     if (!entityRefToEntityMap.ContainsKey(entityRef))
                     {
                        entityRefToEntityMap.Add(entityRef, entity);
                     }
                  }
                  List<string> entityRefIdsInCluster = null;
                  if (!clusterToEntityRefMap.TryGetValue(cluster, out entityRefIdsInCluster))
                  {
                     entityRefIdsInCluster = new List<string>();
                     clusterToEntityRefMap[cluster] = entityRefIdsInCluster;
                  }
                  // References are appended without checking for duplicates, so the same entity
                  // given twice sends its references twice in that cluster's query.
                  entityRefIdsInCluster.AddRange(entityRefIds);
               }
            }
         }
         return GetVsanPerformanceMetrics(
             clusterToEntityRefMap,
             entityRefToEntityMap,
             name,
             startTime, endTime);
      }
      /// <summary>
      /// Builds the map of the Vsan clusters with enabled performance service to the Vsan performance entity references of their entities.
      /// </summary>
      /// <returns>IDictionary of cluster to Vsan performance entity references</returns>
      private Dictionary<Cluster, List<string>> GetAllVsanEntityMap(Dictionary<string, VIObjectCore> entityRefToEntityMap)
      {
         Dictionary<Cluster, List<string>> clusterToEntityRefMap = new Dictionary<Cluster, List<string>>();
         //get all the clusters in the server
         var allClusters = this._client.VIClient.InventoryService.GetClusterStream(null, null, null, true, null, null).
             Where(p => p.VsanEnabled == true);
         var vsanClusterConfigurationInterops = GetVsanClusterConfiguration(
             allClusters.ToArray<ClusterInterop>());
         //find the clusers for which Vsan performance service is enabled
         foreach (var vsanClusterConfigurationInterop in vsanClusterConfigurationInterops.Where(p =>
             p.PerformanceServiceEnabled == true))
         {
            var cluster = vsanClusterConfigurationInterop.Cluster as ClusterInterop;
            var entityRefs = new List<string>();

            //add the cluster to entity map
            //retrieve the cluster level Vsan performance entity reference.
            string[] entityPerfViews = GetPerfViews(cluster, "*");
            Cluster actualCluster = null;
            string[] entityRefsInCluster = GetEntityRefIds(cluster, entityPerfViews, out actualCluster);
            //add the reference to the dictionary
            foreach (string entityRef in entityRefsInCluster)
            {
               // Add throws ArgumentException on a reference already in the map, so this walk
               // depends on every level yielding references not produced by any other entity or
               // cluster.
               entityRefToEntityMap.Add(entityRef, cluster);
               entityRefs.Add(entityRef);
            }

            //retreive all the vsan hosts
            var vsanHosts = this._client.VIClient.InventoryService.GetVMHost(null,
                 null,
                 new[] { (VIContainerInterop)cluster },
                 true, null, null, null, null, null);
            foreach (var vsanHost in vsanHosts)
            {
               //retrieve the host level Vsan performance entity reference.
               entityPerfViews = GetPerfViews(vsanHost, "*");
               actualCluster = null;
               entityRefsInCluster = GetEntityRefIds(vsanHost, entityPerfViews,
                    out actualCluster);
               //add the reference to the dictionary
               foreach (string entityRef in entityRefsInCluster)
               {
                  entityRefToEntityMap.Add(entityRef, vsanHost);
                  entityRefs.Add(entityRef);
               }
            }
            //Retrieve the entity references for the VMs that are hosted in the cluster
            var vms = this._client.VIClient.InventoryService.GetVM(null, null, null, new List<VIContainerInterop> { cluster }, true, null, null);
            foreach (var vm in vms)
            {
               //retrieve the VM level Vsan performance entity reference.
               entityPerfViews = GetPerfViews(vm, "*");
               actualCluster = null;
               entityRefsInCluster = GetEntityRefIds(vm, entityPerfViews, out actualCluster);
               //add the reference to the dictionary
               foreach (string entityRef in entityRefsInCluster)
               {
                  entityRefToEntityMap.Add(entityRef, vm);
                  entityRefs.Add(entityRef);
               }
            }

            //Retrieve the entity references for the VMDKs associated with VM
            var vmHardDisks = this._client.VIClient.VirtualDeviceService.GetVirtualHardDisk(vms.ConvertAll(vm => vm.Uid), null, null, null, null, null, null, null);
            foreach (var vmHardDisk in vmHardDisks)
            {
               //retrieve the VMDK level Vsan performance entity reference.
               entityPerfViews = GetPerfViews(vmHardDisk, "*");
               actualCluster = null;
               entityRefsInCluster = GetEntityRefIds(vmHardDisk, entityPerfViews, out actualCluster);
               //add the reference to the dictionary
               foreach (string entityRef in entityRefsInCluster)
               {
                  entityRefToEntityMap.Add(entityRef, vmHardDisk);
                  entityRefs.Add(entityRef);
               }
            }

            //Retrieve the entity references for the VsanDisk
            var vmHosts = vsanHosts.ToArray<VMHostInterop>();
            var vsanDisks = this.GetVsanDiskByVMHost(vmHosts, null);
            foreach (var vsanDisk in vsanDisks)
            {
               //retrieve the disk level Vsan performance entity reference.
               entityPerfViews = GetPerfViews(vsanDisk, "*");
               actualCluster = null;
               entityRefsInCluster = GetEntityRefIds(vsanDisk, entityPerfViews, out actualCluster);
               //add the reference to the dictionary
               foreach (string entityRef in entityRefsInCluster)
               {
                  entityRefToEntityMap.Add(entityRef, vsanDisk);
                  entityRefs.Add(entityRef);
               }
            }

            //Retrieve the entity references for the VsanDiskGroup
            var vsanDiskGroups = new HashSet<VsanDiskGroup>();
            // Disks in the same group map to one entry, so each disk group's references are
            // collected once however many of its disks are listed.
            foreach (var vsanDisk in vsanDisks)
            {
               vsanDiskGroups.Add(vsanDisk.VsanDiskGroup);
            }
            foreach (var vsanDiskGroup in vsanDiskGroups)
            {
               //retrieve the disk group level Vsan performance entity reference.
               entityPerfViews = GetPerfViews(vsanDiskGroup, "*");
               actualCluster = null;
               entityRefsInCluster = GetEntityRefIds(vsanDiskGroup, entityPerfViews, out actualCluster);
               //add the reference to the dictionary
               foreach (string entityRef in entityRefsInCluster)
               {
                  entityRefToEntityMap.Add(entityRef, vsanDiskGroup);
                  entityRefs.Add(entityRef);
               }
            }

            //add the cluster with its entity references to the map
            clusterToEntityRefMap.Add(cluster, entityRefs);
         }
         return clusterToEntityRefMap;
      }

      private IEnumerable<VsanStatSampleInterop> GetVsanPerformanceMetrics(
         Dictionary<Cluster, List<string>> clusterToEntityRefMap,
        Dictionary<string, VIObjectCore> entityRefToEntityMap,
        string[] names,
        DateTime startTime,
        DateTime endTime)
      {
         var vsanPerformanceMetrics = new List<VsanStatSampleInterop>();

         foreach (var atClusterEntityRef in clusterToEntityRefMap)
         {
            var cluster = atClusterEntityRef.Key;
            var entityRefs = atClusterEntityRef.Value;
            // One request is made for each cluster, carrying all of its entity references over the
            // same time range.
            VsanApi_650.VsanPerfEntityMetricCSV[] vsanApiDiskPerformanceMetrics =
                GetPerformanceMetricFromApi(cluster,
                                            entityRefs.ToArray<string>(),
                                            startTime,
                                            endTime);

            // A cluster that returns no metrics adds nothing, and the others are still gathered.
            if (vsanApiDiskPerformanceMetrics != null)
            {
               vsanPerformanceMetrics.AddRange(
                   ConvertPerformanceMetricsResult(
                       entityRefToEntityMap,
                       vsanApiDiskPerformanceMetrics, names));
            }
         }
         // Without names every converted sample is returned.
         var result = (IEnumerable<VsanStatSampleInterop>)vsanPerformanceMetrics;

         if (names != null)
         {
            // Name filtering runs after all clusters have been queried, so every metric is fetched
            // and converted before the unwanted names are dropped.
            result = PsCommonUtil.FilterStream(result, "Name", new List<string>(names), true);
         }

         return result;
      }
   }
}
