/*
 * Routes finished vSAN task results to per-task converters, and reads vSphere inventory data
 * through the property collector. Object specs select hosts in three ways: every host under the
 * root folder, the hosts of given clusters, or hosts given by id. GetHostViews requests one
 * property for them, RetrieveProperties pages through the results, and the page-based GetViews
 * turns each page into typed views. All three stages are iterators, so no server call happens
 * until the caller enumerates. The cluster configuration methods wrap clusters in
 * VsanClusterConfigurationImpl objects, and turn any FaultException from the vSAN service proxy
 * into a ViError that carries the cluster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Service.Types;
using EvteTo.VimAutomation.Storage.Types.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using Task = EvteTo.Vim.Task;
using HostSystem = EvteTo.Vim.HostSystem;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
using VMHost = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanService65Impl : VsanService
   {
      /// <summary>
      /// Converts the result of a task executed by the Vsan service.
      /// This method will be called only for tasks that return values and that are executed by
      /// the Vsan service.
      /// </summary>
      /// <param name="task">The Task instance on which the result should be retrieved.</param>
      /// <param name="taskInfo">The information about the executed task.</param>
      /// <param name="convertedResult">The converted result.</param>
      /// <returns>A value indicating whether the task should be completed.
      /// If this method returns true, the completion task should be called, otherwise the
      /// task will not be removed from the list of tasks.</returns>
      public bool VsanTaskResultConverter(TaskInterop task, TaskInfo taskInfo, out object convertedResult)
      {
         // Starts false so that any task name not matched below leaves the task in the list. Every
         // branch must assign convertedResult, because it is an out parameter.
         bool completeTask = false;
         // Dispatch is on the exact task name string. Each named converter decides whether to
         // complete and sets the result, so this method only forwards their return value.
         switch (task.CmdletTaskInfo.Name.ToString())
         {
            // The task gives no value, but it still returns true so that its completion runs.
            case "RemoveDiskMapping_Task":
               // No return value from the task, but we need to call the completion task in order to close
               // the wcf session.
               convertedResult = null;
               completeTask = true;
               break;
            case "RemoveDisk_Task":
               completeTask = RemoveDiskResultConverter(task, taskInfo, out convertedResult);
               break;
            case "VsanClusterReconfig":
               completeTask = VsanClusterReconfigResultConverter(task, taskInfo, out convertedResult);
               break;
            case "InitialiseDiskMappings":
               completeTask = InitializeDisksResultConverter(task, taskInfo, out convertedResult);
               break;
             case "TestStoragePerformanceTask":
               completeTask = TestStoragePerformanceTaskConvertor(task, taskInfo, out convertedResult);
               break;
            case "UpdateVsanDiskFormat_Task":
               completeTask = UpdateVsanDiskFormatTaskConverter(task, taskInfo, out convertedResult);
               break;
            case "IscsiTarget":
               completeTask = VsanIscsiTargetResultConverter(task, taskInfo, out convertedResult);
               break;
            // A rekey task reuses the reconfigure converter, so both task names produce their
            // results the same way.
            case "VsanEncryptedClusterRekey_Task":
               completeTask = VsanClusterReconfigResultConverter(task, taskInfo, out convertedResult);
               break;
            // Handled like RemoveDiskMapping_Task: completed with a null result and no conversion.
            case "RebalanceCluster":
               completeTask = true;
               convertedResult = null;
               break;
            // An unknown task name gives a null result and false, so the task is not completed
            // here.
            default:
               convertedResult = null;
               break;
         }

         return completeTask;
      }


      #region Retrieve ViewBase objects calls

      /// <summary>
      /// Retrieves hostViews
      /// </summary>
      /// <returns></returns>
      internal ObjectSpec[] GetAllHostViewsSpec()
      {
         // Moves from a ComputeResource to its hosts through the "host" property. Skip is false,
         // so the hosts reached are matched against the property spec and can appear in the
         // results.
         var hostTraversal = new TraversalSpec { Type = "ComputeResource", Path = "host", Skip = false };
         // Moves from a Datacenter into its hostFolder while skipping the folder itself, then
         // continues through the named recursive folder spec.
         var dataCenterFolderTraversal = new TraversalSpec
         {
            Path = "hostFolder",
            Skip = true,
            Type = "Datacenter",
            SelectSet = new SelectionSpec[] { new SelectionSpec { Name = "recursiveFolderSpec" } }
         };

         // Refers to itself by name, so folders nested to any depth are walked. From each folder's
         // childEntity it can go into further folders, into datacenters or into compute resources.
         // The name must match the SelectionSpec references exactly, or the traversal stops at the
         // first folder.
         var recursiveFolder = new TraversalSpec
         {
            Name = "recursiveFolderSpec",
            Path = "childEntity",
            Skip = true,
            Type = "Folder",
            SelectSet = new SelectionSpec[] { new SelectionSpec { Name = "recursiveFolderSpec" }, dataCenterFolderTraversal, hostTraversal }
         };

         // Starts at the root folder with Skip true, so the root is not reported. All three
         // traversals sit in its SelectSet, and the named recursive spec is defined in the same
         // tree, which lets the name references resolve.
         var objectSet = new[] { new ObjectSpec
         {
            SelectSet = new SelectionSpec[] {recursiveFolder, hostTraversal, dataCenterFolderTraversal},
            Obj = _client.StorageVimClient.ServiceContent.RootFolder, Skip = true
         }};

         return objectSet;
      }


      /// <summary>
      /// Retrieves the host object set for the given cluster.
      /// </summary>
      /// <param name="cluster">The cluster </param>
      /// <returns></returns>
      internal ObjectSpec[] GetHostViewsByCluster(ClusterInterop[] cluster)
      {
         // Only one traversal is needed, because each start object is a cluster whose "host"
         // property lists its hosts directly.
         var clusterToHostTraversal = new TraversalSpec { Type = "ComputeResource", Path = "host", Skip = false };

         // The inner ConvertAll turns each cluster Id into a managed object reference. The outer
         // one wraps each reference in an ObjectSpec that skips the cluster itself and follows the
         // shared host traversal. An empty cluster array gives an empty spec array, and a null
         // array makes Array.ConvertAll throw ArgumentNullException.
         var objSet = Array.ConvertAll(Array.ConvertAll(cluster, input => EvteTo.VimAutomation.ViCore.Util10.MoHelper.ConvertToViNetMoRef(input.Id)),
                                         input => new ObjectSpec
                                         {
                                            Obj = input,
                                            Skip = true,
                                            SelectSet = new SelectionSpec[] { clusterToHostTraversal }
                                         });

         return objSet;
      }


      /// <summary>
      /// Retrieves the host object set for the given host ids.
      /// </summary>
      /// <param name="hostIds"></param>
      /// <returns></returns>
      internal ObjectSpec[] GetHostViewsByHostIds(List<string> hostIds)
      {
         // Checked explicitly so that a null list fails with the parameter name. An empty list
         // still gives an empty spec array.
         if (hostIds == null) throw new ArgumentNullException("hostIds");

         // Each id becomes its own start object with Skip false and no SelectSet, so only those
         // hosts are reported. For example, two ids give two specs and at most two views.
         return hostIds.ConvertAll(input => new ObjectSpec
         {
            Obj = EvteTo.VimAutomation.ViCore.Util10.MoHelper.ConvertToViNetMoRef(input),
            Skip = false
         }).ToArray();
      }


      /// <summary>
      /// Retrieves the HostSystem ViewBase objects that match the specified by the input ObjectSpecs
      /// </summary>
      /// <param name="rootObjectSets"></param>
      /// <param name="filter"></param>
      /// <returns></returns>
      internal IEnumerable<HostSystem> GetHostViews(ObjectSpec[] rootObjectSets, Predicate<Vim.HostSystem> filter = null)
      {
         // The specs from the three builders above are the expected input, and null is rejected
         // before any query is built.
         if (rootObjectSets == null) throw new ArgumentNullException("rootObjectSets");

         // Only config.vsanHostConfig is requested, and only for HostSystem objects. Any other
         // objects reached by a traversal add no property content to the results.
         var propertySpec = new PropertySpec
         {
            PathSet = new[] { "config.vsanHostConfig" },
            Type = "HostSystem"
         };

         // ReportMissingObjectsInResults is false, which asks the property collector not to report
         // objects it cannot find.
         var propertyFilterSpec = new PropertyFilterSpec
         {
            PropSet = new[] { propertySpec },
            ReportMissingObjectsInResults = false,
            ObjectSet = rootObjectSets
         };

         // Lazy: the property collector is not called until the sequence is enumerated. The
         // optional filter is applied through Where, which is also lazy, and a null filter returns
         // every view.
         var views = GetViews<HostSystem>(new[] { propertyFilterSpec }, "config.vsanHostConfig");
         return filter == null ? views : views.Where(view => filter(view));
      }


      /// <summary>
      /// Retrieves the view instances corresponding to the retrieved properties.
      /// The view properties are strongly-typed and have a similar type to the related managed
      /// object.
      /// </summary>
      /// <typeparam name="T">The type-parameter represents the Managed Object Reference type
      /// of the managed objects whose views should be retrieved.</typeparam>
      /// <param name="propertyFilterSpec">The filter specifications used to retrieve the
      /// properties</param>
      /// <param name="properties">A varying number of strings representing the properties to be
      /// retrieved</param>
      /// <returns>An enumerable collection representing the ViewBase objects
      /// </returns>
      private IEnumerable<T> GetViews<T>(PropertyFilterSpec[] propertyFilterSpec, params string[] properties) where T : ViewBase
      {
         // Chains the paging iterator into the view-building iterator, so each page is fetched
         // only when the views of the previous page have been used up.
         return GetViews<T>(RetrieveProperties(propertyFilterSpec), properties);
      }


      /// <summary>
      /// Retrieves the pages of properties matching the given filter specifications
      /// </summary>
      /// <param name="propertyFilterSpec"></param>
      /// <returns></returns>
      private IEnumerable<RetrieveResult> RetrieveProperties(PropertyFilterSpec[] propertyFilterSpec)
      {
         // Get the property collector
         var propertyCollector = new PropertyCollector(_client.StorageVimClient, _client.StorageVimClient.ServiceContent.PropertyCollector);

         // Get actual views
         RetrieveOptions options = new RetrieveOptions();
         // Fetches the first page. The default RetrieveOptions set no page size, so the server
         // decides how many objects go into each page.
         RetrieveResult pageResult = propertyCollector.RetrievePropertiesEx(propertyFilterSpec, options);

         // A null first page means nothing matched. The iterator then ends without yielding
         // anything.
         if (pageResult != null)
         {
            yield return pageResult;
         }
         else
         {
            yield break;
         }

         // A non-null Token means more pages remain. Each continuation page is yielded in turn,
         // and the loop ends after a page that has no token.
         while (pageResult != null && pageResult.Token != null)
         {
            pageResult = propertyCollector.ContinueRetrievePropertiesEx(pageResult.Token);
            yield return pageResult;
         }
      }

      /// <summary>
      /// Retrieves the view instances corresponding to the retrieved properties.
      /// The view properties are strongly-typed and have a similar type to the related managed
      /// object.
      /// </summary>
      /// <typeparam name="T">The type-parameter represents the Managed Object Reference type
      /// of the managed objects whose views should be retrieved.</typeparam>
      /// <param name="objectContentPages">A RetrieveResults object that represents a page of retrieved
      /// ObjectContent</param>
      /// <param name="properties">A varying number of strings representing the properties to be
      /// retrieved</param>
      /// <returns>An enumerable collection representing the ViewBase objects
      /// </returns>
      private IEnumerable<T> GetViews<T>(IEnumerable<RetrieveResult> objectContentPages, params string[] properties) where T : ViewBase
      {
         // Construct the views
         foreach (RetrieveResult page in objectContentPages)
         {
            // Views are built one page at a time, which keeps at most one page of converted
            // objects in memory while the caller enumerates.
            List<ViewBase> views;
            try
            {
               // Fills each view with only the requested property paths from the ObjectContent
               // entries on the page.
               views = _client.StorageVimClient.GetViews(page.Objects, properties);
            }
            catch (Vim.VimException vimEx)
            {
               // Only a Vim.VimException is converted, through the error service, under the
               // GetViews error id. Any other exception passes through unchanged.
               throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_GetViews", vimEx);
            }

            foreach (var view in views)
            {
               // Each view is cast to T. This relies on the property spec returning only objects
               // of that type, because a view of any other type would throw InvalidCastException
               // during enumeration.
               yield return (T)view;
            }
         }
      }

      #endregion



      #region VsanClusterConfiguration cmdlet related methods

      /// <summary>
      /// Retrieves Vsan enabled Cluster configurations
      /// </summary>
      /// <param name="cluster"></param>
      /// <returns></returns>
      public IEnumerable<VsanClusterConfigurationInterop> GetVsanClusterConfiguration(Cluster[] cluster)
      {
         // This capability check runs before any cluster is looked up. When _vsanCapabilities does
         // not hold _getPreferredFaultDomainFixed, the call fails at once with an InvalidOperation
         // ViError tied to the current connection.
         if (!_vsanCapabilities.Contains(_getPreferredFaultDomainFixed))
         {
            throw new EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
                                           EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
                                           Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
                                           EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.ExtraMedium,
                                           null, null, null, _client.VIClient.ConnectionId);
         }
         var clusterViewBases = new List<ClusterInterop>();
         // A null or empty array selects every cluster in the inventory.
         if (cluster == null || cluster.Length == 0)
         {
            // Retrieve all clusters if the cluster name is null.
            clusterViewBases = _client.VIClient.InventoryService.GetCluster(
                    null, null, null, true, null, null);
         }
         else
         {
            // Clusters given by the caller are converted to ClusterInterop before use.
            clusterViewBases.AddRange((IEnumerable<ClusterInterop>)EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<ClusterInterop>(cluster));
         }

         var vsanClusterConfiguration = new List<VsanClusterConfigurationInterop>();
         // No VsanEnabled check is made here: every cluster found is wrapped, and the list is
         // built in full before it is returned.
         foreach (var clusterViewBase in clusterViewBases)
         {
            // Each cluster is fetched again by its Id with the second argument true, and that
            // fetched instance is passed to the configuration object.
            ClusterInterop clusterInstance =
               _client.VIClient.MoService.GetMoById<ClusterInterop>(clusterViewBase.Id, true);

            vsanClusterConfiguration.Add(new VsanClusterConfigurationImpl(_client, (Cluster)clusterInstance));
         }

         return vsanClusterConfiguration;
      }

      /// <summary>
      /// Retrieves Vsan Disk Format Compatibility
      /// </summary>
      /// <param name="cluster"></param>
      /// <returns></returns>
      internal VsanDiskFormatCompatibility GetVsanDiskFormatCompatibility(Cluster cluster)
      {
         try
         {
            // The cluster Id is parsed into a Vim reference, and its type and value are then
            // copied into the VsanApi_650 reference class that the proxy requests take.
            var managedClusterObj = new Vim.ManagedObjectReference(cluster.Id);
            var vsanClusterObj = new VsanApi_650.ManagedObjectReference
            {
               type = managedClusterObj.Type,
               Value = managedClusterObj.Value
            };

            // Asks the upgrade system service for the disk format version that the cluster
            // supports.
            var supportedDiskFormatVersion =
               _vsanHealthServiceProxy.RetrieveSupportedVsanFormatVersion(
                  new VsanApi_650.RetrieveSupportedVsanFormatVersionRequest(
                     new VsanApi_650.RetrieveSupportedVsanFormatVersionRequestType
                     {
                        _this = _upgradeSystemService,
                        cluster = vsanClusterObj
                     })).RetrieveSupportedVsanFormatVersionResponse.returnval;

            // Runs the upgrade preflight check with downgrade turned off. Since
            // downgradeFormatSpecified is false and spec is null, no downgrade flag and no custom
            // spec are sent.
            var disksFormatCompatibility = _vsanHealthServiceProxy.PerformVsanUpgradePreflightCheckEx(
               new VsanApi_650.PerformVsanUpgradePreflightCheckExRequest(
                  new VsanApi_650.PerformVsanUpgradePreflightCheckExRequestType
                  {
                     _this = _upgradeSystemService,
                     cluster = vsanClusterObj,
                     downgradeFormat = false,
                     downgradeFormatSpecified = false,
                     spec = null,
                  })).PerformVsanUpgradePreflightCheckExResponse.returnval;

            // Stays null when the preflight check returns no issues, so null, not an empty array,
            // means that no reasons were reported.
            string[] diskFormatIncompatibilityReasons = null;
            if (disksFormatCompatibility.issues != null)
            {
               diskFormatIncompatibilityReasons = Array.ConvertAll(disksFormatCompatibility.issues,
                  issue => issue.msg);
            }

            // The supported version is cast to int, and each incompatibility reason is the message
            // text of one issue.
            return new VsanDiskFormatCompatibilityImpl((int)supportedDiskFormatVersion,
               disksFormatCompatibility.isSupported, diskFormatIncompatibilityReasons);

         }
         catch (FaultException ex)
         {
            // A fault from either proxy call becomes a ViError that carries the cluster and this
            // method's error id.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorFetchingVsanDiskFormatCompatibility",
               _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Retrieves Updated vsan Cluster Configuration
      /// </summary>
      /// <param name="cluster"></param>
      /// <returns></returns>
      internal VsanClusterConfigurationImpl GetUpdatedVsanClusterConfiguration(Cluster cluster)
      {
         // The cluster is fetched again so that its current VsanEnabled value is used.
         ClusterInterop clusterInterop =
               _client.VIClient.MoService.GetMoById<ClusterInterop>(cluster.Id, true);

         // If VsanEnabled is anything other than true, the method returns null and makes no vSAN
         // service calls.
         if (clusterInterop.VsanEnabled != true)
         {
            return null;
         }

         Vim.ManagedObjectReference managedClusterObj = new Vim.ManagedObjectReference(cluster.Id);
         VsanApi_650.ManagedObjectReference vsanClusterObj = new VsanApi_650.ManagedObjectReference
         {
            type = managedClusterObj.Type,
            Value = managedClusterObj.Value
         };

         // Every proxy call below is in this try, so a fault from any of them is reported under
         // the same configuration error id.
         try
         {
            // Get the cluster HCL info
            var clusterVendorInfo = _vsanHealthServiceProxy.VsanVcClusterGetHclInfo(
               new VsanApi_650.VsanVcClusterGetHclInfoRequest(
               new VsanApi_650.VsanVcClusterGetHclInfoRequestType
               {
                  _this = _healthService,
                  cluster = vsanClusterObj,
                  includeHostsResult = false,
                  includeHostsResultSpecified = true,
                  includeVendorInfo = false,
                  includeVendorInfoSpecified = true,
                  esxRelease = null
               })).VsanVcClusterGetHclInfoResponse.returnval;

            // Retrieves Vsan Health Check IntervalSpecified for the cluster
            var vsanHealthCheckInterval = _vsanHealthServiceProxy.VsanHealthQueryVsanClusterHealthCheckInterval(
                new VsanApi_650.VsanHealthQueryVsanClusterHealthCheckIntervalRequest(
                    new VsanApi_650.VsanHealthQueryVsanClusterHealthCheckIntervalRequestType
                    {
                        _this = _healthService,
                        cluster = vsanClusterObj
                    })).VsanHealthQueryVsanClusterHealthCheckIntervalResponse.returnval;

            // Retrieves the vsan Objects for Health configuration
            VsanApi_650.VsanObjectInformation vsanObjectInformation =
               _vsanHealthServiceProxy.VsanPerfQueryStatsObjectInformation(new VsanApi_650.VsanPerfQueryStatsObjectInformationRequest(
                        new VsanApi_650.VsanPerfQueryStatsObjectInformationRequestType
                        {
                           _this = _perfService,
                           cluster = vsanClusterObj
                        })).VsanPerfQueryStatsObjectInformationResponse.returnval;

            // The default storage policy is looked up only when the perf object information
            // carries a profile uuid. FirstOrDefault gives null when no policy matches that id.
            var defaultStoragePolicyObj = vsanObjectInformation.spbmProfileUuid == null
                  ? null : _client.SpbmProfileService.GetStoragePolicyById(new[] { vsanObjectInformation.spbmProfileUuid }).FirstOrDefault();

            VsanFaultDomain faultDomain = null;

            var faultDomainInfo = _vsanHealthServiceProxy.VSANVcGetPreferredFaultDomain(
                new VsanApi_650.VSANVcGetPreferredFaultDomainRequest(
                    new VsanApi_650.VSANVcGetPreferredFaultDomainRequestType
                    {
                       _this = _stretchedClusterService,
                       cluster = vsanClusterObj
                    })).VSANVcGetPreferredFaultDomainResponse.returnval;

            // The fault domain is resolved by name only when the stretched cluster service returns
            // a preferred name. Otherwise faultDomain stays null.
            if (faultDomainInfo.preferredFaultDomainName != null)
            {
               faultDomain =
                  (GetVsanFaultDomain(new ClusterInterop[] { cluster as ClusterInterop }, null,
                        new[] { faultDomainInfo.preferredFaultDomainName }).FirstOrDefault());
            }

            VMHost witnessVMhost = null;

            VsanApi_650.VimClusterVSANWitnessHostInfo[] witnessVmHostInfo = _vsanHealthServiceProxy.VSANVcGetWitnessHosts(
                new VsanApi_650.VSANVcGetWitnessHostsRequest(
                    new VsanApi_650.VSANVcGetWitnessHostsRequestType
                    {
                       _this = _stretchedClusterService,
                       cluster = vsanClusterObj
                    })).VSANVcGetWitnessHostsResponse1;

            // Only the first witness host entry is used. An empty array, or an entry with no host
            // reference, leaves witnessVMhost null.
            if (witnessVmHostInfo.Length > 0 && witnessVmHostInfo[0].host != null)
            {
               // Rebuilds the inventory id from the reference's type and value, then fetches the
               // host by that id.
               string vmHostId = EvteTo.VimAutomation.ViCore.Util10.MoHelper.GetIdByTypeAndValue(witnessVmHostInfo[0].host.type, witnessVmHostInfo[0].host.Value);
               witnessVMhost = (VMHost)_client.VIClient.MoService.GetMoById<VMHostInterop>(vmHostId, true);
            }

            // This cluster config supplies the deduplication flag and the iSCSI settings used
            // below.
            var clusterConfig = _vsanHealthServiceProxy.VsanClusterGetConfig(
                new VsanApi_650.VsanClusterGetConfigRequest(
                    new VsanApi_650.VsanClusterGetConfigRequestType
                    {
                        _this = _clusterConfigService,
                        cluster = vsanClusterObj
                    })).VsanClusterGetConfigResponse.returnval;

            // Each iSCSI value stays null unless the checks below fill it in. That happens when
            // the API version is below 6.5, when enabled is not specified, or, apart from
            // iscsiEnabled itself, when iSCSI is disabled.
            bool? iscsiEnabled = null;
            string iscsiTargetNetworkInterface = null;
            int? iscsiTargetPort = null;
            VsanIscsiTargetAuthenticationType? iscsiTargetAuthenticationType = null;
            string iscsiChapUser = null;
            string iscsiMutualChapUser = null;
            SpbmStoragePolicy iscsiTargetHomeObjectStoragePolicy = null;

            // The iSCSI configuration is read only when the connection supports API version 6.5.
            if (_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
            {
               // enabledSpecified separates a missing value from false. A missing value keeps
               // iscsiEnabled null, while false is reported as false.
               if (clusterConfig.iscsiConfig.enabledSpecified)
               {
                  iscsiEnabled = clusterConfig.iscsiConfig.enabled;
                  if (iscsiEnabled.Value)
                  {
                     // Retrieve the default config.
                     VsanApi_650.VsanIscsiTargetServiceDefaultConfigSpec defaultConfig = clusterConfig.iscsiConfig.defaultConfig;
                     iscsiTargetNetworkInterface = defaultConfig.networkInterface;
                     // The port is filled in only when the server marks it as specified. Otherwise
                     // it stays null.
                     if (defaultConfig.portSpecified)
                     {
                        iscsiTargetPort = defaultConfig.port;
                     }

                     // Retrieve the authentication spec.
                     VsanApi_650.VsanIscsiTargetAuthSpec authSpec = defaultConfig.iscsiTargetAuthSpec;
                     // The authentication type and both CHAP user names are read only when
                     // authType is present. Otherwise all three stay null.
                     if (authSpec.authType != null)
                     {
                        iscsiTargetAuthenticationType = GetIscsiAuthenticationType(authSpec.authType);
                        iscsiChapUser = authSpec.userNameAttachToTarget;
                        iscsiMutualChapUser = authSpec.userNameAttachToInitiator;
                     }

                     // The home object query is made only for clusters with iSCSI enabled. Its
                     // profile uuid selects the home object's storage policy in the same way as
                     // the default policy above.
                     VsanApi_650.VsanObjectInformation iscsiHomeVsanObjectInfo = _vsanHealthServiceProxy.VsanVitGetHomeObject(
                              new VsanApi_650.VsanVitGetHomeObjectRequest(
                              new VsanApi_650.VsanVitGetHomeObjectRequestType
                              {
                                 _this = _iscsiTargetSystem,
                                 cluster = vsanClusterObj
                              })).VsanVitGetHomeObjectResponse.returnval;

                     iscsiTargetHomeObjectStoragePolicy = iscsiHomeVsanObjectInfo.spbmProfileUuid == null
                           ? null : _client.SpbmProfileService
                              .GetStoragePolicyById(new[] { iscsiHomeVsanObjectInfo.spbmProfileUuid })
                              .FirstOrDefault();
                  }
               }
            }

            // Every gathered value goes into one configuration object. Values that were not
            // available are passed as null.
            return new VsanClusterConfigurationImpl(_client, clusterInterop,
               clusterConfig.dataEfficiencyConfig.dedupEnabled, defaultStoragePolicyObj,
               clusterVendorInfo.hclDbLastUpdate, vsanHealthCheckInterval, faultDomain, witnessVMhost,
               iscsiEnabled, iscsiTargetNetworkInterface, iscsiTargetPort,
               iscsiTargetAuthenticationType, iscsiChapUser, iscsiMutualChapUser,
               iscsiTargetHomeObjectStoragePolicy);
         }
         catch (FaultException ex)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorFetchingVsanConfiguration", _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Maps the server's authentication type string onto the enum. The match is exact and
      /// case-sensitive, so "CHAP" gives CHAP, "CHAP_Mutual" gives CHAP_Mutual, and any other
      /// string, such as "chap", falls back to the initial NoAuth.
      /// </summary>
      private VsanIscsiTargetAuthenticationType GetIscsiAuthenticationType(string authType)
      {
         VsanIscsiTargetAuthenticationType type = VsanIscsiTargetAuthenticationType.NoAuth;
         switch (authType)
         {
            case "NoAuth":
               type = VsanIscsiTargetAuthenticationType.NoAuth;
               break;
            case "CHAP":
               type = VsanIscsiTargetAuthenticationType.CHAP;
               break;
            case "CHAP_Mutual":
               type = VsanIscsiTargetAuthenticationType.CHAP_Mutual;
               break;
         }
         return type;
      }
      #endregion
   }
}
