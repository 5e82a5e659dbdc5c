/*
 * Runs a vSAN cluster health query and turns the raw summary into result objects linked to
 * inventory hosts and disks. TestVsanClusterHealth first validates its inputs. It then builds an
 * optional list of summary fields and checks the API version needed for host-level tests, file
 * service health and the power-off precheck perspective. Only after that does it query, and on
 * some servers it runs a second query for encryption health. GetVsanClusterHealthTestResult builds
 * a host-name-to-VMHost map once and hands it to each section converter, which resolves hosts by
 * the name the server reports. A vSAN UUID to disk map is built only when a section needs it, and
 * at most once per conversion.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.Vsan.Views;
using FaultException = System.ServiceModel.FaultException;
using VsanClusterFileServiceHealthSummary = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanClusterFileServiceHealthSummary;

#endregion

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      #region Methods

      /// <summary>
      /// Runs the health test on the server and returns the converted result. When cluster is null,
      /// no validation happens and a null reference is passed to the query. The vmHost argument
      /// narrows the test to those hosts and needs vSAN API 6.7 or later. vmCreateTimeout is used
      /// only by the encryption follow-up query below, not by the main query.
      /// </summary>
      public VsanClusterHealthTestResultInterop TestVsanClusterHealth(
         Cluster cluster,
         bool useCache,
         int? vmCreateTimeout,
         VsanClusterHealthResultFilter[] filter,
         VsanHealthPerspectiveType perspective,
         VMHost[] vmHost = null)
      {
         // Only a non-null cluster is validated and resolved to its managed object reference.
         ManagedObjectReference clusterMoRef = null;
         if (cluster != null)
         {
            clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;
         }

         // A null filter means no field list is sent, so the server returns the full summary. A
         // null field list is also one of the conditions for the encryption follow-up query
         // further down.
         string[] vsanHealthTestFilter = null;
         if (filter != null)
         {
            List<string> vsanFilters = new List<string>();
            foreach (var currentFilter in filter)
            {
               // Each filter value is mapped to one summary field name by
               // GetHealthTestFilterString.
               vsanFilters.Add(currentFilter.GetHealthTestFilterString());
            }

            // These three fields are always appended to a filtered request, so the timestamp and
            // overall health that the result constructor reads are still returned. For example, a
            // single filter value produces four field names. An empty filter array produces just
            // these three, and is still treated as filtered rather than as a full query.
            vsanFilters.Add("timestamp");
            vsanFilters.Add("overallHealth");
            vsanFilters.Add("overallHealthDescription");

            vsanHealthTestFilter = vsanFilters.ToArray();
         }

         ManagedObjectReference[] hostMoRefs = null;
         // Each given host is converted from its Id to a managed object reference. This happens
         // only when the server supports API 6.7.
         if (vmHost.HasValue())
         {
            if (_client.VsanViewService.IsVsanApiVersionSupported(VsanVersionNumber.Major6, VsanVersionNumber.Minor7))
            {
               hostMoRefs = Array.ConvertAll(vmHost, (p => p.Id.ConvertToMoRef()));
            }
            else
            {
               // On servers older than 6.7 a host-level test is refused before any query is sent,
               // as an InvalidOperation ViError that carries the connection id.
               string message = String.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                                              "vSAN host level health test",
                                              "6.7");
               throw new ViError(nameof(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported),
                                 ErrorCategory.InvalidOperation,
                                 message,
                                 VimExceptionSeverity.Error,
                                 null,
                                 null,
                                 null,
                                 _client.VIClient.ConnectionId);
            }
         }

         // The filter null check guards against calling ToList on a null array. The string
         // compared here must equal exactly the field name that GetHealthTestFilterString produces
         // for file service health, or the support check is skipped.
         if (filter != null && vsanHealthTestFilter.ToList().Contains("fileServiceHealth"))
         {
            VerifyFileServiceSupported();
         }

         // The ClusterPowerOffPrecheck perspective needs vSAN 7.0U3. On older servers it is
         // refused here, before the try block, so this ViError is not wrapped by the fault handler
         // below.
         if (perspective == VsanHealthPerspectiveType.ClusterPowerOffPrecheck &&
             !_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U3"))
         {
            string message = string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "Query with perspective ClusterPowerOffPrecheck", "vSAN 70u3");
            throw new ViError(nameof(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported),
                              ErrorCategory.InvalidOperation,
                              message,
                              VimExceptionSeverity.Error,
                              null,
                              null,
                              null,
                              _client.VIClient.ConnectionId);
         }

         // The perspective is converted to its wire string once and passed to both queries.
         string perspectiveString = VsanProxyObjectHelper.GetVsanHealthPerspectiveTypeString(perspective);
         try
         {
            // The host list is passed only to this query. It stays null unless host-level testing
            // was requested and allowed above.
            VsanClusterHealthSummary result = _healthService.VsanQueryVcClusterHealthSummary(clusterMoRef,
                                                                                          null,
                                                                                          null,
                                                                                          true,
                                                                                          vsanHealthTestFilter,
                                                                                          useCache,
                                                                                          perspectiveString,
                                                                                          hostMoRefs);
            // Applies only on servers that support 6.6 but not 6.7, and only when no field filter
            // was given. In that case a second query asks only for encryptionHealth, with
            // vmCreateTimeout defaulting to 120 and false where the main query passes true. For
            // example, a 6.6 server with a null filter makes two calls, while a 6.7 server makes
            // one.
            if (_client.VsanViewService.IsVsanApiVersionSupported(VsanVersionNumber.Major6, VsanVersionNumber.Minor6) &&
                !_client.VsanViewService.IsVsanApiVersionSupported(VsanVersionNumber.Major6, VsanVersionNumber.Minor7) &&
                vsanHealthTestFilter == null)
            {
               var encryptionResult = _healthService.VsanQueryVcClusterHealthSummary(
                  clusterMoRef,
                  vmCreateTimeout ?? 120,
                  null,
                  false,
                  new string[] { "encryptionHealth" },
                  useCache,
                  perspectiveString);

               // The follow-up query's encryption section replaces whatever the main summary held,
               // before the conversion reads it.
               result.EncryptionHealth = encryptionResult.EncryptionHealth;
            }

            // The cluster is passed on because host lookup during conversion lists the hosts
            // inside it.
            return GetVsanClusterHealthTestResult(result, cluster);
         }
         catch (FaultException fe)
         {
            // Only FaultException from the queries or the conversion is translated here, into an
            // error keyed to the health-test message. ViError values thrown by the version checks
            // above propagate unchanged.
            throw fe.ConvertFaultExceptionToViError(
               null,
               nameof(Strings.Storage_Impl_VsanServiceImpl_ErrorTestingVsanClusterHealth),
               _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Gets the name to VMHost object dictionary.
      /// </summary>
      /// <param name="cluster">Cluster to include VMHosts from.</param>
      /// <returns>Name to Object dictionary.</returns>
      private Dictionary<string, VMHost> GetNameToVMHostMap(Cluster cluster)
      {
         // Lists the hosts in the given cluster container through the inventory service. A null
         // cluster is passed through as a null container element.
         List<VMHostInterop> vmHostInteropList = _client.VIClient.InventoryService.GetVMHost(null,
                                                                                             null,
                                                                                             new VIContainerInterop[] { cluster as ClusterInterop },
                                                                                             true);
         Dictionary<string, VMHost> hostToNameMap = new Dictionary<string, VMHost>();
         foreach (var vmHostInterop in vmHostInteropList)
         {
            // Indexer assignment means a repeated host name keeps the last host instead of
            // throwing.
            hostToNameMap[vmHostInterop.Name] = vmHostInterop;
         }

         // The witness host from the current vSAN cluster configuration, when present, is added
         // under its own name. Health entries that report it by name then resolve too. It
         // overwrites any cluster host that shares the name.
         var vsanClusterConfigurationImpl = GetUpdatedVsanClusterConfiguration(cluster);
         if (vsanClusterConfigurationImpl != null && vsanClusterConfigurationImpl.WitnessHost != null)
         {
            hostToNameMap[vsanClusterConfigurationImpl.WitnessHost.Name] = vsanClusterConfigurationImpl.WitnessHost;
         }

         return hostToNameMap;
      }

      /// <summary>
      /// Maps each vSAN disk of the given hosts by the vSAN UUID read from its HostScsiDisk
      /// extension data. The cast throws InvalidCastException if the extension data is some other
      /// type. A duplicate UUID keeps the last disk seen.
      /// </summary>
      private Dictionary<string, VsanDisk> GetVsanUuidToVsanDiskMap(VMHost[] vmHosts)
      {
         IEnumerable<VsanDiskInterop> vsanDiskList = GetVsanDiskByVMHost(vmHosts, null);
         Dictionary<string, VsanDisk> vsanUuidToVsanDiskMap = new Dictionary<string, VsanDisk>();
         foreach (var vsanDiskInterop in vsanDiskList)
         {
            var scsiDisk = (HostScsiDisk)vsanDiskInterop.ExtensionData;
            vsanUuidToVsanDiskMap[scsiDisk.VsanDiskInfo.VsanUuid] = vsanDiskInterop;
         }
         return vsanUuidToVsanDiskMap;
      }

      /// <summary>
      /// Convert VsanClusterHealthSummary result object to VsanClusterHealthTestResultInterop object
      /// </summary>
      /// <param name="result">Query result</param>
      /// <returns>VsanClusterHealthTestResultInterop object which stores query result</returns>
      private VsanClusterHealthTestResultInterop GetVsanClusterHealthTestResult(VsanClusterHealthSummary result,
                                                                                Cluster cluster)
      {
         // Every section starts as null. A section that the summary lacks, for example because it
         // was filtered out, stays null in the returned result instead of becoming empty.
         VsanAdvancedConfigInSyncResultInterop[] advCfgSync = null;
         VsanClomdLivenessResultInterop clusterClomdResult = null;
         VsanHealthSystemStatusResultInterop clusterStatus = null;
         VsanHealthSystemVersionResultInterop clusterVersions = null;
         VsanDiskBalanceResultInterop[] diskBalance = null;
         VsanHclResultInterop hclInfo = null;
         VsanLimitHealthResultInterop vsanLimitHealth = null;
         VsanNetworkHealthResultInterop networkHealth = null;
         VsanHostDiskHealthResultInterop[] physDisksHealth = null;

         // The host map is built for every conversion, even when no section uses it. Building it
         // costs an inventory query plus a vSAN configuration lookup.
         var nameToHostMap = GetNameToVMHostMap(cluster);
         // Filled lazily by the first section that needs disk lookup, so disk inventory is queried
         // only when required.
         Dictionary<string, VsanDisk> vsanUuidToNameMap = null;
         DateTime? timestamp = result.Timestamp;

         if (result.AdvCfgSync != null)
         {
            advCfgSync = GetAdvCfgSyncResult(result.AdvCfgSync, cluster, nameToHostMap);
         }

         if (result.ClomdLiveness != null)
         {
            clusterClomdResult = GetClusterClomdResult(result.ClomdLiveness, cluster, nameToHostMap);
         }

         if (result.ClusterStatus != null)
         {
            clusterStatus = GetClusterStatus(result.ClusterStatus, cluster, nameToHostMap);
         }

         if (result.ClusterVersions != null)
         {
            clusterVersions = GetClusterVersions(result.ClusterVersions, cluster, nameToHostMap);
         }

         if (result.DiskBalance != null)
         {
            // Disk balance, physical disk health and encryption health share one disk map. If both
            // disk balance and physical disk health are present, GetVsanDiskByVMHost runs once and
            // the second section reuses the map. The map covers every host in the name map,
            // including any witness host.
            if (vsanUuidToNameMap == null)
               vsanUuidToNameMap = GetVsanUuidToVsanDiskMap(nameToHostMap.Values.ToArray());
            diskBalance = GetDiskBalance(result.DiskBalance, vsanUuidToNameMap);
         }

         if (result.HclInfo != null)
         {
            hclInfo = GetHclInfo(result.HclInfo, cluster, nameToHostMap);
         }

         if (result.LimitHealth != null)
         {
            vsanLimitHealth = GetLimitHealth(result.LimitHealth, cluster, nameToHostMap);
         }

         if (result.NetworkHealth != null)
         {
            networkHealth = GetNetworkHealth(result.NetworkHealth, cluster, nameToHostMap);
         }

         if (result.PhysicalDisksHealth != null)
         {
            if (vsanUuidToNameMap == null)
               vsanUuidToNameMap = GetVsanUuidToVsanDiskMap(nameToHostMap.Values.ToArray());
            physDisksHealth = VsanProxyObjectHelper.GetHostPhysicalDisksHealthFromProxy(_client, result.PhysicalDisksHealth, cluster, nameToHostMap, vsanUuidToNameMap);
         }

         VsanClusterEncryptionHealth encryptionHealth = null;
         // Encryption health is converted only on API 6.6 or later. On older servers any
         // encryption section in the summary is ignored.
         if (_client.VsanViewService.IsVsanApiVersionSupported(VsanVersionNumber.Major6,
                                                               VsanVersionNumber.Minor6) && result.EncryptionHealth != null)
         {
            if (vsanUuidToNameMap == null)
               vsanUuidToNameMap = GetVsanUuidToVsanDiskMap(nameToHostMap.Values.ToArray());
            encryptionHealth = VsanProxyObjectHelper.GetClusterEncryptionHealthFromProxy(_client, cluster, nameToHostMap, vsanUuidToNameMap, result.EncryptionHealth);
         }

         VsanClusterFileServiceHealthSummary fileServiceHealthSummary = null;
         // File service health is converted only on API 7.0 or later, and hosts are resolved
         // through the same name map.
         if (_client.VsanViewService.IsVsanApiVersionSupported(VsanVersionNumber.Major7,
                                                               VsanVersionNumber.Minor0) && result.FileServiceHealth != null)
         {
            fileServiceHealthSummary = result.FileServiceHealth.GetVsanClusterFileServiceHealthSummaryFromProxy(nameToHostMap);
         }
         
         // Overall health, its description and the health score are passed through from the
         // summary unchanged. Only the per-section data goes through the converters.
         return new VsanClusterHealthTestResultImpl(cluster,
                                                    result.OverallHealth,
                                                    result.OverallHealthDescription,
                                                    timestamp,
                                                    advCfgSync,
                                                    clusterClomdResult,
                                                    clusterStatus,
                                                    clusterVersions,
                                                    diskBalance,
                                                    hclInfo,
                                                    vsanLimitHealth,
                                                    networkHealth,
                                                    physDisksHealth,
                                                    encryptionHealth,
                                                    fileServiceHealthSummary,
                                                    result.HealthScore);
      }

      /// <summary>
      /// Get VsanHelathResult for VsanAdvCfgSyncResult
      /// </summary>
      /// <param name="vsanClusterAdvCfgSyncResult">Instance of VsanClusterAdvCfgSyncResul</param>
      /// <param name="cluster">Cluster to include VMHosts from.</param>
      /// <param name="hostDictionary">Name to Object dictionary.</param>
      /// <returns>Array of VsanAdvancedConfigInSyncResultInterop results</returns>
      private VsanAdvancedConfigInSyncResultInterop[] GetAdvCfgSyncResult(VsanClusterAdvCfgSyncResult[] vsanClusterAdvCfgSyncResult,
                                                                          Cluster cluster,
                                                                          Dictionary<string, VMHost> hostDictionary)
      {
         // Produces one result per advanced option in the summary, in server order. An empty input
         // array gives an empty output array.
         var advCfgSyncResultList = new List<VsanAdvancedConfigInSyncResultInterop>();
         foreach (var vsanClusterAdvCfgSync in vsanClusterAdvCfgSyncResult)
         {
            List<VsanHostAdvancedConfigResultInterop> hostResultList = null;
            if (vsanClusterAdvCfgSync.HostValues != null)
            {
               hostResultList = new List<VsanHostAdvancedConfigResultInterop>();
               foreach (var hostResult in vsanClusterAdvCfgSync.HostValues)
               {
                  VMHost vmHost = null;
                  // A host name missing from the map leaves vmHost null, but the entry is still
                  // kept with its reported value.
                  hostDictionary.TryGetValue(hostResult.Hostname, out vmHost);
                  var hostCfgResult = new VsanHostAdvancedConfigResultImpl(vmHost,
                                                                           hostResult.Value);
                  hostResultList.Add(hostCfgResult);
               }
            }

            VsanAdvancedConfigInSyncResultImpl cfgSyncResult;
            // A null HostValues list yields a null host array on the result rather than an empty
            // one. This differs from the clomd, status and version converters, which always
            // produce an array.
            if (hostResultList != null)
            {
               var hostResultArray = hostResultList.ToArray();
               cfgSyncResult = new VsanAdvancedConfigInSyncResultImpl(hostResultArray,
                                                                          vsanClusterAdvCfgSync.InSync,
                                                                          vsanClusterAdvCfgSync.Name);
            }
            else
            {
               cfgSyncResult = new VsanAdvancedConfigInSyncResultImpl(null,
                                                                          vsanClusterAdvCfgSync.InSync,
                                                                          vsanClusterAdvCfgSync.Name);
            }

            advCfgSyncResultList.Add(cfgSyncResult);
         }
         return advCfgSyncResultList.ToArray();
      }

      /// <summary>
      /// Get VsanClomdLivenessResultInterop for VsanClusterClomdLivenessResult
      /// </summary>
      /// <param name="vsanClusterClomdLivenessResult">Instance of VsanClusterClomdLivenessResult</param>
      /// <param name="cluster">Cluster to include VMHosts from.</param>
      /// <param name="hostDictionary">Name to Object dictionary.</param>
      /// <returns>Instance of VsanClomdLivenessResultInterop</returns>
      private VsanClomdLivenessResultInterop GetClusterClomdResult(VsanClusterClomdLivenessResult vsanClusterClomdLivenessResult,
                                                                   Cluster cluster,
                                                                   Dictionary<string, VMHost> hostDictionary)
      {
         // If the per-host liveness list is null, the result holds an empty array rather than
         // null.
         var hostLivenessResults = new List<VsanHostClomdLivenessResultImpl>();
         if (vsanClusterClomdLivenessResult.ClomdLivenessResult != null)
         {
            foreach (var hostResult in vsanClusterClomdLivenessResult.ClomdLivenessResult)
            {
               VMHost vmHost = null;
               hostDictionary.TryGetValue(hostResult.Hostname, out vmHost);

               string localizedMessage = null;
               // Only the localized message of a host error is kept. It stays null when the host
               // reported no error.
               if (hostResult.Error != null)
               {
                  localizedMessage = hostResult.Error.LocalizedMessage;
               }
               VsanHostClomdLivenessResultImpl livenessResult = new VsanHostClomdLivenessResultImpl(hostResult.ClomdStat,
                                                                                                    localizedMessage,
                                                                                                    vmHost);
               hostLivenessResults.Add(livenessResult);
            }
         }

         var hostLivenessResultsArray = hostLivenessResults.ToArray();
         // IssueFound is copied from the cluster-level result, not derived from the per-host
         // entries.
         var clusterResult = new VsanClomdLivenessResultImpl(hostLivenessResultsArray,
                                                       vsanClusterClomdLivenessResult.IssueFound);
         return clusterResult;
      }

      /// <summary>
      /// Get VsanHelathResult for VsanHealthSystemStatusResult
      /// </summary>
      /// <param name="vsanClusterHealthSystemStatusResult">Instance of VsanClusterHealthSystemStatusResult</param>
      /// <param name="cluster">Cluster to include VMHosts from.</param>
      /// <param name="hostDictionary">Name to Object dictionary.</param>
      /// <returns>Instance of VsanHealthSystemStatusResultInterop</returns>
      private VsanHealthSystemStatusResultInterop GetClusterStatus(VsanClusterHealthSystemStatusResult vsanClusterHealthSystemStatusResult,
                                                                   Cluster cluster,
                                                                   Dictionary<string, VMHost> hostDictionary)
      {
         // A tracked host whose name is not in the map is still included, with a null host and its
         // issues and status.
         List<VsanHostHealthSystemStatusResultInterop> hostStatusList = new List<VsanHostHealthSystemStatusResultInterop>();
         if (vsanClusterHealthSystemStatusResult.TrackedHostsStatus != null)
         {
            foreach (var trackedHostResult in vsanClusterHealthSystemStatusResult.TrackedHostsStatus)
            {
               VMHost vmHostInterop = null;
               hostDictionary.TryGetValue(trackedHostResult.Hostname, out vmHostInterop);

               var trackedHostStatus = new VsanHostHealthSystemStatusResultImpl(
                  vmHostInterop,
                  trackedHostResult.Issues,
                  trackedHostResult.Status);
               hostStatusList.Add(trackedHostStatus);
            }
         }

         var untrackedHostList = new List<VMHost>();
         if (vsanClusterHealthSystemStatusResult.UntrackedHosts != null)
         {
            foreach (var untrackedHostResult in vsanClusterHealthSystemStatusResult.UntrackedHosts)
            {
               VMHost vmHostInterOp = null;
               // An untracked host name that is not in the map is dropped, unlike tracked hosts.
               // For example, three untracked names with one unknown give a two-element array.
               if (hostDictionary.TryGetValue(untrackedHostResult, out vmHostInterOp))
               {
                  untrackedHostList.Add(vmHostInterOp);
               }
            }
         }

         var hostStatusArray = hostStatusList.ToArray();
         var untrackedHostArray = untrackedHostList.ToArray();
         // Both arrays are empty, never null, when the server sent no host lists.
         var clusterStatus = new VsanHealthSystemStatusResultImpl(vsanClusterHealthSystemStatusResult.GoalState,
                                                                  vsanClusterHealthSystemStatusResult.Status,
                                                                  hostStatusArray,
                                                                  untrackedHostArray);
         return clusterStatus;
      }

      /// <summary>
      /// Get VsanClusterHealthSystemVersionResultInterop for
      /// Instance of VsanClusterHealthSystemVersionResult
      /// </summary>
      /// <param name="vsanClusterHealthSystemVersionResult">Instance of VsanClusterHealthSystemVersionResult</param>
      /// <param name="cluster">Cluster to include VMHosts from.</param>
      /// <param name="hostDictionary">Name to VMHost Object dictionary.</param>
      /// <returns>Instance of VsanHealthSystemVersionResultInterop</returns>
      private VsanHealthSystemVersionResultInterop GetClusterVersions(VsanClusterHealthSystemVersionResult vsanClusterHealthSystemVersionResult,
                                                                      Cluster cluster,
                                                                      Dictionary<string, VMHost> hostDictionary)
      {
         // Converts each per-host version entry, keeping the reported version together with any
         // error message. An unresolved host name yields a null host.
         var hostVersionResults = new List<VsanHostHealthSystemVersionResultImpl>();
         if (vsanClusterHealthSystemVersionResult.HostResults != null)
         {
            foreach (var hostResults in vsanClusterHealthSystemVersionResult.HostResults)
            {
               VMHost vmHost = null;
               hostDictionary.TryGetValue(hostResults.Hostname, out vmHost);

               string localizedMessage = null;
               if (hostResults.Error != null)
               {
                  localizedMessage = hostResults.Error.LocalizedMessage;
               }
               VsanHostHealthSystemVersionResultImpl versionResult = new VsanHostHealthSystemVersionResultImpl(
                  localizedMessage,
                  vmHost,
                  hostResults.Version);
               hostVersionResults.Add(versionResult);
            }
         }

         var hostResultsArray = hostVersionResults.ToArray();
         // The vCenter version and the issue flag come from the cluster-level result.
         var clusterResult = new VsanHealthSystemVersionResultImpl(hostResultsArray,
                                                             vsanClusterHealthSystemVersionResult.IssueFound,
                                                             vsanClusterHealthSystemVersionResult.VcVersion);
         return clusterResult;
      }

      /// <summary>
      /// Get VsanHelathResult for VsanClusterHclInfo
      /// </summary>
      /// <param name="vsanClusterHclInfo">Instance of VsanClusterHclInfo</param>
      /// <param name="cluster">Cluster to include VMHosts from.</param>
      /// <param name="hostDictionary">Name to Object dictionary.</param>
      /// <returns>Instance of VsanHclResultInterop</returns>
      private VsanHclResultInterop GetHclInfo(VsanClusterHclInfo vsanClusterHclInfo,
                                              Cluster cluster,
                                              Dictionary<string, VMHost> hostDictionary)
      {
         // Builds one HCL entry per host with its check flag and release name. A host error
         // contributes only its localized message.
         var hostHclResults = new List<VsanHostHclResultInterop>();
         if (vsanClusterHclInfo.HostResults != null)
         {
            foreach (var hostResult in vsanClusterHclInfo.HostResults)
            {
               VMHost vmHost = null;
               hostDictionary.TryGetValue(hostResult.Hostname, out vmHost);

               string localizedMessage = null;
               if (hostResult.Error != null)
               {
                  localizedMessage = hostResult.Error.LocalizedMessage;
               }
               var hclResult = new VsanHostHclResultImpl(vmHost,
                                                   localizedMessage,
                                                   hostResult.HclChecked,
                                                   hostResult.ReleaseName);
               hostHclResults.Add(hclResult);
            }
         }

         // The result's timestamp is the HCL database's last update time, and its health string is
         // the database age health, both taken from the cluster-level info.
         var lastUpdated = vsanClusterHclInfo.HclDbLastUpdate;
         var healthString = vsanClusterHclInfo.HclDbAgeHealth;
         var timestamp = lastUpdated;
         var hostHclResultsArray = hostHclResults.ToArray();

         var clusterResult = new VsanHclResultImpl(healthString,
                                                timestamp,
                                                hostHclResultsArray);
         return clusterResult;
      }

      #endregion
   }
}
