/*
 * Three lazy iterators collect vSAN data per cluster from remote services and turn each reply into
 * interop objects. Runtime info and space usage each check a precondition first (API version, or
 * vSAN enabled on the cluster), then make one remote query per cluster. On a FaultException they
 * pass the error to the shared error service and move on to the next cluster instead of stopping.
 * Performance metrics split each cluster's entity references into batches, fetch each batch, and
 * stream the converted samples. Because these methods use yield, nothing runs, not even the
 * version check, until the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.Vsan.Views;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Yields one item per host entry in each cluster's runtime-stats reply, so the result is
      /// flat across all requested clusters rather than grouped by cluster.
      /// </summary>
      public IEnumerable<VsanRuntimeInfoInterop> GetVsanRuntimeInfo(params ClusterInterop[] clusters)
      {
         // Requires vSAN API 6.6 or later. Since this is an iterator, the NotSupported error is
         // thrown on the first MoveNext, not when the method is called.
         if (!this._client.VsanViewService.IsVsanApiVersionSupported(6, new int?(6), null, false))
         {
            throw new VimException.ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", VimException.ErrorCategory.NotSupported, string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "Get vSAN runtime info", "6.6"), VimException.VimExceptionSeverity.Error, null, null, null, this._client.VIClient.ConnectionId);
         }
         foreach (ClusterInterop clusterInterop in clusters)
         {
            ManagedObjectReference moRef = ValidateClusterAndGetView(clusterInterop).MoRef;
            VsanRuntimeStatsHostMap[] array = null;
            try
            {
               array = this._clusterConfigService.VsanClusterGetRuntimeStats(moRef, null);
            }
            catch (FaultException faultException)
            {
               // Items already yielded for earlier clusters stay with the caller; only this
               // cluster is skipped after its error is reported.
               VimException.ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(faultException, clusterInterop, "Storage_Impl_VsanServiceImpl_ErrorFetchingVsanRuntimeInfo", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               continue;
            }
            foreach (VsanRuntimeStatsHostMap vsanRuntimeStatsHostMap in array)
            {
               string id = MoHelper.ConvertToStringId(vsanRuntimeStatsHostMap.Host);
               VMHostInterop hostById = this._client.VIClient.MoService.GetMoById<VMHostInterop>(id, true);
               // Stays null when the host entry lacks stats or resync IOPS info, so callers get
               // null rather than a misleading zero.
               int? resyncImpact = null;
               if (vsanRuntimeStatsHostMap.Stats != null && vsanRuntimeStatsHostMap.Stats.ResyncIopsInfo != null)
               {
                  int? resyncImpact2 = new int?(vsanRuntimeStatsHostMap.Stats.ResyncIopsInfo.ResyncIops);
                  resyncImpact = resyncImpact2;
               }
               yield return new VsanRuntimeInfoImpl(clusterInterop, hostById, resyncImpact);
            }
         }
         yield break;
      }

      /// <summary>
      /// Clusters whose vSAN is disabled or whose query faults produce a reported error and no
      /// item, so the result may have fewer entries than the input clusters.
      /// </summary>
      public IEnumerable<VsanSpaceUsageInterop> GetVsanSpaceUsage(SpbmStoragePolicy[] storagePolicies, params Cluster[] clusters)
      {
         // An empty cluster argument means every cluster view is fetched; otherwise only views
         // with the given ids are fetched.
         bool allClusters = CommonUtil.IsEmpty(clusters);
         IEnumerable<ClusterComputeResource> clusterViewsById = null;
         if (allClusters)
         {
            // Only configurationEx and name are requested, because the loop reads the vSAN flag
            // and the display name used in the error message.
            clusterViewsById = ViewUtils.GetAllClusterViews(_client.StorageVimClient, _client.VIClient, new string[]
            {
               "configurationEx", "name"
            }, null);
         }
         else
         {
            clusterViewsById = ViewUtils.GetClusterViewsById(_client.StorageVimClient, _client.VIClient, clusters.Select((Cluster x) => x.Id).ToList(), new string[]
            {
               "configurationEx", "name"
            }, null);
         }
         foreach (ClusterComputeResource clusterComputeResource in clusterViewsById)
         {
            // A missing Enabled value counts as disabled. The error is reported instead of thrown,
            // so the remaining clusters are still processed.
            if (!((ClusterConfigInfoEx)clusterComputeResource.ConfigurationEx).VsanConfigInfo.Enabled.GetValueOrDefault(false))
            {
               VimException.VimException ex = new VimException.VimException("Storage_Impl_VsanServiceImpl_VsanNotEnabled", VimException.ErrorCategory.InvalidData, string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_SpaceUsageVsanNotEnabled, clusterComputeResource.Name), VimException.VimExceptionSeverity.Error, null, null, null, null);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            else
            {
               VsanSpaceUsage vsanSpaceUsage = null;
               try
               {
                  VirtualMachineProfileSpec[] profile = null;
                  // A null policy array sends no profile, so usage is for the whole cluster; each
                  // policy is named by its profile id.
                  if (storagePolicies != null)
                  {
                     profile = Array.ConvertAll<SpbmStoragePolicy, VirtualMachineDefinedProfileSpec>(storagePolicies, (SpbmStoragePolicy x) => new VirtualMachineDefinedProfileSpec
                     {
                        ProfileId = x.Id
                     });
                  }
                  vsanSpaceUsage = this._spaceReportSystem.VsanQuerySpaceUsage(clusterComputeResource.MoRef, profile, new bool?(false));
               }
               catch (FaultException faultException)
               {
                  // Unlike runtime info, no cluster object is passed when this error is converted.
                  VimException.ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(faultException, null, "Storage_Impl_VsanServiceImpl_ErrorFetchingSpaceUsage", this._client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                  continue;
               }
               // A null reply is skipped without any error.
               if (vsanSpaceUsage != null)
               {
                  yield return VsanProxyObjectHelper.GetVsanSpaceUsageFromProxy(this.GetLazyInitClusterFromView(clusterComputeResource), vsanSpaceUsage, this._client.VIClient.ConnectionId);
               }
            }
         }
         yield break;
      }

      /// <summary>
      /// Emits samples cluster by cluster. Each cluster's entity refs are queried in batches, and
      /// every batch's CSV rows are mapped back to entities through entityRefToEntityMap and
      /// filtered by names.
      /// </summary>
      private IEnumerable<VsanStatSampleInterop> GetPerformanceMetricsResult(Dictionary<Cluster, List<string>> clusterToEntityRefMap, Dictionary<string, VIObjectCore> entityRefToEntityMap, DateTime startTime, DateTime endTime, params string[] names)
      {
         foreach (var er in clusterToEntityRefMap)
         {
            Cluster cluster = er.Key;
            
            List<string> entityRefs = er.Value;
            int batchSize = 100;
            // batchSizeIf is the starting offset of each batch. For example, 250 refs produce
            // batches at offsets 0, 100 and 200, holding 100, 100 and 50 refs. An empty ref list
            // makes no call at all.
            for (int batchSizeIf = 0; batchSizeIf < entityRefs.Count; batchSizeIf += batchSize)
            {
               string[] entityRefIds = entityRefs.Skip(batchSizeIf).Take(batchSize).ToArray<string>();
               List<VsanPerfEntityMetricCSV> list =  this.GetPerformanceMetricFromApi(cluster, entityRefIds, startTime, endTime);
               // Batches that return no rows skip conversion and yield nothing.
               if (list.Count > 0)
               {
                  IEnumerable<VsanStatSampleInterop> enumerable = VsanProxyObjectHelper.ConvertPerformanceMetricsResult(entityRefToEntityMap, list, names);
                  // The using block disposes the inner enumerator even if the caller stops
                  // enumerating partway through a batch.
                  using(var enumerator = enumerable.GetEnumerator())
                  {
                     while (enumerator.MoveNext())
                     {
                        VsanStatSampleInterop vsanStatSampleInterop = enumerator.Current;
                        yield return vsanStatSampleInterop; 
                     }
                  }
                  
               }
            }
         }
         yield break;
      }
   }
}
