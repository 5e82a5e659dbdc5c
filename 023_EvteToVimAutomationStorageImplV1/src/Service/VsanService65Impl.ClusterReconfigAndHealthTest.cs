/*
 * Applies vSAN cluster settings and runs the vSAN cluster health query through the health service
 * proxy, then turns the returned health summary into interop result objects. The setters and the
 * query share the `_vsanHealthServiceProxy` channel, the `_healthService` and
 * `_clusterConfigService` references and `_client` for version checks and the connection id. The
 * reconfigure method builds one reconfig spec from nullable arguments, where null means "leave as
 * is", sends it and waits on the returned task. The health path maps host names in the summary to
 * inventory hosts, and vSAN disk UUIDs to disks, so each per-host section can point at real
 * objects. The two setters pass server faults to the error service, while the health test throws
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using Impl = EvteTo.VimAutomation.Storage.Impl.V1;
using Iface = EvteTo.VimAutomation.Sdk.Interop.V1;
using ViCoreIface = EvteTo.VimAutomation.ViCore.Interop.V1;
using SdkT = EvteTo.VimAutomation.Sdk.Types.V1;
using VsanApi_650 = EvteTo.VimAutomation.Storage.Impl.V1.Service.Vsan.VsanApi_650;
using VimT = EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Service.Vsan;
using VsanApi = EvteTo.VimAutomation.Storage.Impl.V1.Service.Vsan.VsanApi;
using Task = System.Threading.Tasks.Task;
using Newtonsoft.Json.Linq;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanService65Impl : VsanService
   {
     /// <summary>
     /// Sends the interval in minutes for one cluster. A server fault is converted and handed to
     /// the error service instead of being thrown, so the caller carries on after a failed call.
     /// </summary>
     private void SetHealthCheckInterval(VimT.Inventory.Cluster cluster, VsanApi_650.ManagedObjectReference clusterMoRef, int minutes)
      {
         try
         {
            _vsanHealthServiceProxy.VsanHealthSetVsanClusterHealthCheckInterval(new VsanApi_650.VsanHealthSetVsanClusterHealthCheckIntervalRequest(new VsanApi_650.VsanHealthSetVsanClusterHealthCheckIntervalRequestType()
            {
               _this = _healthService,
               cluster = clusterMoRef,
               vsanClusterHealthCheckInterval = minutes
            }));
         }
         catch (FaultException e)
         {
            // The fault becomes a ViError tied to the cluster object and the current connection,
            // so the error service can report which cluster failed.
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorSettingHealthCheckInterval", _client.VIClient.ConnectionId);
            Iface.CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }
      }

      /// <summary>
      /// Reconfigures a cluster from optional arguments in one call; each null argument leaves its
      /// part of the spec empty. Version checks throw a ViError before anything is sent, and that
      /// error is not a FaultException, so it passes through the catch below to the caller. A
      /// failed server task is reported through the error service and not thrown.
      /// </summary>
      private void ReconfigVsanCluster(
         VsanClusterConfiguration clusterConfig,
         VsanApi_650.ManagedObjectReference clusterMoRef,
         bool? spaceEfficiency,
         bool? allowReducedRedundancy,
         bool? iscsiTargetServiceEnabled,
         string defaultNetworkInterface,
         int? defaultTcpPort,
         VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType,
         string defaultIncomingChapUser,
         SecureString defaultIncomingChapSecret,
         string defaultOutgoingChapUser,
         SecureString defaultOutgoingChapSecret,
         SpbmStoragePolicy storagePolicyForIscsiTargetService,
         int? resyncTrafficLimitMbps,
         bool? enablePerfService,
         SpbmStoragePolicy statsObjectStoragePolicy)
      {
         try
         {
            // The spec starts with only `modify` set, and each block below adds a section only
            // when its inputs are given.
            var clusterConfigSpec = new VsanApi_650.VimVsanReconfigSpec { modify = true };
            // `allowReducedRedundancy` is sent only together with `spaceEfficiency`; if
            // `spaceEfficiency` is null, the redundancy flag is ignored. For example,
            // `spaceEfficiency` = true with `allowReducedRedundancy` = null sends false with
            // `allowReducedRedundancySpecified` = false.
            if (spaceEfficiency.HasValue)
            {
               clusterConfigSpec.allowReducedRedundancy = allowReducedRedundancy.GetValueOrDefault(false);
               clusterConfigSpec.allowReducedRedundancySpecified = allowReducedRedundancy.HasValue;

               // One flag drives both deduplication and compression, so they cannot be set apart
               // here. `compressionEnabledSpecified` is forced true so that the compression value
               // is actually sent.
               clusterConfigSpec.dataEfficiencyConfig =
                  new VsanApi_650.VsanDataEfficiencyConfig
                  {
                     dedupEnabled = spaceEfficiency.Value,
                     compressionEnabled = spaceEfficiency.Value,
                     compressionEnabledSpecified = true
                  };
            }
            // The resync limit needs vSAN API 6.6 or later. On older versions a ViError is thrown
            // before the request is built, so no other part of the reconfiguration is applied
            // either. The value is copied into `resyncIops` as is, with no unit conversion.
            if (resyncTrafficLimitMbps.HasValue)
            {
               // This check asks the vSAN view service for the vSAN API version, while the iSCSI
               // check below asks the VI client connectivity service.
               if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6))
               {
                  clusterConfigSpec.resyncIopsLimitConfig = new VsanApi_650.ResyncIopsInfo
                  {
                     resyncIops = resyncTrafficLimitMbps.Value
                  };
               }
               else
               {
                  throw new SdkT.ErrorHandling.VimException.ViError(
                     "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                     SdkT.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
                     string.Format(
                        Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                        "ResyncTrafficLimitMbps", "6.6"),
                     SdkT.ErrorHandling.VimException.VimExceptionSeverity.Error,
                     null, null, null, _client.VIClient.ConnectionId);
               }
            }

            // Any single iSCSI-related argument is enough to build the iSCSI section, and that
            // section needs API 6.5 or later. For example, passing only a new TCP port still takes
            // this path.
            if (iscsiTargetServiceEnabled.HasValue ||
                defaultNetworkInterface != null ||
                defaultTcpPort.HasValue ||
                defaultIscsiAuthenticationType.HasValue ||
                defaultIncomingChapUser != null ||
                defaultIncomingChapSecret != null ||
                defaultOutgoingChapUser != null ||
                defaultOutgoingChapSecret != null ||
                storagePolicyForIscsiTargetService != null)
            {
               if (_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
               {
                  VsanApi_650.VirtualMachineProfileSpec homeObjectStoragePolicyProxy = null;
                  // A home object policy is sent when the service is being enabled, or when the
                  // cluster already has the service enabled and a new policy is given. If the flag
                  // is null and the cluster has the service disabled, a given policy is ignored.
                  if (iscsiTargetServiceEnabled.GetValueOrDefault() ||
                      (clusterConfig.IscsiTargetServiceEnabled.GetValueOrDefault() && storagePolicyForIscsiTargetService != null))
                  {
                     if (storagePolicyForIscsiTargetService == null)
                     {
                        // Enabling the service without an explicit policy falls back to the
                        // cluster's default vSAN storage policy. Its Id is then wrapped as a
                        // defined profile spec.
                        storagePolicyForIscsiTargetService = GetDefaultVsanStoragePolicy(clusterConfig.Cluster) as SpbmStoragePolicy;
                     }
                     homeObjectStoragePolicyProxy = new VsanApi_650.VirtualMachineDefinedProfileSpec { profileId = storagePolicyForIscsiTargetService.Id };
                  }

                  // `enabledSpecified` follows whether the caller gave a value. A null flag
                  // therefore leaves the service state untouched while other defaults can still be
                  // changed.
                  VsanApi_650.VsanIscsiTargetServiceSpec iscsiProxy = new VsanApi_650.VsanIscsiTargetServiceSpec()
                  {
                     enabled = iscsiTargetServiceEnabled.GetValueOrDefault(),
                     enabledSpecified = iscsiTargetServiceEnabled.HasValue,
                     homeObjectStoragePolicy = homeObjectStoragePolicyProxy
                  };

                  // Skip the Default Config if service is disabled.
                  if (iscsiTargetServiceEnabled.HasValue && !iscsiTargetServiceEnabled.Value)
                  {
                     iscsiProxy.defaultConfig = null;
                  }
                  else
                  {
                     // The authentication type defaults to NONE only when the service is being
                     // enabled explicitly. When the flag is null, a missing type stays null, so
                     // only the given defaults are modified.
                     if (iscsiTargetServiceEnabled.GetValueOrDefault() && !defaultIscsiAuthenticationType.HasValue)
                     {
                        defaultIscsiAuthenticationType = VsanIscsiTargetAuthenticationType.NONE;
                     }
                     // The default config is built from the possibly defaulted authentication type
                     // and the remaining network, port and CHAP arguments as given.
                     iscsiProxy.defaultConfig = GetIscsiDefaultConfigSpecProxy(defaultNetworkInterface, defaultTcpPort,
                        defaultIscsiAuthenticationType,
                        defaultIncomingChapUser, defaultIncomingChapSecret, defaultOutgoingChapUser, defaultOutgoingChapSecret);
                  }
                  // The iSCSI section is attached only inside the supported-version branch; on the
                  // other branch the method throws.
                  clusterConfigSpec.iscsiSpec = iscsiProxy;
               }
               else
               {
                  throw new SdkT.ErrorHandling.VimException.ViError(
                     "Storage_Impl_VsanServiceImpl_IscsiTargetServiceNotSupported",
                     SdkT.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
                     Resources.Strings.Storage_Impl_VsanServiceImpl_IscsiTargetServiceNotSupported,
                     SdkT.ErrorHandling.VimException.VimExceptionSeverity.Error,
                     null, null, null, _client.VIClient.ConnectionId);
               }
            }

            // action
            var reconfigClusterRequest = new VsanApi_650.VsanClusterReconfigRequestType();
            // The reconfig call targets the cluster config service object, but the request travels
            // over the same health service proxy.
            reconfigClusterRequest._this = _clusterConfigService;
            reconfigClusterRequest.cluster = clusterMoRef;
            reconfigClusterRequest.vsanReconfigSpec = clusterConfigSpec;
            // The response holds a task reference rather than a finished result, so the outcome is
            // only known after waiting on it.
            var getReconfigClusterResponse = _vsanHealthServiceProxy.VsanClusterReconfig(new VsanApi_650.VsanClusterReconfigRequest(reconfigClusterRequest));

            string errorDescr;
            var vTask = getReconfigClusterResponse.VsanClusterReconfigResponse.returnval;
            // When `WaitForTask` returns false, the description it outputs becomes the message of
            // a ViError that goes to the error service; the method then returns normally.
            if (!WaitForTask(vTask, out errorDescr, clusterConfig.Cluster))
            {
               var error = new SdkT.ErrorHandling.VimException.ViError(
                  "Storage_Impl_VsanServiceImpl_ErrorReconfiguringCluster",
                  SdkT.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
                  errorDescr,
                  SdkT.ErrorHandling.VimException.VimExceptionSeverity.Error,
                  null, null, null, _client.VIClient.ConnectionId);
               Iface.CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
         }
         catch (FaultException e)
         {
            // Every fault raised during reconfiguration is reported under the space-efficiency
            // error id, whichever section caused it.
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, clusterConfig.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorSettingSpaceEfficiency", _client.VIClient.ConnectionId);
            Iface.CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }

      }

      /// <summary>
      ///    Test vSAN cluster's overall health.
      /// </summary>
      /// <param name="cluster">The vSAN cluster to test.</param>
      /// <param name="useCache">Whether to use cache, if any.</param>
      /// <param name="vmCreateTimeout">A timeout for the Create VM Health test in seconds.</param>
      /// <param name="filter">Determines what fields of vSAN cluster's health test results to get.</param>
      /// <param name="vmHost">The vSAN hosts for host level health tests.</param>
      /// <returns>Health test results of the specified vSAN cluster.</returns>
      /// <remarks>
      ///    This method exposes the VsanQueryVcClusterHealthSummary SOAP API.
      /// </remarks>
      public VsanClusterHealthTestResultInterop TestVsanClusterHealth(
         VimT.Inventory.Cluster cluster,
         bool useCache,
         int? vmCreateTimeout,
         VsanClusterHealthResultFilter[] filter,
         VimT.Inventory.VMHost[] vmHost = null
      )
      {
         // When no cluster is given, the reference stays null and the query is sent without a
         // cluster.
         VsanApi_650.ManagedObjectReference clusterMor = null;
         if (cluster != null)
         {
            EvteTo.Vim.ManagedObjectReference _ = new EvteTo.Vim.ManagedObjectReference(cluster.Id);
            // Validates the cluster and converts it to the proxy reference type the health API
            // expects.
            clusterMor = ValidateClusterAndGetMoRef(cluster);
         }

         // Pack filter
         string[] filterFieldsOrNull = null;
         // A null filter leaves `fields` null, which asks for the whole summary. Otherwise each
         // filter value is mapped to its field name and three fields are always appended so the
         // result keeps its timestamp and overall health. For example, one filter value gives four
         // field names, and an empty filter array gives just the three.
         if (filter != null)
         {
            var filterList = new List<string>();
            foreach (var f in filter)
            {
               filterList.Add(VsanProxyObjectHelper.GetHealthTestFilterString(f));
            }
            filterList.Add("timestamp");
            filterList.Add("overallHealth");
            filterList.Add("overallHealthDescription");
            filterFieldsOrNull = filterList.ToArray();
         }

         // Check host input if it exists.
         if (EvteTo.VimAutomation.Sdk.Util10.CommonUtil.HasValue(vmHost))
         {
            // Host-level tests need vSAN API 6.7 or later. On older versions a ViError is thrown
            // before any query is made.
            if (_client.VsanViewService.IsVsanApiVersionSupported(6, 7))
            {
               Array.ConvertAll(vmHost, (p => ConvertToMoRefProxy(p.Id)));
            }
            else
            {
               throw new SdkT.ErrorHandling.VimException.ViError(
                  "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                  SdkT.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
                  string.Format(
                     Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                     "vSAN host level health test", "6.7"),
                  SdkT.ErrorHandling.VimException.VimExceptionSeverity.Error,
                  null, null, null, _client.VIClient.ConnectionId);
            }
         }

         try
         {
            // Cache use comes straight from `useCache`. Object UUIDs are not requested, and no
            // perspective is given.
            var result = _vsanHealthServiceProxy.VsanQueryVcClusterHealthSummary(new VsanApi_650.VsanQueryVcClusterHealthSummaryRequest(new VsanApi_650.VsanQueryVcClusterHealthSummaryRequestType
               {
                  _this = _healthService,
                  cluster = clusterMor,
                  // Default to 120s, in case undefined.
                  vmCreateTimeout = vmCreateTimeout.GetValueOrDefault(120),
                  vmCreateTimeoutSpecified = true,
                  objUuids = null,
                  includeObjUuids = false,
                  includeObjUuidsSpecified = true,
                  fields = filterFieldsOrNull,
                  fetchFromCache = useCache,
                  fetchFromCacheSpecified = true,
                  perspective = null
               })
            ).VsanQueryVcClusterHealthSummaryResponse.returnval;

            // Conversion happens inside the try block, so only faults from the query or conversion
            // are translated here, not errors from the checks above.
            return GetVsanClusterHealthTestResult(result, cluster);
         }
         catch (FaultException e)
         {
            // Unlike the setters, a fault here is thrown as a ViError with no target object
            // attached.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, null,
               "Storage_Impl_VsanServiceImpl_ErrorTestingVsanClusterHealth", _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      ///    GetNameToVMHostMap
      /// </summary>
      /// <param name="cluster">Cluster</param>
      /// <returns>VMHosts by name</returns>
      private
         Dictionary<string, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost> GetNameToVMHostMap(
            VimT.Inventory.Cluster cluster)
      {
         // Queries the inventory for the cluster's hosts so that host names in health results can
         // be resolved to host objects.
         var vmHostList = _client.VIClient.InventoryService.GetVMHost(null, null,
            new ViCoreIface.Inventory.VIContainerInterop[] {cluster as ViCoreIface.Inventory.ClusterInterop}, true);
         var vmHostDictionary = new Dictionary<string, VimT.Inventory.VMHost>();

         foreach (var vmHost in vmHostList)
         {
            // Names are dictionary keys, so if two hosts share a name the later one wins.
            vmHostDictionary[vmHost.Name] = (VimT.Inventory.VMHost)vmHost;
         }

         // Re-reads the cluster configuration so a stretched cluster's witness host can be added
         // too. If the configuration is not the expected implementation type, the cast yields null
         // and no witness is added.
         var vsanStretchedClusterConfig = GetUpdatedVsanClusterConfiguration(cluster) as
            VsanClusterConfigurationImpl;

         if (vsanStretchedClusterConfig != null && vsanStretchedClusterConfig.WitnessHost != null)
         {
            // The witness entry overwrites any inventory host of the same name.
            vmHostDictionary[vsanStretchedClusterConfig.WitnessHost.Name] =
               vsanStretchedClusterConfig.WitnessHost;
         }

         return vmHostDictionary;
      }

      private
         Dictionary<string, VsanDisk> GetVsanUuidToVsanDiskMap(
            VimT.Inventory.VMHost[] vmHosts)
      {
         // Collects the vSAN disks of the given hosts. No second filter is passed, so the result
         // is not narrowed further by it.
         var vsanDiskInteropByVMHost = GetVsanDiskByVMHost(vmHosts, null);
         var vsanUuidToVsanDisk = new Dictionary<string, VsanDisk>();
         foreach (var vsanDiskInterop in vsanDiskInteropByVMHost)
         {
            var hostScsiDisk =
               vsanDiskInterop.ExtensionData as EvteTo.Vim.HostScsiDisk;
            // The key is the vSAN UUID read from the disk's underlying SCSI disk data, which
            // matches the disk UUIDs in health results. A repeated UUID keeps the last disk.
            vsanUuidToVsanDisk[hostScsiDisk.VsanDiskInfo.VsanUuid] = (VsanDisk)vsanDiskInterop;
         }
         return vsanUuidToVsanDisk;
      }

      /// <summary>
      /// Converts each section of the summary only when the server returned it. Sections left out
      /// by a field filter stay null in the result.
      /// </summary>
      private VsanClusterHealthTestResultInterop GetVsanClusterHealthTestResult(VsanApi_650.VsanClusterHealthSummary result, VimT.Inventory.Cluster cluster)
      {
         VsanAdvancedConfigInSyncResultInterop[] advancedConfigInSyncResultArray = null;
         VsanClomdLivenessResultInterop clomdLivenessResult = null;
         VsanHealthSystemStatusResultInterop vsanHealthSystemStatusResult = null;
         VsanHealthSystemVersionResultInterop vsanHealthSystemVersionResult = null;
         VsanHostVMCreationTestResultInterop[] createVmHealthTestResultArray = null;
         VsanDiskBalanceResultInterop[] diskBalanceResultArray = null;
         VsanHclResultInterop hclResult = null;
         VsanLimitHealthResultInterop limitResult = null;
         VsanNetworkHealthResultInterop networkHealthResult = null;
         VsanHostDiskHealthResultInterop[] hostPhysicalDisksHealthResultArray = null;

         // The host map is built once, with inventory and configuration queries, and shared by
         // every per-host section below.
         var vmHostDictionary = GetNameToVMHostMap(cluster);
         // The disk map is built lazily, only if the disk balance or physical disk sections are
         // present, and the second section reuses it.
         Dictionary<string, VsanDisk> vsanUuidToVsanDisk = null;

         DateTime? timestamp = null;
         // Parse result
         if (result.timestampSpecified)
         {
            // The timestamp stays null unless the server marked it as specified.
            timestamp = result.timestamp;
         }

         if (result.advCfgSync != null)
         {
            advancedConfigInSyncResultArray = GetAdvCfgSyncResult(result.advCfgSync, cluster, vmHostDictionary);
         }

         if (result.clomdLiveness != null)
         {
            clomdLivenessResult = GetClusterClomdResult(result.clomdLiveness, cluster, vmHostDictionary);
         }

         if (result.clusterStatus != null)
         {
            vsanHealthSystemStatusResult = GetClusterStatus(result.clusterStatus, cluster, vmHostDictionary);
         }

         if (result.clusterVersions != null)
         {
            vsanHealthSystemVersionResult = GetClusterVersions(result.clusterVersions, cluster, vmHostDictionary);
         }

         if (result.createVmHealth != null)
         {
            createVmHealthTestResultArray = GetCreateVmHealth(result.createVmHealth, cluster, vmHostDictionary);
         }

         if (result.diskBalance != null)
         {
            if (vsanUuidToVsanDisk == null)
            {
               vsanUuidToVsanDisk = GetVsanUuidToVsanDiskMap(vmHostDictionary.Values.ToArray());
            }
            diskBalanceResultArray = GetDiskBalance(result.diskBalance, vsanUuidToVsanDisk);
         }

         if (result.hclInfo != null)
         {
            hclResult = GetHclInfo(result.hclInfo, cluster, vmHostDictionary);
         }

         if (result.limitHealth != null)
         {
            limitResult = GetLimitHealth(result.limitHealth, cluster, vmHostDictionary);
         }

         if (result.networkHealth != null)
         {
            networkHealthResult = GetNetworkHealth(result.networkHealth, cluster, vmHostDictionary);
         }

         if (result.physicalDisksHealth != null)
         {
            if (vsanUuidToVsanDisk == null)
            {
               vsanUuidToVsanDisk = GetVsanUuidToVsanDiskMap(vmHostDictionary.Values.ToArray());
            }
            hostPhysicalDisksHealthResultArray =
               GetHostPhysicalDisksHealthFromProxy(result.physicalDisksHealth, cluster, vmHostDictionary, vsanUuidToVsanDisk);
         }

         // Passes the cluster, the overall health values and each converted section; the final
         // argument is null.
         return new VsanClusterHealthTestResultImpl(
            cluster,
            result.overallHealth,
            result.overallHealthDescription,
            timestamp,
            advancedConfigInSyncResultArray,
            clomdLivenessResult,
            vsanHealthSystemStatusResult,
            vsanHealthSystemVersionResult,
            createVmHealthTestResultArray,
            diskBalanceResultArray,
            hclResult,
            limitResult,
            networkHealthResult,
            hostPhysicalDisksHealthResultArray,
            null);
      }

      /// <summary>
      /// Builds one result per advanced setting. Each host value is paired with its inventory host,
      /// and a host name that is not in the map still yields an entry with a null host.
      /// </summary>
      private VsanAdvancedConfigInSyncResultInterop[] GetAdvCfgSyncResult(
         VsanApi_650.VsanClusterAdvCfgSyncResult[] vsanClusterAdvCfgSyncResult,
         VimT.Inventory.Cluster cluster,
         Dictionary<string, VimT.Inventory.VMHost> hostDictionary)
      {
         var ret = new List<VsanAdvancedConfigInSyncResultInterop>();
         foreach (var result in vsanClusterAdvCfgSyncResult)
         {
            List<VsanHostAdvancedConfigResultInterop> hostResults = null;
            if (result.hostValues != null)
            {
               hostResults = new List<VsanHostAdvancedConfigResultInterop>();
               foreach (var hostResult in result.hostValues)
               {
                  VimT.Inventory.VMHost inventoryVMHost = null;
                  hostDictionary.TryGetValue(hostResult.hostname, out inventoryVMHost);

                  var hostAdvancedConfigResultImpl = new VsanHostAdvancedConfigResultImpl(
                     inventoryVMHost,
                     hostResult.value
                  );
                  hostResults.Add(hostAdvancedConfigResultImpl);
               }
            }

            VsanAdvancedConfigInSyncResultImpl item;
            // A setting without host values gets a null host array rather than an empty one.
            if (hostResults != null)
            {
               item = new VsanAdvancedConfigInSyncResultImpl(hostResults.ToArray(), result.inSync, result.name);
            }
            else
            {
               item = new VsanAdvancedConfigInSyncResultImpl(null, result.inSync, result.name);
            }
            ret.Add(item);
         }

         return ret.ToArray();
      }

      private VsanClomdLivenessResultInterop GetClusterClomdResult(
         VsanApi_650.VsanClusterClomdLivenessResult vsanClusterClomdLivenessResult,
         VimT.Inventory.Cluster cluster,
         Dictionary<string, VimT.Inventory.VMHost> hostDictionary)
      {
         // A missing per-host list gives an empty host array. `issueFound` is passed through
         // unchanged.
         var ret = new List<VsanHostClomdLivenessResultImpl>();
         if (vsanClusterClomdLivenessResult.clomdLivenessResult != null)
         {
            foreach (var result in vsanClusterClomdLivenessResult.clomdLivenessResult)
            {
               VimT.Inventory.VMHost inventoryVMHost = null;
               hostDictionary.TryGetValue(result.hostname, out inventoryVMHost);

               string localizedMessage = null;
               // Only the localized text of a host error is kept; it stays null when the host
               // reported no error.
               if (result.error != null)
               {
                  localizedMessage = result.error.localizedMessage;
               }

               var item = new VsanHostClomdLivenessResultImpl(result.clomdStat, localizedMessage, inventoryVMHost);
               ret.Add(item);
            }
         }
         return new VsanClomdLivenessResultImpl(
            ret.ToArray(),
            vsanClusterClomdLivenessResult.issueFound);
      }

      private VsanHealthSystemStatusResultInterop GetClusterStatus(
         VsanApi_650.VsanClusterHealthSystemStatusResult vsanClusterHealthSystemStatusResult,
         VimT.Inventory.Cluster cluster,
         Dictionary<string, VimT.Inventory.VMHost> hostDictionary)
      {
         // Tracked hosts keep an entry even when the name is not found, with a null host and the
         // reported issues and status.
         var ret = new List<VsanHostHealthSystemStatusResultInterop>();
         if (vsanClusterHealthSystemStatusResult.trackedHostsStatus != null)
         {
            foreach (var result in vsanClusterHealthSystemStatusResult.trackedHostsStatus)
            {
               VimT.Inventory.VMHost inventoryVMHost = null;
               hostDictionary.TryGetValue(result.hostname, out inventoryVMHost);

               var item = new VsanHostHealthSystemStatusResultImpl(inventoryVMHost, result.issues, result.status);
               ret.Add(item);
            }
         }

         // Untracked hosts are handled the other way round: only names found in the host map are
         // kept.
         var vsanUntrackedHosts = new List<VimT.Inventory.VMHost>();
         if (vsanClusterHealthSystemStatusResult.untrackedHosts != null)
         {
            foreach (var untrackedHostName in vsanClusterHealthSystemStatusResult.untrackedHosts)
            {
               VimT.Inventory.VMHost inventoryVMHost = null;
               if (hostDictionary.TryGetValue(untrackedHostName, out inventoryVMHost))
               {
                  // Ignore unknown hosts.
                  vsanUntrackedHosts.Add(inventoryVMHost);
               }
            }
         }

         // Goal state and status come straight from the server result.
         return new VsanHealthSystemStatusResultImpl(
            vsanClusterHealthSystemStatusResult.goalState,
            vsanClusterHealthSystemStatusResult.status,
            ret.ToArray(),
            vsanUntrackedHosts.ToArray());
      }

      private VsanHealthSystemVersionResultInterop GetClusterVersions(
         VsanApi_650.VsanClusterHealthSystemVersionResult vsanClusterHealthSystemVersionResult,
         VimT.Inventory.Cluster cluster,
         Dictionary<string, VimT.Inventory.VMHost> hostDictionary)
      {
         // Per-host versions keep an entry for unknown names with a null host. A host error is
         // reduced to its localized text.
         var ret = new List<VsanHostHealthSystemVersionResultInterop>();
         if (vsanClusterHealthSystemVersionResult.hostResults != null)
         {
            foreach (var result in vsanClusterHealthSystemVersionResult.hostResults)
            {
               VimT.Inventory.VMHost inventoryVMHost = null;
               hostDictionary.TryGetValue(result.hostname, out inventoryVMHost);

               string localizedMessage = null;
               if (result.error != null)
               {
                  localizedMessage = result.error.localizedMessage;
               }

               var item = new VsanHostHealthSystemVersionResultImpl(
                  localizedMessage, inventoryVMHost, result.version);
               ret.Add(item);
            }
         }

         // The vCenter version and issue flag are passed through alongside the per-host results.
         return new VsanHealthSystemVersionResultImpl(
            ret.ToArray(),
            vsanClusterHealthSystemVersionResult.issueFound,
            vsanClusterHealthSystemVersionResult.vcVersion);
      }
   }
}
