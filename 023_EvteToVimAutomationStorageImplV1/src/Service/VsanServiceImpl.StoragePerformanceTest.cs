/*
 * Exposes the vSAN performance and storage-test operations of the vSAN service. Inventory objects
 * are mapped to performance entity type names, which are filtered against the server's supported
 * set. Metric queries over a time range are split into windows of at most 24 hours. A storage load
 * test is started as a server task with a workload-specific list of IO specs, and its raw result
 * is converted into per-host records. The file also uploads a compressed HCL database and queries
 * top performance contributors, and server FaultExceptions are turned into ViErrors that carry the
 * client's connection id.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Net;
   using System.IO;
   using System.IO.Compression;
   using System.ServiceModel;
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;
   using EvteTo.Vsan.Views;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.ViCore.Types.V1.Host;
   using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
   using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic;
   using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10.Task;
   using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
   using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Interop.V1.Service;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Impl.Resources;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
   using HostVirtualNic = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic.HostVirtualNic;
   using PhysicalNic = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic.PhysicalNic;
   using VsanStorageWorkloadType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStorageWorkloadType;
   using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
   using Convert = System.Convert;

   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Returns the performance entity type names that apply to the given inventory object,
      /// keeping only those the server reports as supported, in the order they are added here.
      /// </summary>
      private string[] GetPerfEntityTypes(VIObjectCore entity)
      {
         List<string> entityValues = new List<string>();

         // A type is returned only if it is in this set, so a name added below that the server
         // lacks is silently dropped.
         HashSet<string> supportedViews = GetSupportedPerEntities();
         if (entity is Cluster)
         {
            // Cluster backend and VM-consumption names are built by prefixing "cluster" to the
            // mapped view name; the map's indexer throws KeyNotFoundException if a key is missing.
            entityValues.Add("cluster" + VsanConstants.GetUiViewNameToApiViewNameMap()["backend"]);
            entityValues.Add("cluster" + VsanConstants.GetUiViewNameToApiViewNameMap()["vmconsumption"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["capacity"]);
         }
         else if (entity is VMHost)
         {
            // Same scheme as for clusters, but with a "host" prefix, plus five host-level views
            // taken straight from the map.
            entityValues.Add("host" + VsanConstants.GetUiViewNameToApiViewNameMap()["backend"]);
            entityValues.Add("host" + VsanConstants.GetUiViewNameToApiViewNameMap()["vmconsumption"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["hostnetwork"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["hostiscsi"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["hostcpu"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["vsancpu"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["vsanmemory"]);
         }
         else if (entity is HardDisk)
         {
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["virtualdisk"]);
            entityValues.Add(VsanConstants.GetUiViewNameToApiViewNameMap()["vscsi"]);
         }
         else if(entity is VirtualMachine)
         {
            entityValues.Add("virtual-machine");
         }
         else if(entity is Storage.Types.V1.Vsan.VsanDisk)
         {
            // IsCacheDisk must hold a value here, because Value throws InvalidOperationException
            // on an empty nullable.
            if((entity as Storage.Types.V1.Vsan.VsanDisk).IsCacheDisk.Value)
            {
               entityValues.Add("cache-disk");
            }
            else
            {
               entityValues.Add("capacity-disk");
            }
         }
         else if(entity is Storage.Types.V1.Vsan.VsanDiskGroup)
         {
            entityValues.Add("disk-group");
         }
         else if(entity is Storage.Types.V1.Vsan.VsanStoragePoolDisk)
         {
            // A storage pool disk maps to two entity types, so it yields up to two names after
            // filtering.
            entityValues.Add("vsan-esa-disk-scsifw");
            entityValues.Add("vsan-esa-disk-layer");
         }
         else if(entity is Storage.Types.V1.Vsan.Iscsi.VsanIscsiLun)
         {
            entityValues.Add("vsan-iscsi-lun");
         }
         else if(entity is Storage.Types.V1.Vsan.Iscsi.VsanIscsiTarget)
         {
            entityValues.Add("vsan-iscsi-target");
         }
         else if(entity is HostVirtualNic)
         {
            entityValues.Add("vsan-vnic-net");
         }
         else if(entity is PhysicalNic)
         {
            entityValues.Add("vsan-pnic-net");
         }
         else if (entity is Storage.Types.V1.Vsan.FileService.VsanFileShare)
         {
            entityValues.Add("vsan-file-service");
         }
         else
         {
            // An unmatched entity type is reported through the error service; if ProcessError
            // returns, the list is still empty and an empty array comes back.
            var invalidEntity = new VimException("Storage_Impl_VsanServiceImpl_InvalidEntity", ErrorCategory.InvalidArgument,
               string.Format(Strings.Storage_Impl_VsanServiceImpl_InvalidEntity, entity), VimExceptionSeverity.Error,
               null, null, null, null);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(invalidEntity);
         }

         entityValues = entityValues.Where(p => supportedViews.Contains(p)).ToList();

         return entityValues.ToArray();
      }

      /// <summary>
      /// Builds the invalid-view error and hands it to the shared error service; it returns nothing
      /// to the caller.
      /// </summary>
      private void GetInvalidViewException()
      {
         var invalidView = new VimException("Storage_Impl_VsanServiceImpl_InvalidView", ErrorCategory.InvalidArgument,
            Strings.Storage_Impl_VsanServiceImpl_InvalidView, VimExceptionSeverity.Error, null, null, null, null);

         CoreServiceFactory.CoreService.ErrorService.ProcessError(invalidView);
      }

      /// <summary>
      /// Collects performance CSV records for the given entity ids over [startTime, endTime),
      /// issuing one server query per window of at most 24 hours.
      /// </summary>
      private List<VsanPerfEntityMetricCSV> GetPerformanceMetricFromApi(Cluster cluster, string[] entityRefIds,
         DateTime startTime, DateTime endTime)
      {
         List<VsanPerfEntityMetricCSV> allCsvs = new List<VsanPerfEntityMetricCSV>();
         List<VsanPerfQuerySpec> querySpecs = new List<VsanPerfQuerySpec>();

         // A null cluster yields an empty list without any server call.
         if (cluster == null)
         {
            return allCsvs;
         }

         var moRef = new ManagedObjectReference(cluster.Id);

         // The cluster is validated and its view's MoRef is the target of every query below.
         var clusterView = ValidateClusterAndGetView(cluster);
         var clusterMoRef = clusterView.MoRef;

         DateTime start = startTime;
         DateTime end = endTime;

         // If endTime is not after startTime, the loop never runs and the result is empty.
         while (end.CompareTo(start) > 0)
         {
            // For example, a 60-hour range starting at 00:00 is queried as 0–24h, 24–48h and
            // 48–60h, with end reset to endTime after each pass.
            if (end.Subtract(start).TotalHours > 24) //at most query 24 hours at a time
            {
               end = start.AddHours(24);
            }

            // Each window sends one spec per entity id, so a window with three ids carries three
            // specs in a single call.
            foreach (string entityRefId in entityRefIds)
            {
               var querySpec = new VsanPerfQuerySpec();
               querySpec.EntityRefId = entityRefId;
               querySpec.Interval = null;
               // Times are sent in UTC; a DateTime of Unspecified kind is treated as local by
               // ToUniversalTime.
               querySpec.StartTime = start.ToUniversalTime();
               querySpec.EndTime = end.ToUniversalTime();
               querySpecs.Add(querySpec);
            }

            try
            {
               // Results of each window are appended in window order.
               allCsvs.AddRange(_perfService.VsanPerfQueryPerf(querySpecs.ToArray(), clusterMoRef));
            }
            catch (FaultException fe)
            {
               var errorMsg = "Storage_Impl_VsanServiceImpl_ErrorGettingVsanPerformanceMetrics";

               // A fault stops the loop, so records already gathered from earlier windows are not
               // returned.
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe,
                  cluster, string.Format(errorMsg, fe.Message), _client.VIClient.ConnectionId);
            }

            // The next window starts where this one ended, and the cleared spec list keeps earlier
            // windows out of the next call.
            start = end;
            end = endTime;
            querySpecs.Clear();
         }

         return allCsvs;
      }

      /// <summary>
      /// Converts the server's load-test result into one record per host plus a cluster-level
      /// summary with status, description and timestamp.
      /// </summary>
      private VsanStoragePerformanceTestResultInterop ConvertStoragePerfTestResult(
            VsanClusterVmdkLoadTestResult proxyResult, Cluster cluster)
      {
         List<VIContainerInterop> childTypes = new List<VIContainerInterop>();
         childTypes.Add(cluster as ClusterInterop);

         // All hosts under the cluster are fetched once, so that each host result can be matched
         // to its host object by name.
         var allHosts = _client.VIClient.InventoryService.GetVMHost(null, null, childTypes, true, null, null, null, null, null);
         string details = null;
         var testResults = new List<VsanHostStoragePerformanceTestResultImpl>();

         // The details text gathers a line for each host with an issue and stays null when no host
         // reports one.
         foreach (VsanHostVmdkLoadTestResult hostResult in proxyResult.HostResults)
         {
            int? actualDurationSec = null;
            long? avgLatencyUs = null;
            long? iops = null;
            long? maxLatencyUs = null;
            long? numIoAboveLatencyThreshold = null;
            long? totalBytes = null;
            long? tputBps = null;

            // Only the first VMDK result of a host is used; with none, every metric stays null.
            if (hostResult.VmdkResults != null && hostResult.VmdkResults.Length > 0)
            {
               var vmdkResult = hostResult.VmdkResults[0];

               actualDurationSec = vmdkResult.ActualDurationSec;
               avgLatencyUs = vmdkResult.AvgLatencyUs;
               iops = vmdkResult.Iops;
               maxLatencyUs = vmdkResult.MaxLatencyUs;
               numIoAboveLatencyThreshold = vmdkResult.NumIoAboveLatencyThreshold;
               totalBytes = vmdkResult.TotalBytes;
               tputBps = vmdkResult.TputBps;
            }

            if(hostResult.IssueFound)
            {
               string hostDetail = string.Format("The storage performnace status of VM host '{0}' is Failed.", hostResult.Hostname);
               if (details == null)
               {
                  details = hostDetail;
               }
               else
               {
                  // Lines are joined with a newline, so two failed hosts give "...A... is
                  // Failed.\n...B... is Failed.".
                  details = string.Format("{0}\n{1}", details, hostDetail);
               }
            }

            // The host is matched by exact, case-sensitive name among the cluster's hosts, and is
            // null when no host has that name.
            var hostTestResult = new VsanHostStoragePerformanceTestResultImpl(
               allHosts.FirstOrDefault(hostInArray => hostInArray.Name.Equals(hostResult.Hostname)),
               hostResult.FaultMessage, hostResult.IssueFound, actualDurationSec, avgLatencyUs, iops, maxLatencyUs,
               numIoAboveLatencyThreshold, totalBytes, tputBps);

            testResults.Add(hostTestResult);
         }

         return new VsanStoragePerformanceTestResultImpl(
            cluster, details, proxyResult.ClusterResult.OverallStatusDescription, proxyResult.ClusterResult.OverallStatus,
            proxyResult.ClusterResult.Timestamp, testResults.ToArray());
      }

      /// <summary>
      /// Starts a vSAN VMDK load test on the cluster and returns a task that tracks it, with task
      /// info built around a freshly created lazy cluster object.
      /// </summary>
      public Sdk.Interop.V1.Task.TaskInterop TestVsanStoragePerformance(Cluster cluster,
         int testDurationSec, SpbmStoragePolicy policy, VsanStorageWorkloadType workload)
      {
         // The capability check runs before any spec is built or server call made, and its error
         // is thrown outside the fault conversion below.
         if (!_client.VsanViewService.IsVsanCapabilitySupported(_getPreferredFaultDomainFixed))
         {
            var prefdFaultDomainFixedReqError = new ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
               ErrorCategory.InvalidOperation, Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
               VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            throw prefdFaultDomainFixedReqError;
         }

         // The spec list is built outside the try block, so a null policy surfaces as a plain
         // exception, not a converted fault.
         var testStorageSpec = GetStorageTestSpec(policy, workload);

         try
         {
            // The workload enum name is sent as the test type, and "fullrun" is passed as the run
            // mode.
            var taskMoRef = _healthService.VsanVcClusterRunVmdkLoadTest(
               ValidateClusterAndGetView(cluster).MoRef, workload.ToString(), testDurationSec, testStorageSpec.ToArray(), "fullrun");

            var updatedCluster = _client.VIClient.InventoryService.CreateLazyCluster(cluster.Id, cluster.Name);

            return Utilities.GetServerTask(_client.VIClient, taskMoRef, task =>
               new TestStoragePerformanceTaskInfo(updatedCluster));
         }
         catch (FaultException fe)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, cluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingDiskGroup", _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Builds the IO spec list for the load test; the entry count and IO pattern depend on the
      /// workload.
      /// </summary>
      private List<VsanVmdkLoadTestSpec> GetStorageTestSpec(SpbmStoragePolicy policy, VsanStorageWorkloadType workload)
      {
         var spec = new List<VsanVmdkLoadTestSpec>();
         // This single spec object gets a thin disk of 1048576 * 1024 KB, which is 1 TiB, tied to
         // the given policy's id.
         var loadTestSpec = new VsanVmdkLoadTestSpec();

         //specify disk profile
         loadTestSpec.VmdkCreateSpec = new FileBackedVirtualDiskSpec
         {
            CapacityKb = 1048576 * 1024,
            AdapterType = "lsiLogic",
            DiskType = "thin",
            Profile = new [] {new VirtualMachineDefinedProfileSpec{ProfileId = policy.Id}}
         };
         loadTestSpec.StepDurationSec = null;
         loadTestSpec.VmdkIOSpecSequence = null;
         // Every Add stores a reference to this same object, so the IO spec set below also shows
         // in this first entry, and all entries stay identical.
         spec.Add(loadTestSpec);

         // PerfForecast adds one more reference, so the list holds 2 entries: 100% random reads of
         // 4096-byte IOs with one outstanding IO.
         if (workload.Equals(VsanStorageWorkloadType.PerfForecast))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 200,
               IosizeB = 4096,
               Oio = 1,
               Random = true,
               ReadPct = 100,
               StartOffsetB = 0
            };
            loadTestSpec.VmdkIOSpecSequence = null;
            spec.Add(loadTestSpec);

         }
         else if (workload.Equals(VsanStorageWorkloadType.CBRC))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 52428,
               IosizeB = 8192,
               Oio = 4,
               Random = true,
               ReadPct = 50,
               StartOffsetB = 0
            };

            // CBRC gives 1 + 20 = 21 entries, with 8192-byte IOs, 4 outstanding and a 50% read
            // mix.
            for (int i = 0; i < 20; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.OLTP))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 102,
               IosizeB = 4096,
               Oio = 2,
               Random = true,
               ReadPct = 70,
               StartOffsetB = 0
            };

            // OLTP and each workload after it give 1 + 10 = 11 entries.
            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.CSR))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 1024,
               IosizeB = 4096,
               Oio = 2,
               Random = true,
               ReadPct = 100,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.VDI))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 512,
               IosizeB = 4096,
               Oio = 2,
               Random = true,
               ReadPct = 0,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.DVDLE))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 1024,
               IosizeB = 4096,
               Oio = 2,
               Random = true,
               ReadPct = 100,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.VSI))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 3072,
               IosizeB = 4096,
               Oio = 2,
               Random = true,
               ReadPct = 70,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.Analytics))
         {
            // Analytics differs from VSI only in its 65536-byte (64 KiB) IO size.
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 3072,
               IosizeB = 65536,
               Oio = 2,
               Random = true,
               ReadPct = 70,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.SEQREAD))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 104857,
               IosizeB = 4096,
               Oio = 2,
               Random = true,
               ReadPct = 100,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.SEQREAD512K))
         {
            // The 512K workloads use 524288-byte (512 KiB) IOs with one outstanding IO;
            // SEQWRITE512K differs only by ReadPct 0.
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 104857,
               IosizeB = 524288,
               Oio = 1,
               Random = true,
               ReadPct = 100,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }
         else if (workload.Equals(VsanStorageWorkloadType.SEQWRITE512K))
         {
            loadTestSpec.VmdkIOSpec = new VsanVmdkIOLoadSpec
            {
               DataSizeMb = 104857,
               IosizeB = 524288,
               Oio = 1,
               Random = true,
               ReadPct = 0,
               StartOffsetB = 0
            };

            for (int i = 0; i < 10; i++)
            {
               spec.Add(loadTestSpec);
            }
         }

         // A workload matching no branch returns one entry with no IO spec set.
         return spec;
      }

      /// <summary>
      /// Updates the server's vSAN HCL database, either through the web update call when filePath
      /// is null or by uploading data read from a URL or local file.
      /// </summary>
      public void UpdateHclDatabase(string filePath)
      {
         try
         {
            if (filePath == null)
            {
               _healthService.VsanVcUpdateHclDbFromWeb(null);
            }
            else
            {
               byte[] bytes;
               if (filePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                   filePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
               {
                  using (WebClient client = new WebClient())
                  {
                     bytes = client.DownloadData(filePath);
                  }
               }
               else
               {
                  bytes = File.ReadAllBytes(filePath);
               }

               // The raw data is gzip-compressed in memory and then Base64-encoded before upload.
               byte[] compresBytes;
               using (MemoryStream unCompressStream = new MemoryStream(bytes))
               using (MemoryStream compressStream = new MemoryStream())
               {
                  // The GZipStream must be disposed before ToArray so its final block and footer
                  // are written; MemoryStream.ToArray still works after the stream is closed.
                  using (GZipStream gZipStream = new GZipStream(compressStream, CompressionMode.Compress))
                  {
                     unCompressStream.CopyTo(gZipStream);
                  }

                  compresBytes = compressStream.ToArray();
               }

               var base64Str = Convert.ToBase64String(compresBytes);
               _healthService.VsanVcUploadHclDb(base64Str);
            }
         }
         catch (FaultException fe)
         {
            // The more specific FaultException catch must come first; server faults are converted
            // with no entity attached.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, null, "Storage_Impl_VsanServiceImpl_ErrorUpdatingHclDb", _client.VIClient.ConnectionId);
         }
         catch (Exception e)
         {
            // Any other failure, such as a download, file or compression error, becomes a
            // ReadError ViError that keeps the original exception as its inner error.
            throw new ViError("Storage_Impl_VsanServiceImpl_ErrorUpdatingHclDb", ErrorCategory.ReadError, e.Message,
                              VimExceptionSeverity.Error, null, e, null, _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Forwards to the overload that takes the policies first, swapping the argument order.
      /// </summary>
      public IEnumerable<VsanSpaceUsageInterop> GetVsanSpaceUsage(Cluster[] clusters, SpbmStoragePolicy[] storagePolicies)
      {
         // The same job with the policy-aware query stands in VsanServiceImpl.RuntimeInfoAndSpaceUsage.cs.
         return GetVsanSpaceUsage(storagePolicies, clusters);
      }

      public IEnumerable<VsanEffectiveCapacityInterop> GetVsanEffectiveCapacity(Cluster[] clusters)
      {
         // The same job, with the version and ESA checks, stands in VsanServiceImpl.EffectiveCapacityAndEvacuation.cs.
         return _GetAllClusterEffectiveCapacity(clusters);
      }

      public IEnumerable<VsanResyncingOverviewInterop> GetResyncingOverview(ClusterInterop[] clusters)
      {
         // The same job, with the version check, stands in VsanServiceImpl.Resync.cs.
         return GetAllResyncingOverview(clusters);
      }

      /// <summary>
      /// Returns the top performance contributors for the cluster over the given range, keyed by
      /// entity kind and metric.
      /// </summary>
      public IEnumerable<VsanPerformanceContributorInterop> GetVsanPerformanceContributor(Cluster cluster, DateTime startTime, DateTime endTime, VsanPerfContributorEntityType entity,
         VsanPerfContributorMetricIdType metricId, int? entityCountLimit)
      {
         ValidateClusterAndGetView(cluster);
         // The performance service check comes before the API version check, so a disabled service
         // is reported even on an older API.
         var vsanConfig = GetUpdatedVsanClusterConfiguration(cluster);
         var moRef = new ManagedObjectReference(cluster.Id);
         if(!vsanConfig.PerformanceServiceEnabled)
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", ErrorCategory.InvalidOperation,
                              "vSAN performance service is disabled in this cluster. Please enable it first.",
                              VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
         }
         if (_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.3"))
         {
            var querySpec = new VsanPerfHotspotQuerySpec();
            querySpec.StartTime = startTime;
            querySpec.EndTime = endTime;
            querySpec.MetricId = VsanProxyObjectHelper.GetVsanPerfContributorMetricIdTypeString(metricId);
            querySpec.Entity = VsanProxyObjectHelper.GetVsanPerfContributorEntityTypeString(entity);
            // With no limit given, 10 entities are requested; an explicit value, including 0, is
            // passed through unchanged.
            querySpec.NumEntities = (entityCountLimit == null) ? 10 : (int)entityCountLimit;
            var response = _perfService.QueryVsanPerfHotspotEntities(moRef, querySpec);

            // The response is converted using the same entity and metric enums that were sent in
            // the query.
            return convertToVsanPerformanceContributorInterop(response, entity, metricId);
         }
         else
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", ErrorCategory.InvalidOperation,
                              string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                                            "Get vSAN Performance Contributor", "vSAN 80U2"),
                              VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
         }
      }
   }
}
