using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Management.Automation;
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
   using EvteTo.VimAutomation.Storage.Interop.V1.Service;
   using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
   using EvteTo.VimAutomation.ViCore.Util10;
   using EvteTo.VimAutomation.ViCore.Util10Ps;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Storage.Impl.Resources;
   using EvteTo.VimAutomation.ViCore.Impl.V1;
   using EvteTo.VimAutomation.ViCore.Interop.V1;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;

   using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
   using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;

   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;



   /// <summary>
   /// vSAN Service Impl class.
   /// </summary>
   internal partial class VsanServiceImpl : VsanService
   {
      #region Performance

      /// <summary>
      /// Convert the raw query results to convertToVsanPerformanceContributorInterop
      /// </summary>
      /// <param name="result">Raw query results</param>
      /// <param name="entity">Type of the entity for the contributing content</param>
      /// <param name="metricId">Type of the metric for the contributing content</param>
      /// <returns>Converted objects</returns>
      private IEnumerable<VsanPerformanceContributorInterop> convertToVsanPerformanceContributorInterop(EvteTo.Vsan.Views.VsanPerfHotspotEntitiesMetrics[] result, VsanPerfContributorEntityType entity, VsanPerfContributorMetricIdType metricId)
      {
         List<VsanPerformanceContributorInterop> returnList = new List<VsanPerformanceContributorInterop>();

         // A null or empty result, or an entity with no metric series, gives an empty list rather
         // than null.
         if (result != null && result.Length > 0)
         {
            foreach (EvteTo.Vsan.Views.VsanPerfHotspotEntitiesMetrics resultItem in result)
            {
               EvteTo.Vsan.Views.VsanPerfMetricSeriesCSV[] valueItems = resultItem.MetricsValue;
               if (valueItems != null && valueItems.Length > 0)
               {
                  foreach (EvteTo.Vsan.Views.VsanPerfMetricSeriesCSV valueItem in valueItems)
                  {
                     // One contributor is produced per metric series, not per entity. Each carries
                     // its entity's id and the entity and metric types the caller passed in.
                     VsanPerformanceContributorImpl performanceContributorImpl = new VsanPerformanceContributorImpl();
                     performanceContributorImpl.EntityRefId = resultItem.EntityRefId;
                     performanceContributorImpl.MetricId = metricId;
                     performanceContributorImpl.EntityType = entity;

                     performanceContributorImpl.Value = valueItem.Values;

                     // Without a MetricId, Name stays unset and the interval keeps its default. A
                     // missing interval is stored as 0.
                     if (valueItem.MetricId != null)
                     {
                        performanceContributorImpl.MetricsCollectInterval = valueItem.MetricId.MetricsCollectInterval.HasValue ?
                           valueItem.MetricId.MetricsCollectInterval.Value :
                           0;
                        performanceContributorImpl.Name = valueItem.MetricId.Name;
                     }

                     returnList.Add(performanceContributorImpl);
                  }
               }
            }
         }
         return returnList;
      }
      #endregion

      #region Resyncing operations

      /// <summary>
      /// Returns a collection of components that failed to sync the latest content from another live replica. 
      /// This happens partly because a component used to have a good replica but now (temporarily) failed to connect to it. 
      /// For example, when a host goes down, all components with a replica on that host will be listed.
      /// </summary>
      /// <param name="clusters">Array of clusters to get resyncing components</param>
      /// <returns>List of resyncing components</returns>
      public IEnumerable<VsanResyncingComponentInterop> GetResyncingComponent(ClusterInterop[] clusters)
      {
         var allClusterViews = GetAllVsanEnableClusterViews(clusters);

         foreach (var cluster in allClusterViews)
         {
            _client.VIClient.ProgressReporter.Activity = String.Format(Strings.Storage_Impl_VsanServiceImpl_CollectClusterData, cluster.Name);

            // Hosts are fetched with a limited property set, but the filter below reads
            // Runtime.ConnectionState.
            var allHostViews = _client.StorageVimClient.GetViews(cluster.Host, new string[] { "Name", "MoRef", "Config.VsanHostConfig.ClusterInfo.Uuid" }).OfType<EvteTo.Vim.HostSystem>();
            // Only the first connected host is used to query the cluster. A cluster with no
            // connected host yields nothing and raises no error.
            var connectedHost = allHostViews.FirstOrDefault(
               vmhost =>
            {
               return vmhost.Runtime.ConnectionState == EvteTo.Vim.HostSystemConnectionState.connected;
            });

            var vmHosts = allHostViews.Select(GetLazyInitVMHostFromView).ToArray();

            var uuidToEntityMap = EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities.GetEntityDictionary(vmHosts);

            if (connectedHost != null)
            {
               IEnumerable<VsanResyncingComponentInterop> vsanResyncingComponentInterop =
                  GetResyncComponentVmodl(cluster, connectedHost, uuidToEntityMap, vmHosts);

               foreach (var item in vsanResyncingComponentInterop)
               {
                  yield return item;
               }
            }
         }
      }      

      /// <summary>
      /// Returns resyncing overview based on the query result
      /// </summary>
      /// <param name="result">Object sync query result</param>
      /// <param name="clusterView">The cluster corresponds to the query result</param>
      /// <returns>IVsanObjectSync in VsanObjectSyncImpl</returns>
      private VsanResyncingOverviewInterop GetResyncingOverviewFromQueryResult(EvteTo.Vsan.Views.VsanHostVsanObjectSyncQueryResult result, EvteTo.Vim.ClusterComputeResource clusterView)
      {
         // The total ETA and byte count default to 0 when missing, so these values are never null.
         // The per-state values stay null unless recovery details are present.
         long? estimatedTotalRecoveryTime = VsanProxyObjectHelper.GetMinFromSeconds(result.TotalRecoveryETA.GetValueOrDefault());
         decimal? bytesToSyncForTotalObjects = VsanProxyObjectHelper.GetGBFromBytes(result.TotalBytesToSync.GetValueOrDefault());
         long? totalObjectsToSync = result.TotalObjectsToSync;

         long? estimatedRecoveryTimeForActiveObjects = null;
         long? estimatedRecoveryTimeForQueuedObjects = null;
         long? estimatedRecoveryTimeForSuspendedObjects = null;
         decimal? bytesToSyncForActiveObjects = null;
         decimal? bytesToSyncForQueuedObjects = null;
         decimal? bytesToSyncForSuspendedObjects = null;
         long? activeObjectsToSync = null;
         long? queuedObjectsToSync = null;
         long? suspendedObjectsToSync = null;

         if (result.SyncingObjectRecoveryDetails != null)
         {
            // Times are reported in minutes and sizes in GB, via the helper conversions.
            estimatedRecoveryTimeForActiveObjects = VsanProxyObjectHelper.GetMinFromSeconds(result.SyncingObjectRecoveryDetails.ActivelySyncingObjectRecoveryETA);
            estimatedRecoveryTimeForQueuedObjects = VsanProxyObjectHelper.GetMinFromSeconds(result.SyncingObjectRecoveryDetails.QueuedForSyncObjectRecoveryETA);
            estimatedRecoveryTimeForSuspendedObjects = VsanProxyObjectHelper.GetMinFromSeconds(result.SyncingObjectRecoveryDetails.SuspendedObjectRecoveryETA);
            bytesToSyncForActiveObjects = VsanProxyObjectHelper.GetGBFromBytes(result.SyncingObjectRecoveryDetails.BytesToSyncForActiveObjects);
            bytesToSyncForQueuedObjects = VsanProxyObjectHelper.GetGBFromBytes(result.SyncingObjectRecoveryDetails.BytesToSyncForQueuedObjects);
            bytesToSyncForSuspendedObjects = VsanProxyObjectHelper.GetGBFromBytes(result.SyncingObjectRecoveryDetails.BytesToSyncForSuspendedObjects);
            activeObjectsToSync = result.SyncingObjectRecoveryDetails.ActiveObjectsToSync;
            queuedObjectsToSync = result.SyncingObjectRecoveryDetails.QueuedObjectsToSync;
            suspendedObjectsToSync = result.SyncingObjectRecoveryDetails.SuspendedObjectsToSync;
         }

         return new VsanResyncingOverviewImpl(GetLazyInitClusterFromView(clusterView),
             estimatedTotalRecoveryTime,
             estimatedRecoveryTimeForActiveObjects,
             estimatedRecoveryTimeForQueuedObjects,
             estimatedRecoveryTimeForSuspendedObjects,
             bytesToSyncForTotalObjects,
             bytesToSyncForActiveObjects,
             bytesToSyncForQueuedObjects,
             bytesToSyncForSuspendedObjects,
             totalObjectsToSync,
             activeObjectsToSync,
             queuedObjectsToSync,
             suspendedObjectsToSync);
      }

      /// <summary>
      /// Returns resyncing overview
      /// </summary>
      /// <param name="clusterView">The cluster object to get resyncing overview</param>
      /// <returns>Resyncing overview</returns>
      private VsanResyncingOverviewInterop GetResyncingOverview(EvteTo.Vim.ClusterComputeResource clusterView)
      {
         EvteTo.Vsan.Views.VsanHostVsanObjectSyncQueryResult result = null;
         try
         {
            EvteTo.Vsan.Views.VsanSyncingObjectFilter filter = new EvteTo.Vsan.Views.VsanSyncingObjectFilter()
            {
               NumberOfObjects = 0,           // Request 0 items just to get the overview
               Offset = 0,
            };

            result = _vsanObjectSystem.QuerySyncingVsanObjectsSummary(clusterView.MoRef, filter);
         }
         catch (Exception exception)
         {
            // The query failure is reported through the error service; result stays null and the
            // method returns null.
            var error = _client.VIClient.ErrorService.ConvertRawServerException("Error querying resyncing overview", exception);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }

         if (result != null)
         {
            return GetResyncingOverviewFromQueryResult(result, clusterView);
         }
         return null;
      }

      /// <summary>
      /// Returns a collection of components that failed to sync the latest content from another live replica. 
      /// This happens partly because a component used to have a good replica but now (temporarily) failed to connect to it. 
      /// For example, when a host goes down, all components with a replica on that host will be listed.
      /// </summary>
      /// <param name="clusterView">The cluster to get resyncing components</param>
      /// <param name="connectedHost">The connected host in the cluster</param>
      /// <param name="uuidToEntityMap">uuid to entity puple</param>
      /// <param name="vmHosts">The host list</param>
      /// <returns>List of resyncing components</returns>
      private IEnumerable<VsanResyncingComponentInterop> GetResyncComponentVmodl(EvteTo.Vim.ClusterComputeResource clusterView, EvteTo.Vim.HostSystem connectedHost, Dictionary<string, EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectInterop> uuidToEntityMap, EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop[] vmHosts)
      {
         // The same job, from the host's syncing-object query, stands in VsanServiceImpl.Resync.cs.
         return GetResyncingComponents(connectedHost, vmHosts, uuidToEntityMap, clusterView);
      }

      #endregion

      #region Private Helper methods

      #region Vsan Systemex
      /// <summary>
      /// Get the vsansystemex exid from vsansystem exid
      /// </summary>
      /// <param name="hostId">exId of vsansystem</param>
      /// <returns>exId of vsansystemex</returns>
      private string GetHostVsanSystemExId(string hostId)
      {
         // The exId is rebuilt from the part after the last '-'. For example,
         // "HostVsanSystem-host-42" gives "42", which becomes "vsanSystemEx-42". An id with no '-'
         // uses the whole string.
         var idStringList = hostId.Split(new char[] { '-' });
         string hostIdStr = idStringList.Last<string>();
         return Utilities.GetIdByTypeAndValue("VsanSystemEx", "vsanSystemEx-" + hostIdStr);
      }
      #endregion

      /// <summary>
      /// Validates that the cluster exists on the server and returns its view.
      /// </summary>
      /// <param name="cluster">Cluster to validate</param>
      /// <returns>The cluster view</returns>
      private EvteTo.Vim.ClusterComputeResource ValidateClusterAndGetView(EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster)
      {
         var clusterMoRef = new EvteTo.Vim.ManagedObjectReference(cluster.Id);
         // Any failure to fetch the view becomes a ClusterNotFound VimException with
         // InvalidArgument category, named after the cluster.
         try
         {
            return _client.StorageVimClient.GetView(clusterMoRef, new string[] { "name" }) as EvteTo.Vim.ClusterComputeResource;
         }
         catch (Exception)
         {
            string message = Strings.Storage_Impl_VsanServiceImpl_ClusterNotFound;
            throw new VimException(
               "Storage_Impl_VsanServiceImpl_ClusterNotFound",
               ErrorCategory.InvalidArgument,
               string.Format(message, cluster.Name),
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               null);
         }
      }

      /// <summary>
      /// Waits until the server task completes.
      /// </summary>
      /// <param name="task">The server task</param>
      /// <param name="errorMessage">The error message when the task fails</param>
      /// <param name="cluster">The cluster the task runs on</param>
      /// <returns>True if the task succeeded</returns>
      private bool WaitForTask(EvteTo.Vim.ManagedObjectReference task, out string errorMessage, EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster)
      {
         // This polls once a second, with the sleep after every read, so even an already-finished
         // task costs one second. There is no timeout: the loop ends only on success or error. The
         // cluster parameter is not read.
         EvteTo.Vim.Task taskView;
         do
         {
            taskView = (EvteTo.Vim.Task)_client.StorageVimClient.GetView(task, null);
            Thread.Sleep(1000);
         } while (taskView.Info.State != EvteTo.Vim.TaskInfoState.success && taskView.Info.State != EvteTo.Vim.TaskInfoState.error);

         // On error, errorMessage is built from the task's error and entity name. On success it is
         // set to null and the method returns true.
         if (taskView.Info.State == EvteTo.Vim.TaskInfoState.error)
         {
            errorMessage = VsanProxyObjectHelper.GetErrorMessageFromVsanError(taskView.Info.Error, taskView.Info.EntityName);
            return false;
         }

         errorMessage = null;
         return true;
      }

      /// <summary>
      /// Returns the fault domains that contain any of the given hosts.
      /// </summary>
      /// <param name="faultDomains">Fault domains to filter</param>
      /// <param name="vmHosts">The host list</param>
      /// <returns>Filtered fault domains</returns>
      private IEnumerable<VsanFaultDomainInterop> FilterFaultDomainByHost(IEnumerable<VsanFaultDomainInterop> faultDomains, VMHostInterop[] vmHosts)
      {
         var filteredFaultDomains = new List<VsanFaultDomainInterop>();
         foreach (VsanFaultDomainInterop faultDomain in faultDomains)
         {
            // A fault domain is kept when at least one of its hosts matches a given host by Id.
            // Input order is kept, and a domain with no matching host is dropped.
            if (faultDomain.ToVMHost().Any(host => vmHosts.Any(vmHost => vmHost.Id == host.Id)))
            {
               filteredFaultDomains.Add(faultDomain);
            }
         }
         return filteredFaultDomains;
      }

      /// <summary>
      /// Create a new VSAN iSCSI Target.
      /// </summary>
      /// <param name="cluster">Cluster to create the Target on</param>
      /// <param name="iscsiQualifiedName">TargetSpec. A specification to create an iSCSI target</param>
      /// <param name="alias">Alias of the iscsi target spec</param>
      /// <param name="networkName">Network Name</param>
      /// <param name="tcpPort">TCP Port</param>
      /// <param name="storagePolicy">iSCSI target storage policy</param>
      /// <param name="authenticationType">authenticationType</param>
      /// <param name="incomingChapUser">incomingChapUser</param>
      /// <param name="incomingChapSecret">incomingChapSecret</param>
      /// <param name="outgoingChapUser">outgoingChapUser</param>
      /// <param name="outgoingChapSecret">outgoingChapSecret</param>
      /// <returns>A VsanIscsiTargetInterop instance</returns>
      public TaskInterop NewVsanIscsiTarget(
         ClusterInterop cluster,
         string iscsiQualifiedName,
         string alias,
         string networkName,
         int? tcpPort,
         SpbmStoragePolicyInterop storagePolicy,
         VsanIscsiTargetAuthenticationType? authenticationType,
         string incomingChapUser,
         SecureString incomingChapSecret,
         string outgoingChapUser,
         SecureString outgoingChapSecret)
      {
         VerifyIscsiTargetSupported();

         var clusterView = ValidateClusterAndGetView(cluster);
         var clusterManagedObjectReference = clusterView.MoRef;

         // A null authentication type becomes the enum's default value before the auth spec is
         // built.
         VsanIscsiTargetAuthenticationType authType = authenticationType.GetValueOrDefault();

         // A null storage policy is replaced by the cluster's default vSAN storage policy, so
         // creation always sends a profile id.
         if (storagePolicy == null)
         {
            storagePolicy = GetDefaultVsanStoragePolicy(cluster);
         }
         EvteTo.Vim.VirtualMachineProfileSpec vsanStgPolicyProfileSpec =
            new EvteTo.Vim.VirtualMachineDefinedProfileSpec { ProfileId = storagePolicy.Id };

         var vsanIscsiTargetSpec = new EvteTo.Vsan.Views.VsanIscsiTargetSpec
         {
            Alias = alias,
            Iqn = iscsiQualifiedName,
            NetworkInterface = networkName,
            Port = tcpPort,
         };

         EvteTo.Vsan.Views.VsanIscsiTargetAuthSpec vsanIscsiTargetAuthSpec =
            VsanProxyObjectHelper.GetIscsiTargetAuthSpecProxy(
               authType,
               incomingChapUser,
               incomingChapSecret,
               outgoingChapUser,
               outgoingChapSecret);

         vsanIscsiTargetSpec.AuthSpec = vsanIscsiTargetAuthSpec;
         vsanIscsiTargetSpec.StoragePolicy = vsanStgPolicyProfileSpec;

         try
         {
            EvteTo.Vim.ManagedObjectReference result = _iscsiTargetSystem.VsanVitAddIscsiTarget(clusterManagedObjectReference, vsanIscsiTargetSpec);

            // The returned task is built from the server task reference and is labelled with the
            // alias, not the IQN.
            return Utilities.GetServerTask(_client.VIClient, result, task => new IscsiTargetTaskInfo(cluster, IscsiTargetOperationType.CreateIscsiTarget, alias));
         }
         catch (FaultException fault)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, cluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingIscsiTarget", _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Get VSAN iSCSI Target.
      /// </summary>
      /// <param name="clusters">Clusters to lookup for the Target</param>
      /// <param name="names">Target names</param>
      /// <param name="iscsiQualifiedNames">Target iSCSI Qualified names</param>
      /// <returns>A stream with VsanIscsiTargetInterop instances</returns>
      public IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTarget(ClusterInterop[] clusters, string[] names, string[] iscsiQualifiedNames)
      {
         var allClusterViews = GetAllVsanEnableClusterViews(clusters);
         VerifyIscsiTargetSupported();

         var result = new List<VsanIscsiTargetInterop>();

         foreach (var cluster in allClusterViews)
         {
            var clusterInterop = GetLazyInitClusterFromView(cluster);
            EvteTo.Vsan.Views.VsanIscsiTarget[] vsanIscsiTargetSpecs = null;
            try
            {
               vsanIscsiTargetSpecs = _iscsiTargetSystem.VsanVitGetIscsiTargets(cluster.MoRef);
            }
            catch (FaultException fault)
            {
               // A fault of type VsanFaultFault skips that cluster without reporting it. Any other
               // fault is reported through the error service and the loop still continues, so one
               // failing cluster never stops the listing of the others.
               if (VsanProxyObjectHelper.GetFaultTypeFromFaultException(fault) == "VsanFaultFault")
               {
                  continue;
               }
               ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, clusterInterop, "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiTarget", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               continue;
            }
            if (vsanIscsiTargetSpecs != null)
            {
               foreach (var vsanIscsiTargetSpec in vsanIscsiTargetSpecs)
               {
                  // A missing LUN count or port becomes 0.
                  var lunCount = vsanIscsiTargetSpec.LunCount.GetValueOrDefault(0);
                  var port = vsanIscsiTargetSpec.Port.GetValueOrDefault(0);
                  var vsanIscsiTargetStoragePolicy = new SpbmStoragePolicyImpl(vsanIscsiTargetSpec.ObjectInformation.SpbmProfileUuid, _client.VIClient.ConnectionId);
                  // Enum.Parse throws if the server's compliance status string has no
                  // SpbmComplianceStatusType member. That exception is outside the try and ends
                  // the whole enumeration.
                  var vsanIscsiTargetComplianceStatus =
                     (SpbmComplianceStatusType)Enum.Parse(typeof(SpbmComplianceStatusType),
                        vsanIscsiTargetSpec.ObjectInformation.SpbmComplianceResult.ComplianceStatus);
                  VsanIscsiTargetAuthenticationType? vsanIscsiTargetAuthenticationType = null;
                  string targetInAuthUser = null;
                  string initiatorOutAuthUser = null;
                  if (vsanIscsiTargetSpec.AuthSpec != null)
                  {
                     vsanIscsiTargetAuthenticationType = VsanProxyObjectHelper.GetVsanIscsiAuthenticationType(vsanIscsiTargetSpec.AuthSpec.AuthType);
                     targetInAuthUser = vsanIscsiTargetSpec.AuthSpec.UserNameAttachToTarget;
                     initiatorOutAuthUser = vsanIscsiTargetSpec.AuthSpec.UserNameAttachToInitiator;
                  }

                  var vsanIscsiTargetInterop = new VsanIscsiTargetImpl(
                     _client,
                     clusterInterop,
                     vsanIscsiTargetSpec.Iqn,
                     vsanIscsiTargetSpec.Alias,
                     lunCount,
                     vsanIscsiTargetSpec.NetworkInterface,
                     vsanIscsiTargetSpec.IoOwnerHost,
                     port,
                     vsanIscsiTargetSpec.ObjectInformation.VsanHealth,
                     vsanIscsiTargetStoragePolicy,
                     vsanIscsiTargetComplianceStatus,
                     vsanIscsiTargetAuthenticationType,
                     targetInAuthUser,
                     initiatorOutAuthUser,
                     vsanIscsiTargetSpec.Initiators,
                     vsanIscsiTargetSpec.ObjectInformation.VsanObjectUuid
                     );

                  result.Add(vsanIscsiTargetInterop);
               }
            }
         }

         IEnumerable<VsanIscsiTargetInterop> returnTarget = result;

         // Name and IQN filters are applied in sequence, so a target must match both when both are
         // given. A null array means no filtering on that property.
         if (names != null)
         {
            returnTarget = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(returnTarget, "Name", new List<string>(names), true);
         }

         if (iscsiQualifiedNames != null)
         {
            returnTarget = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(returnTarget, "IscsiQualifiedName", new List<string>(iscsiQualifiedNames), true);
         }

         return returnTarget;
      }

      /// <summary>
      /// Get VSAN iSCSI Target.
      /// </summary>
      /// <param name="id">Array of VSAN iSCSI Target IDs</param>
      /// <returns>A collection of VSAN iSCSI Targets</returns>
      public IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTargetById(string[] id)
      {
         VerifyIscsiTargetSupported();

         if (id == null)
         {
            throw new ArgumentNullException("id");
         }

         //To avoid VI broker's handling of non-acceptable Id containing wildcard and prevent Begin* fail during remote call,
         //So we move to public cmdlet to do a special handling if any filter Id contains wildcard
         var filterId = id.Where(p => WildcardPattern.ContainsWildcardCharacters(p) == false);
         // When every requested id contains wildcard characters, nothing is queried and an empty
         // sequence is returned. Ids with wildcards are always dropped from the filter, even when
         // other ids remain.
         if (!filterId.Any()) //If all contain wildcard, return empty
         {
            return new List<VsanIscsiTargetInterop>().AsEnumerable();
         }

         // This lists targets in every cluster that GetAllVsanEnableClusterViews returns for a
         // null argument, then filters the list by Id.
         return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(GetVsanIscsiTarget(null, null, null),
            "Id", new List<string>(filterId), true);
      }

      /// <summary>
      /// Sets the configuration of VSAN iSCSI Target.
      /// </summary>
      /// <param name="iscsiTargets">VSAN iSCSI Targets to modify</param>
      /// <param name="alias">Alias of the iscsi target spec</param>
      /// <param name="networkName">Network Name</param>
      /// <param name="tcpPort">TCP Port</param>
      /// <param name="storagePolicy">iSCSI target storage policy</param>
      /// <param name="authenticationType">authenticationType</param>
      /// <param name="incomingChapUser">incomingChapUser</param>
      /// <param name="incomingChapSecret">incomingChapSecret</param>
      /// <param name="outgoingChapUser">outgoingChapUser</param>
      /// <param name="outgoingChapSecret">outgoingChapSecret</param>
      /// <param name="addInitiators">A list of iscsi Initiators to add</param>
      /// <param name="removeInitiators">A list of iscsi Initiators to removes</param>
      /// <returns>A list of tasks.</returns>
      public List<TaskInterop> SetVsanIscsiTarget(
         VsanIscsiTargetInterop[] iscsiTargets,
         string alias,
         string networkName,
         int? tcpPort,
         SpbmStoragePolicyInterop storagePolicy,
         VsanIscsiTargetAuthenticationType? authenticationType,
         string incomingChapUser,
         SecureString incomingChapSecret,
         string outgoingChapUser,
         SecureString outgoingChapSecret,
         string[] addInitiators,
         string[] removeInitiators)
      {
         VerifyIscsiTargetSupported();

         var returnTasks = new List<TaskInterop>();

         // A null storage policy leaves StoragePolicy null in the spec.
         EvteTo.Vim.VirtualMachineProfileSpec vsanStgPolicyProfileSpec = null;
         if(storagePolicy != null)
         {
            vsanStgPolicyProfileSpec = new EvteTo.Vim.VirtualMachineDefinedProfileSpec { ProfileId = storagePolicy.Id };
         }
         // The authentication type is passed through as nullable here, unlike in creation, where a
         // missing value becomes the enum default.
         EvteTo.Vsan.Views.VsanIscsiTargetAuthSpec vsanIscsiTargetAuthSpec = VsanProxyObjectHelper.GetIscsiTargetAuthSpecProxy(authenticationType, incomingChapUser, incomingChapSecret, outgoingChapUser, outgoingChapSecret);
         var vsanIscsiTargetSpec = new EvteTo.Vsan.Views.VsanIscsiTargetSpec
         {
            NewAlias = alias,
            NetworkInterface = networkName,
            Port = tcpPort,
            AuthSpec = vsanIscsiTargetAuthSpec,
            StoragePolicy = vsanStgPolicyProfileSpec,
         };

         foreach (var iscsiTarget in iscsiTargets)
         {
            var clusterView = ValidateClusterAndGetView(iscsiTarget.Cluster);
            var clusterManagedObjectReference = clusterView.MoRef;
            // The spec is built once and shared by every target in the loop, so Alias is reset to
            // each target's own name before its calls; the rename value stays in NewAlias. Moving
            // spec creation into the loop, or dropping this line, would change which target each
            // edit call addresses.
            vsanIscsiTargetSpec.Alias = iscsiTarget.Name;

            // Initiator changes run before the edit. If either the add or the remove call fails,
            // the error is reported and the loop moves to the next target, so that target gets no
            // edit call and no task is returned for it.
            if (addInitiators != null)
            {
               try
               {
                  _iscsiTargetSystem.VsanVitAddIscsiInitiatorsToTarget(clusterManagedObjectReference, iscsiTarget.Name, addInitiators);
               }
               catch (FaultException fault)
               {
                  ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, iscsiTarget.Cluster, "Storage_Impl_VsanServiceImpl_ErrorAddingInitiatorsToIscsiTarget", _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                  continue;
               }
            }

            if (removeInitiators != null)
            {
               try
               {
                  _iscsiTargetSystem.VsanVitRemoveIscsiInitiatorsFromTarget(clusterManagedObjectReference, iscsiTarget.Name, removeInitiators);
               }
               catch (FaultException fault)
               {
                  ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, iscsiTarget.Cluster, "Storage_Impl_VsanServiceImpl_ErrorRemovingInitiatorsFromIscsiTarget", _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                  continue;
               }
            }

            EvteTo.Vim.ManagedObjectReference managedObjectReference = null;

            try
            {
               managedObjectReference = _iscsiTargetSystem.VsanVitEditIscsiTarget(clusterManagedObjectReference, vsanIscsiTargetSpec);
            }
            catch (FaultException fault)
            {
               ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, iscsiTarget.Cluster, "Storage_Impl_VsanServiceImpl_ErrorUpdatingIscsiTarget", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               continue;
            }

            // The task label uses the new alias when one is given, otherwise the current target
            // name. A target whose edit call failed adds nothing here, so the returned list can be
            // shorter than the input.
            returnTasks.Add(Utilities.GetServerTask(_client.VIClient, managedObjectReference, task => new IscsiTargetTaskInfo(iscsiTarget.Cluster as ClusterInterop, IscsiTargetOperationType.UpdateIscsiTarget, alias ?? iscsiTarget.Name)));
         }

         return returnTasks;
      }
      #endregion
   }
}
