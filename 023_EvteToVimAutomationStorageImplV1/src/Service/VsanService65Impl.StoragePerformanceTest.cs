/*
 * Runs several vSAN health-service operations on top of the vSphere client connection. It maps
 * performance view names to API view names and queries cluster performance metrics. It starts
 * storage performance load tests and converts their results. It also uploads or refreshes the
 * hardware compatibility database, reads cluster space usage, and lists resyncing components. Each
 * remote call fills a request type with `_this` set to the matching service reference
 * (`_perfService`, `_healthService` or `_spaceReportSystem`) and sends it through
 * `_vsanHealthServiceProxy`. `FaultException`s are converted into VI errors that are either thrown
 * or reported through the core error service.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;

using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Task;

using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Datastore;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.VM;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

using System.IO;
using System.IO.Compression;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;

using VimView = EvteTo.Vim;

using IoLoadGenSpec650 = VsanApi_650.VsanVmdkIOLoadSpec;
using VmdkCreateSpec650 = VsanApi_650.FileBackedVirtualDiskSpec;
using VmLoadTestSpec650 = VsanApi_650.VsanVmdkLoadTestSpec;
using EvteTo.VimAutomation.ViCore.Util10;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanService65Impl : VsanService
   {
      #region perf service related

      /// <summary>
      /// Builds the list of API view names to query for an entity. Cluster and host views are built
      /// by prefixing "cluster" or "host" to the mapped name. Virtual disk views use the mapped
      /// name without a prefix. For example, "backend" on a `Cluster` gives "cluster" followed by
      /// the map's "backend" value. A view that does not fit the entity adds nothing, so the
      /// returned array can be empty.
      /// </summary>
      private string[] GetPerfViews(VIObjectCore entity, string viewInp)
      {
         var viewsListToQuery = new List<string>();
         // Lowercasing makes the match case-insensitive, so "VmConsumption" and "vmconsumption"
         // select the same case below.
         var viewName = viewInp.ToLower();

         // Treat asterisk differently (i.e., use all supported views)
         if (viewName.Equals("*"))
         {
            // "*" adds both supported views for clusters, hosts and hard disks. Any other entity
            // type gets no views and no error report.
            if (entity is Cluster)
            {
               viewsListToQuery.Add(string.Format("{0}{1}", "cluster", VsanConstants.GetUiViewNameToApiViewNameMap()["backend"]));
               viewsListToQuery.Add(string.Format("{0}{1}", "cluster", VsanConstants.GetUiViewNameToApiViewNameMap()["vmconsumption"]));
            }
            else if (entity is VMHost)
            {
               viewsListToQuery.Add(string.Format("{0}{1}", "host", VsanConstants.GetUiViewNameToApiViewNameMap()["backend"]));
               viewsListToQuery.Add(string.Format("{0}{1}", "host", VsanConstants.GetUiViewNameToApiViewNameMap()["vmconsumption"]));
            }
            else if (entity is HardDisk)
            {
               // Hard disk views are not prefixed with an entity kind, unlike the cluster and host
               // views above.
               viewsListToQuery.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["virtualdisk"]);
               viewsListToQuery.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["vscsi"]);
            }
         }
         else
         {
            // There is no default case, so an unrecognized view name returns an empty array
            // without reporting anything.
            switch (viewName)
            {
               case "backend":
                  if (entity is Cluster)
                  {
                     viewsListToQuery.Add(string.Format("{0}{1}", "cluster", VsanConstants.GetUiViewNameToApiViewNameMap()["backend"]));
                  }
                  else if (entity is VMHost)
                  {
                     viewsListToQuery.Add(string.Format("{0}{1}", "host", VsanConstants.GetUiViewNameToApiViewNameMap()["backend"]));
                  }
                  else
                  {
                     // The error is only reported, not thrown, so control reaches the break and
                     // this view contributes nothing to the result.
                     GetInvalidViewException();
                  }
                  break;
               case "vmconsumption":
                  if (entity is Cluster)
                  {
                     viewsListToQuery.Add(string.Format("{0}{1}", "cluster", VsanConstants.GetUiViewNameToApiViewNameMap()["vmconsumption"]));
                  }
                  else if (entity is VMHost)
                  {
                     viewsListToQuery.Add(string.Format("{0}{1}", "host", VsanConstants.GetUiViewNameToApiViewNameMap()["vmconsumption"]));
                  }
                  else
                  {
                     GetInvalidViewException();
                  }
                  break;
               case "hostiscsi":
                  if (entity is VMHost)
                  {
                     viewsListToQuery.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["hostiscsi"]);
                  }
                  else
                  {
                     GetInvalidViewException();
                  }
                  break;
               case "hostnetwork":
                  if (entity is VMHost)
                  {
                     viewsListToQuery.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["hostnetwork"]);
                  }
                  else
                  {
                     GetInvalidViewException();
                  }
                  break;
               case "virtualdisk":
                  if (entity is HardDisk)
                  {
                     viewsListToQuery.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["virtualdisk"]);
                  }
                  else
                  {
                     GetInvalidViewException();
                  }
                  break;
               case "vscsi":
                  if (entity is HardDisk)
                  {
                     viewsListToQuery.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["vscsi"]);
                  }
                  else
                  {
                     GetInvalidViewException();
                  }
                  break;
            }
         }
         return viewsListToQuery.ToArray();
      }

      /// <summary>
      /// Builds an invalid-argument `VimException` and passes it to the core error service instead
      /// of throwing it. Callers therefore keep running after the report.
      /// </summary>
      private void GetInvalidViewException()
      {
         var ve = new VimException("Storage_Impl_VsanServiceImpl_InvalidView",
            ErrorCategory.InvalidArgument, Strings.Storage_Impl_VsanServiceImpl_InvalidView, VimExceptionSeverity.Error);
         CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
      }

      /// <summary>
      /// Queries vSAN performance metrics for the given entity ids over one time range in a single
      /// request. It returns `null` when no cluster is given, and otherwise returns the array in
      /// the proxy response.
      /// </summary>
      private VsanApi_650.VsanPerfEntityMetricCSV[] GetPerformanceMetricFromApi(Cluster cluster,
         string[] entityRefIds,
         DateTime startTime,
         DateTime endTime)
      {
         VsanApi_650.VsanPerfEntityMetricCSV[] entityMetricArray = null;
         var querySpecs = new List<VsanApi_650.VsanPerfQuerySpec>();

         // A null cluster returns `null` before any request is sent, not an empty array.
         if (cluster == null)
         {
            return entityMetricArray;
         }

         var clusterMoRef = new VimView.ManagedObjectReference(cluster.Id);
         // The request uses the MoRef returned by `ValidateClusterAndGetMoRef`. That call sits
         // outside the try block, so its exceptions propagate unconverted.
         var vsanClusterMoRef = ValidateClusterAndGetMoRef(cluster);

         foreach (var entityRefId in entityRefIds)
         {
            var vsanQuerySpec = new VsanApi_650.VsanPerfQuerySpec();
            vsanQuerySpec.entityRefId = entityRefId;
            // Every spec shares the same window and leaves the interval unset. The start and end
            // times are converted to UTC, so a local 10:00 at UTC+2 is sent as 08:00 UTC.
            vsanQuerySpec.intervalSpecified = false;
            vsanQuerySpec.startTime = startTime.ToUniversalTime();
            vsanQuerySpec.startTimeSpecified = true;
            vsanQuerySpec.endTime = endTime.ToUniversalTime();
            vsanQuerySpec.endTimeSpecified = true;
            querySpecs.Add(vsanQuerySpec);
         }

         try
         {
            var vpfrt = new VsanApi_650.VsanPerfQueryPerfRequestType();
            vpfrt._this = this._perfService;
            vpfrt.querySpecs = querySpecs.ToArray();
            vpfrt.cluster = vsanClusterMoRef;
            // All query specs go in one call, one spec per entity id. An empty id array sends an
            // empty spec list.
            entityMetricArray = _vsanHealthServiceProxy.VsanPerfQueryPerf(new VsanApi_650.VsanPerfQueryPerfRequest(vpfrt)).VsanPerfQueryPerfResponse1;
         }
         catch (FaultException fe)
         {
            // A service fault becomes a VI error with the cluster as its target and is thrown to
            // the caller.
            var ve = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, cluster,
               string.Format("Storage_Impl_VsanServiceImpl_ErrorGettingVsanPerformanceMetrics",
                             fe.Message),
               _client.VIClient.ConnectionId);
            throw ve;
         }
         return entityMetricArray;
      }

      #endregion

#region storage performance test related functions

      /// <summary>
      /// Converts the proxy's load-test result into the interop result type. Each host result is
      /// paired with the matching inventory host, and the messages of failed hosts are joined into
      /// one cluster-level message.
      /// </summary>
      private VsanStoragePerformanceTestResultInterop ConvertStoragePerfTestResult(VsanApi_650.VsanClusterVmdkLoadTestResult proxyResult, Cluster cluster)
      {
         var clusters = new List<VIContainerInterop>();
         clusters.Add(cluster as ClusterInterop);
         // The cluster's hosts are fetched once and reused for every host result's name lookup
         // below.
         var hostsInCluster = _client.VIClient.InventoryService.GetVMHost(null, null, clusters, true);
         string overallClusterStatusMessage = null;
         var hostResults = new List<VsanHostStoragePerformanceTestResultImpl>();

         foreach (var hostResult in proxyResult.hostResults)
         {
            int? actualDuration = null;
            long? avgLatencyUS = null;
            long? iops = null;
            long? maxLatencyUS = null;
            long? numIoAboveLatencyThreshold = null;
            long? totalBytes = null;
            long? throughput = null;

            // Only the first VMDK result of each host is read. Further entries are ignored, and a
            // host with none keeps all metrics null.
            if (hostResult.vmdkResults != null && hostResult.vmdkResults.Length > 0)
            {
               var vmdkResult = hostResult.vmdkResults[0];
               // Each metric is copied only when its Specified flag is set, so an unreported value
               // stays null instead of showing as 0.
               if (vmdkResult.actualDurationSecSpecified)
               {
                  actualDuration = vmdkResult.actualDurationSec;
               }

               if (vmdkResult.avgLatencyUsSpecified)
               {
                  avgLatencyUS = vmdkResult.avgLatencyUs;
               }

               if (vmdkResult.iopsSpecified)
               {
                  iops = vmdkResult.iops;
               }

               if (vmdkResult.maxLatencyUsSpecified)
               {
                  maxLatencyUS = vmdkResult.maxLatencyUs;
               }

               if (vmdkResult.numIoAboveLatencyThresholdSpecified)
               {
                  numIoAboveLatencyThreshold = vmdkResult.numIoAboveLatencyThreshold;
               }

               if (vmdkResult.totalBytesSpecified)
               {
                  totalBytes = vmdkResult.totalBytes;
               }

               if (vmdkResult.tputBpsSpecified)
               {
                  throughput = vmdkResult.tputBps;
               }
            }

            // Failed hosts are joined with newlines. If hosts "a" and "b" both report an issue,
            // the message is the line for "a", a newline, then the line for "b". The message stays
            // null when no host fails.
            if (hostResult.issueFound)
            {
               var hostResultMessage = string.Format("The storage performnace status of VM host '{0}' is Failed.", hostResult.hostname);
               if (overallClusterStatusMessage == null)
               {
                  overallClusterStatusMessage = hostResultMessage;
               }
               else
               {
                  overallClusterStatusMessage = string.Format("{0}\n{1}", overallClusterStatusMessage, hostResultMessage);
               }
            }

            // Each host result is matched to a cluster host by exact name; the host is null if the
            // reported hostname matches no host returned for this cluster.
            var hostResultConverted = new VsanHostStoragePerformanceTestResultImpl(hostsInCluster.FirstOrDefault(hostInArray => hostInArray.Name.Equals(hostResult.hostname)),
               hostResult.faultMessage,
               hostResult.issueFound,
               actualDuration,
               avgLatencyUS,
               iops,
               maxLatencyUS,
               numIoAboveLatencyThreshold,
               totalBytes,
               throughput);
            hostResults.Add(hostResultConverted);
         }

         // The overall description, status and timestamp come straight from the proxy's cluster
         // result. The aggregated failure message is passed alongside them.
         return new VsanStoragePerformanceTestResultImpl(cluster,
            overallClusterStatusMessage,
            proxyResult.clusterResult.overallStatusDescription,
            proxyResult.clusterResult.overallStatus,
            proxyResult.clusterResult.timestamp,
            hostResults.ToArray());
      }

      /// <summary>
      /// Starts a vSAN VMDK load test on the cluster and returns a client task that tracks the
      /// server-side task. It fails early when the connection lacks the needed capability.
      /// </summary>
      public TaskInterop TestVsanStoragePerformance(Cluster cluster,
                                                       int testDurationSec,
                                                       SpbmStoragePolicy policy,
                                                       VsanStorageWorkloadType workload)
      {
         // Throws immediately, before building specs or contacting the health service, when
         // `_vsanCapabilities` lacks the `_getPreferredFaultDomainFixed` entry.
         if (!_vsanCapabilities.Contains(_getPreferredFaultDomainFixed))
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
                  ErrorCategory.InvalidOperation,
                  Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
                  VimExceptionSeverity.Error,
                  null,
                  null,
                  null,
                  _client.VIClient.ConnectionId);
         }

         // Specs are built outside the try block, so only faults from the remote call below are
         // converted.
         var specsToRun = GetStorageTestSpec(policy, workload);

         try
         {
            var vcvlt = new VsanApi_650.VsanVcClusterRunVmdkLoadTestRequestType();
            vcvlt._this = this._healthService;
            vcvlt.cluster = ValidateClusterAndGetMoRef(cluster);
            // The run name is the workload's enum name, such as "VDI" or "OLTP".
            vcvlt.runname = workload.ToString();
            vcvlt.durationSec = testDurationSec;
            vcvlt.durationSecSpecified = true;
            vcvlt.specs = specsToRun.ToArray();
            // "fullrun" is sent as the action, together with the requested duration and the
            // workload's specs.
            vcvlt.action = "fullrun";
            var apiTask = _vsanHealthServiceProxy.VsanVcClusterRunVmdkLoadTest(new VsanApi_650.VsanVcClusterRunVmdkLoadTestRequest(vcvlt)).
               VsanVcClusterRunVmdkLoadTestResponse.returnval; 
            // The returned task reference is copied into a `VimView` `ManagedObjectReference` so
            // `GetServerTask` can track it.
            var apiTaskMoRef = new VimView.ManagedObjectReference()
            {
               Type = apiTask.type,
               Value = apiTask.Value
            };
            // The cluster is read again through the MO service, and that object, not the caller's,
            // is what the task info carries.
            var updatedCluster = _client.VIClient.MoService.GetMoById<ClusterInterop>(cluster.Id, true);
            // The task-info factory ignores its argument and always wraps the cluster read above.
            return GetServerTask(apiTaskMoRef, t => new TestStoragePerformanceTaskInfo(updatedCluster));
         }
         catch (FaultException fe)
         {
            var ve = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, cluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingDiskGroup", _client.VIClient.ConnectionId);
            throw ve;
         }
      }

      /// <summary>
      /// Builds the load-test spec list for a workload. Every entry uses a thin disk created with
      /// the given policy and an IO spec whose parameters depend on the workload. OLTP gives 20
      /// entries, Basic gives one, and the other listed workloads give 10 each. A workload not
      /// listed gives an empty list.
      /// </summary>
      private List<VsanApi_650.VsanVmdkLoadTestSpec> GetStorageTestSpec(SpbmStoragePolicy policy, VsanStorageWorkloadType workload)
      {
         var specs = new List<VsanApi_650.VsanVmdkLoadTestSpec>();

         var loadTestSpec = new VsanApi_650.VsanVmdkLoadTestSpec();
         var vdSpec = new VsanApi_650.FileBackedVirtualDiskSpec();
         var ioSpec = new VsanApi_650.VsanVmdkIOLoadSpec();

         // Basic is tested by its own `if`, separate from the else-if chain below. A Basic
         // workload matches no branch of that chain, so the list keeps exactly one entry.
         if (workload.Equals(VsanStorageWorkloadType.Basic))
         {
            vdSpec = GetVmdkCreateSpec(policy);
            // Basic uses 200 MB of data, 4096-byte IOs, 1 outstanding IO, random access and 100%
            // reads. It is the only workload whose start offset is marked as specified.
            ioSpec = GetIoSpec(200, 4096, 1, true, 100, 0, true);

            loadTestSpec.stepDurationSecSpecified = false;
            loadTestSpec.vmdkCreateSpec = vdSpec;
            loadTestSpec.vmdkIOSpec = ioSpec;
            // The step duration is left unspecified, and no IO spec sequence is used, so the
            // single IO spec applies for the whole run.
            loadTestSpec.stepDurationSec = 0;
            loadTestSpec.vmdkIOSpecSequence = null;

            specs.Add(loadTestSpec);
         }

         if (workload.Equals(VsanStorageWorkloadType.OLTP))
         {
            // OLTP adds 20 entries with 52428 MB of data, 8192-byte IOs (8 * 1024), 4 outstanding
            // IOs, random access and a 50% read share.
            for (int i = 0; i < 20; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               ioSpec = GetIoSpec(52428, 8 * 1024, 4, true, 50, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.VDI))
         {
            // VDI adds 10 entries with 102 MB, 4096-byte IOs, 2 outstanding, random access and 70%
            // reads.
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               ioSpec = GetIoSpec(102, 4096, 2, true, 70, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.DBWriteIntensive))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // DBWriteIntensive passes `random` as false with 1024 MB and 100% reads.
               ioSpec = GetIoSpec(1 * 1024, 4096, 2, false, 100, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.LogWriteIntensive))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // LogWriteIntensive uses 512 MB, random access and a `readPct` of 0.
               ioSpec = GetIoSpec(512, 4096, 2, true, 0, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.DBSequential))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               ioSpec = GetIoSpec(1 * 1024, 4096, 2, true, 100, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.VOD))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // VOD uses 3072 MB (3 * 1024), 4096-byte IOs, 2 outstanding, random access and 70%
               // reads.
               ioSpec = GetIoSpec(3 * 1024, 4096, 2, true, 70, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.StreamingWrite))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // StreamingWrite uses the same data size and read share as VOD but with 65536-byte
               // IOs (64 * 1024).
               ioSpec = GetIoSpec(3 * 1024, 64 * 1024, 2, true, 70, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.Collaboration))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // Collaboration uses 104857 MB, 4096-byte IOs, 2 outstanding, random access and
               // 100% reads.
               ioSpec = GetIoSpec(104857, 4096, 2, true, 100, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.LogSequential))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // LogSequential uses 524288-byte IOs (1024 * 512) with 1 outstanding IO, random
               // access and 100% reads.
               ioSpec = GetIoSpec(104857, 1024 * 512, 1, true, 100, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.StreamingRead))
         {
            for (int i = 0; i < 10; i++)
            {
               vdSpec = GetVmdkCreateSpec(policy);
               // StreamingRead passes `random` as false and a `readPct` of 0 with the same size
               // and IO settings as LogSequential.
               ioSpec = GetIoSpec(104857, 1024 * 512, 1, false, 0, 0, false);

               loadTestSpec.stepDurationSecSpecified = false;
               loadTestSpec.vmdkCreateSpec = vdSpec;
               loadTestSpec.vmdkIOSpec = ioSpec;
               specs.Add(loadTestSpec);
            }
         }

         return specs;
      }

      /// <summary>
      /// Maps its arguments one to one onto the proxy IO spec. Every caller in this file passes 0
      /// as the start offset, and only Basic marks it as specified.
      /// </summary>
      private IoLoadGenSpec650 GetIoSpec(long dataSizeInMb, int ioSizeB, int oio, bool random, int readPct, int startOffsetB, bool startOffSetSpecified)
      {
         var io = new IoLoadGenSpec650()
         {
            dataSizeMb = dataSizeInMb,
            iosizeB = ioSizeB,
            oio = oio,
            random = random,
            readPct = readPct,
            startOffsetB = startOffsetB, // this not mentioned in workflow doc, but wherever iosizeB is included, included startOffsetBSpecified as well
            startOffsetBSpecified = startOffSetSpecified            
         };
         return io;
      }

      private VmdkCreateSpec650 GetVmdkCreateSpec(SpbmStoragePolicy policy)
      {
         // `capacityKb` is 1024 * 1024 * 1024 = 1,073,741,824. This is below `int.MaxValue`
         // (2,147,483,647), so the constant int multiplication does not overflow.
         var virtualDiskSpec = new VmdkCreateSpec650
         {
            capacityKb = ((1024 * 1024) * 1024), /* KB in 1 TB */
            adapterType = "lsiLogic",
            diskType = "thin",
            profile = new VsanApi_650.VirtualMachineProfileSpec[]{ 
               new VsanApi_650.VirtualMachineDefinedProfileSpec()
               {
                  // The storage policy is attached by its Id as the only profile on the disk, so a
                  // null policy cannot be dereferenced here.
                  profileId = policy.Id
               }
            }
         };
         return virtualDiskSpec;
      }

#endregion

#region HCL update and sync db functions
      /// <summary>
      /// Refreshes the health service's hardware compatibility database. A null path asks the
      /// service to update from the web itself. Any other path is read from a URL or a local file,
      /// gzip-compressed, Base64-encoded and uploaded.
      /// </summary>
      public void UpdateHclDatabase(string filePath)
      {
         try
         {
            if (filePath == null)
            {
               // With no path, the request is sent with its url field set to null.
               var ctrt = new VsanApi_650.VsanVcUpdateHclDbFromWebRequestType();
               ctrt._this = this._healthService;
               ctrt.url = null;
               _vsanHealthServiceProxy.VsanVcUpdateHclDbFromWeb(new VsanApi_650.VsanVcUpdateHclDbFromWebRequest(ctrt));
            }
            else
            {
               // read the file bytes
               byte[] fileContent;
               if (filePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                  filePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
               {
                  using (var webclient = new System.Net.WebClient())
                  {
                     fileContent = webclient.DownloadData(filePath);
                  }
               }
               else
               {
                  fileContent = File.ReadAllBytes(filePath);
               }

               // compress the bytes
               byte[] fileContentCompressed;
               using (var sourceStream = new MemoryStream(fileContent))
               using (var compressedStream = new MemoryStream())
               {
                  // The gzip stream must be disposed before the bytes are read, because disposal
                  // flushes the remaining compressed data and the gzip footer.
                  using (var cs = new GZipStream(compressedStream, CompressionMode.Compress))
                  {
                     sourceStream.CopyTo(cs);
                  }

                  // `MemoryStream.ToArray` still returns the contents after the gzip stream's
                  // disposal has closed this stream.
                  fileContentCompressed = compressedStream.ToArray();
               }

               // convert the compressed bytes to a Base64 string
               var fileContentCompressedString = System.Convert.ToBase64String(fileContentCompressed);

               // The upload carries the Base64 text of the gzip-compressed file, not the raw
               // bytes.
               var cutrt = new VsanApi_650.VsanVcUploadHclDbRequestType();
               cutrt._this = this._healthService;
               cutrt.db = fileContentCompressedString;
               _vsanHealthServiceProxy.VsanVcUploadHclDb(new VsanApi_650.VsanVcUploadHclDbRequest(cutrt));
            }
         }
         catch (FaultException fe)
         {
            var ve = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, null, "Storage_Impl_VsanServiceImpl_ErrorUpdatingHclDb", _client.VIClient.ConnectionId);
            throw ve;
         }
         catch (Exception ex)
         {
            // Any non-fault failure, such as a download, file or compression error, is rethrown as
            // a ReadError VI error wrapping the original exception. The error thrown by the
            // `FaultException` handler is not caught again here.
            throw new ViError("Storage_Impl_VsanServiceImpl_ErrorUpdatingHclDb", ErrorCategory.ReadError, ex.Message, VimExceptionSeverity.Error, null, ex, null, _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Lazily yields space usage for each vSAN-enabled cluster. Work happens only as the result
      /// is enumerated. A cluster that is not enabled, or whose query faults, is reported through
      /// the error service and skipped, so the sequence can be shorter than the input.
      /// </summary>
      public IEnumerable<VsanSpaceUsageInterop> GetVsanSpaceUsage(Cluster[] clusters)
      {
         IEnumerable<Cluster> clustersForWhichToGetSpaceUsage = clusters;
         // A null or empty input, as judged by `CommonUtil.IsEmpty`, switches to the inventory's
         // stream of all clusters.
         if (CommonUtil.IsEmpty(clustersForWhichToGetSpaceUsage))
         {
            clustersForWhichToGetSpaceUsage = this._client.VIClient.InventoryService.GetClusterStream(null, null, null, true);
         }

         foreach (var cluster in clustersForWhichToGetSpaceUsage)
         {
            // A null `VsanEnabled` counts as not enabled. The error is reported, not thrown, so
            // enumeration moves on to the next cluster.
            if (!(cluster.VsanEnabled ?? false))
            {
               var ve = new VimException("Storage_Impl_VsanServiceImpl_VsanNotEnabled", ErrorCategory.InvalidArgument,
                  string.Format(Strings.Storage_Impl_VsanServiceImpl_SpaceUsageVsanNotEnabled, cluster.Name), VimExceptionSeverity.Error);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
            }
            else
            {
               // Cluster validation runs outside the try block below, so its exceptions end the
               // enumeration instead of being reported.
               var vsanClusterMoRef = ValidateClusterAndGetMoRef(cluster);

               VsanApi_650.VsanSpaceUsage spaceUsage = null;
               try
               {
                  var vqsurt = new VsanApi_650.VsanQuerySpaceUsageRequestType();
                  vqsurt._this = this._spaceReportSystem;
                  vqsurt.cluster = vsanClusterMoRef;
                  spaceUsage = _vsanHealthServiceProxy.VsanQuerySpaceUsage(new VsanApi_650.VsanQuerySpaceUsageRequest(vqsurt)).VsanQuerySpaceUsageResponse.returnval;
               }
               catch (FaultException fe)
               {
                  // Faults are converted, reported as non-terminating, and the cluster is skipped.
                  var ve = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, null, "Storage_Impl_VsanServiceImpl_ErrorFetchingSpaceUsage", _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
                  continue;
               }

               // A null response yields nothing for this cluster.
               if (spaceUsage != null)
               {
                  yield return GetVsanSpaceUsageFromProxy(cluster, spaceUsage);
               }
            }
         }
      }
#endregion

      /// <summary>
      /// Lazily yields resyncing components for each cluster. It takes the space usage's syncing
      /// object details and pairs each uuid with a virtual disk or VM from an id-to-entity map
      /// built through one connected host of that cluster.
      /// </summary>
      public IEnumerable<VsanResyncingComponentInterop> GetResyncingComponent(ClusterInterop[] clusters)
      {
         foreach (var clusterInterop in clusters)
         {
            var vmHosts = _client.VIClient.InventoryService.GetVMHost(null, null, new[] { clusterInterop });

            // get a connected VMHost, as we need their views to map host uuids to Vm using GetHostMigrationList()
            var connectedHost = vmHosts.FirstOrDefault(h => h.ConnectionState == VMHostState.Connected);

            // Build a map of all VMDisk in the cluster. 
            var uuidToEntityMap = GetIdToEntityMap(connectedHost);

            // A cluster is skipped when the space usage query yields nothing for it, for example
            // when it is not enabled or the query faulted.
            var spaceUsage = GetVsanSpaceUsage(new ClusterInterop[]{clusterInterop})
               .FirstOrDefault();
            if (spaceUsage == null)
            {
               continue;
            }

            foreach (var syncingObject in spaceUsage.SyncingObjectDetails)
            {
               VIObjectCoreImpl vmdkOrHome;
               // The lookup is by the syncing object's uuid.
               var isVmdk = uuidToEntityMap.TryGetValue(syncingObject.Uuid, out vmdkOrHome);
               if (isVmdk)
               {
                  var vmdk = vmdkOrHome as VirtualDiskImpl;
                  // An entry of another type yields nothing for this object, and the VM check
                  // below still runs.
                  if (vmdk != null)
                     yield return new VsanResyncingComponentImpl(syncingObject, vmdk);

                  // This cast is checked separately, so a mapped entry that is a
                  // `VirtualMachineImpl` yields a component tied to that VM.
                  var vm = vmdkOrHome as VirtualMachineImpl;
                  if(vm != null)
                  {
                     yield return new VsanResyncingComponentImpl(syncingObject, vm);
                  }
               }
               else
               {
                  // Uuids not found in the map still yield a component, only without a linked
                  // entity.
                  yield return new VsanResyncingComponentImpl(syncingObject);
               }
            }
         }
      }

      /// <summary>
      /// Builds resyncing components from the JSON result of the physical disk health check group.
      /// It yields one component per named check found under any formatted result.
      /// </summary>
      private IEnumerable<VsanResyncingComponentInterop> GetResyncComponentJson(ClusterInterop cluster,
         VMHostInterop connectedHost,
         Dictionary<string, VIObjectInterop> uuidToEntityMap, List<VMHostInterop> vmHosts)
      {

         var healthCheckResults = this.GetVsanHealthCheckGroupForCluster(VsanConstants.HealthChecks.Dictionary[VsanConstants.HealthChecks.PhysicalDiskHealthTest], cluster);

         // The JSONPath collects the children of every "formattedResult" token at any depth in the
         // jsonResult property.
         var processForHealthCheckGroup = healthCheckResults.Property("jsonResult").Value.SelectTokens("$..['formattedResult']*");
         foreach (var checkTokenToBeProcessed in processForHealthCheckGroup)
         {
            // The cast expects "checks" to be a JSON object. When it is absent, the token is
            // skipped.
            JObject findState = (JObject)checkTokenToBeProcessed.SelectToken("$['checks']");
            if (findState != null)
            {
               foreach (var cToken in findState.Properties())
               {
                  // Each property name under "checks" is used to select that check's data. Its
                  // "perDiskWarningDetails" token, the entity map, the hosts and the check data
                  // are passed to the component constructor.
                  var perCheckData = checkTokenToBeProcessed.SelectToken(String.Format("$['checks']['{0}']", cToken.Name));
                  var resyncComponentJsonData = perCheckData.SelectToken("$['perDiskWarningDetails']");
                  var resyncComptImpl = new VsanResyncingComponentImpl(resyncComponentJsonData, uuidToEntityMap, vmHosts, perCheckData);
                  yield return resyncComptImpl;
               }
            }
         }
      }
   } // class VsanService65Impl
} // namespace
