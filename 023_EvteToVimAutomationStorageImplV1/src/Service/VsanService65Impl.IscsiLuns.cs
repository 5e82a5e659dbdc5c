/*
 * Reads, edits and removes vSAN iSCSI LUNs by sending requests through the vSAN health service
 * proxy against the iSCSI target system object, one cluster at a time. GetVsanIscsiLun either
 * walks whole clusters through GetVsanIscsiLunByCluster or groups the given targets by cluster,
 * and both paths turn each returned proxy LUN into a VsanIscsiLunImpl, looking up its storage
 * policy, compliance and owning target. SetVsanIscsiLun builds one edit spec and sends it once per
 * LUN, while RemoveVsanIscsiLun handles a single LUN; both wrap the returned server task reference
 * with GetServerTask. Lookup and edit faults for one cluster or LUN are reported through the error
 * service and the loop moves on, whereas removal and next-id faults are thrown.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using System;
   using System.Linq;
   using System.Collections.Generic;
   using System.ServiceModel;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
   using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Interop.V1.Service;
   using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Types.V1;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
   using VimUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;
   using Task = EvteTo.VimAutomation.Sdk.Types.V1.Task;
   using EvteTo.Vim;
   using Resources = EvteTo.VimAutomation.Storage.Impl.Resources;

   using ProxyAlias = VsanApi_650;


   /// <summary>
   /// Service implementation for Vsan service.
   /// </summary>
   internal partial class VsanService65Impl : VsanService
   {
      #region Specialized get methods

      /// <summary>
      /// Checks whether the specified lun identifier is valid.
      /// Valid identifier range is [0,255].
      /// </summary>
      /// <param name="lunId"> Identifies the iSCSI lun.</param>
      /// <exception cref="EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException">
      /// Thrown if the specified LunId is not valid.</exception>
      private void ValidateLunId(int lunId)
      {
         // Both bounds are inclusive, so 0 and 255 pass while -1 or 256 throw an InvalidArgument
         // VimException tied to the current connection.
         if (lunId < 0 || lunId > 255) {
            throw new VimException("StorageImpl_VsanServiceImpl_IscsiLunIdInvalid",
               ErrorCategory.InvalidArgument,
               Resources.Strings.StorageImpl_VsanServiceImpl_IscsiLunIdInvalid,
               VimExceptionSeverity.SystemError,
               null, null, null, _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Gets the next available LUN ID in the specified target. This uses the
      /// sequential shortest position first algorithm.
      /// </summary>
      /// <param name="clusterMoRef">Cluster where the target is located.</param>
      /// <param name="iscsiTarget">iSCSI target.</param>
      /// <exception cref="EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException">
      /// Thrown when an error occurs while fetching for the next lun id.</exception>
      private int GetNextAvailableLunId(ProxyAlias.ManagedObjectReference clusterMoRef,
         VsanIscsiTarget iscsiTarget)
      {
         int ret;
         try {
            var param = new ProxyAlias.VsanVitGetIscsiLUNsRequestType {
               _this = _iscsiTargetSystem,
               cluster = clusterMoRef,
               targetAliases = new string[] { iscsiTarget.Name }
            };
            var luns = _vsanHealthServiceProxy.VsanVitGetIscsiLUNs
               (new ProxyAlias.VsanVitGetIscsiLUNsRequest(param))
               .VsanVitGetIscsiLUNsResponse1;
            // With no LUN list from the server the result stays 0; otherwise it becomes the first
            // unused id found by the scan below.
            ret = 0;
            if (luns != null) {
               // Scans ids upward and stops at the first gap, so existing ids 0, 1 and 3 give 2,
               // and an empty array gives 0.
               for (var i = 0; i < 256; i++) {
                  if (!luns.Any(lun => lun.lunId == i)) {
                     ret = i;
                     break;
                  }
               }
            }
         }
         catch (FaultException e) {
            // Faults are converted to a VimException about the target and thrown, so callers get
            // no id at all when the query fails.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
               iscsiTarget, "Storage_Impl_VsanServiceImpl_ErrorQueryingIscsiLun",
               _client.VIClient.ConnectionId);
         }
         return ret;
      }

      /// <summary>
      /// Gets the specified iSCSI lun objects by specified names.
      /// </summary>
      /// <param name="iscsiTargets">iSCSI targets containing the LUNs.</param>
      /// <param name="clusters">Parent clusters containing the LUNs.</param>
      /// <param name="names">Names of the iSCSI LUNs.</param>
      /// <param name="lunIds">IDs of the iSCSI LUNs.</param>
      /// <returns>The specified iSCSI lun objects.</returns>
      public IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLun(
         VsanIscsiTarget[] iscsiTargets, Cluster[] clusters,
         string[] names, int[] lunIds)
      {
         VerifyIscsiTargetSupported();
         IEnumerable<VsanIscsiLunInterop> luns = null;
         // With no targets given, LUNs are read per cluster rather than per target; the names and
         // ids filters at the end still apply to either path.
         if (iscsiTargets.IsEmpty()) {
            // Fetch luns by clusters.
            var _clusters = clusters;
            if (clusters.IsEmpty()) {
               // No clusters given either means every cluster in the inventory is queried.
               _clusters = _client.VIClient.InventoryService.GetCluster()
                  .ToArray();
            }
            luns = GetVsanIscsiLunByCluster(_clusters);
         }
         else {
            var _luns = new List<VsanIscsiLunInterop>();
            IEnumerable<SpbmStoragePolicyInterop> policies = null;
            // Grouping targets by cluster lets one request per cluster carry all of that cluster's
            // target aliases.
            var targetsByCluster =
               new Dictionary<Cluster, List<VsanIscsiTarget>>();
            foreach (var t in iscsiTargets) {
               List<VsanIscsiTarget> _targetList = null;
               // TryGetValue hands back the existing list for a cluster seen before, so targets in
               // the same cluster land in a single group.
               if (!targetsByCluster.TryGetValue(t.Cluster, out _targetList)) {
                  _targetList = new List<VsanIscsiTarget>();
                  targetsByCluster.Add(t.Cluster, _targetList);
               }
               _targetList.Add(t);
            }

            // Remove clusters in the dictionary that are not among
            // the specified clusters.
            if (clusters.HasValue()) {
               // ToList takes a snapshot because removing keys from a Dictionary while enumerating
               // it directly throws InvalidOperationException.
               foreach (var entry in targetsByCluster.ToList()) {
                  // Clusters are compared by Id, so a group is dropped only when no given cluster
                  // shares its cluster's Id.
                  if (clusters.All(c => c.Id != entry.Key.Id)) {
                     targetsByCluster.Remove(entry.Key);
                  }
               }
            }

            foreach (var entry in targetsByCluster) {
               // Called once per cluster group; the resulting reference is what the LUN query is
               // scoped to.
               var clusterMoRef = ValidateClusterAndGetMoRef(entry.Key);
               var targets = entry.Value;
               var targetAliases =
                  targets.ConvertAll(t => t.Name).ToArray();
               ProxyAlias.VsanIscsiLUN[] apiLuns = null;
               try {
                  var param = new ProxyAlias.VsanVitGetIscsiLUNsRequestType {
                     _this = _iscsiTargetSystem,
                     cluster = clusterMoRef,
                     targetAliases = targetAliases
                  };
                  apiLuns = _vsanHealthServiceProxy.VsanVitGetIscsiLUNs
                     (new ProxyAlias.VsanVitGetIscsiLUNsRequest(param))
                     .VsanVitGetIscsiLUNsResponse1;
               }
               catch (FaultException e) {
                  // A fault for one cluster is reported through the error service and the loop
                  // continues, so LUNs from the other clusters are still returned.
                  var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError
                     (e, entry.Key, "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiLun",
                     _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService
                     .ProcessError(error);
                  continue;
               }

               if (apiLuns != null) {
                  foreach (var lun in apiLuns) {
                     // Storage policies are loaded at most once per call and only when at least
                     // one LUN came back, then reused for every LUN.
                     if (policies == null) {
                        policies = _client.SpbmProfileService
                           .GetStoragePolicy();
                     }
                     // Yields null when no policy has the LUN's profile uuid, and that null is
                     // passed on as the LUN's policy.
                     var policy = policies.FirstOrDefault(
                        p => p.Id == lun.objectInformation.spbmProfileUuid);
                     // Enum.Parse is case-sensitive here and throws ArgumentException for a status
                     // string with no matching SpbmComplianceStatusType member.
                     var complianceResult = (SpbmComplianceStatusType)
                        Enum.Parse(typeof(SpbmComplianceStatusType),
                        lun.objectInformation.spbmComplianceResult.complianceStatus);
                     // Maps the LUN back to one of the requested targets by alias; null if none of
                     // this cluster's targets has that name.
                     var target = targets.FirstOrDefault(
                        t => t.Name == lun.targetAlias);
                     // Case-insensitive match, so "online" or "ONLINE" count as online and any
                     // other status counts as offline.
                     var online = string.Compare(lun.status, "Online",
                        true) == 0;
                     // Sizes arrive in bytes and are converted to GB by the helper; the server
                     // uuid becomes the object's Id.
                     var impl = new VsanIscsiLunImpl(_client, target,
                        lun.@alias, lun.lunId, isOnline: online,
                        lunSizeGB: VsanProxyObjectHelper.GetGBFromBytes
                           (lun.lunSize),
                           actualSizeGB: VsanProxyObjectHelper.GetGBFromBytes
                              (lun.actualSize),
                           health: lun.objectInformation.vsanHealth,
                           storagePolicy: policy,
                           compliance: complianceResult,
                           id: lun.uuid);
                     _luns.Add(impl);
                  }
               }
            }
            luns = _luns;
         }
         // NOTE: These properties could be filtered on the server side, but
         // since we are going to make at most one request per cluster it should
         // be more than fast enough.
         if (names != null) {
            // Name filtering happens on the client after all requests, over whichever collection
            // either path produced.
            luns = VimUtil.FilterStream(luns, "Name", new List<string>(names), true);
         }
         if (lunIds != null) {
            // Where is deferred, so this id filter runs each time the returned sequence is
            // enumerated, using the lunIds array as it is at that point.
            luns = luns.Where(lun => lunIds.Any(id => id == lun.LunId));
         }
         return luns;
      }

      /// <summary>
      /// Gets the specified iSCSI lun objects by specified clusters.
      /// </summary>
      /// <param name="clusters">Parent clusters containing the iSCSI LUNs.
      /// </param>
      /// <returns>The specified VsanIscsiLun objects.</returns>
      private IEnumerable<VsanIscsiLunInterop>
         GetVsanIscsiLunByCluster(IEnumerable<Cluster> clusters)
      {
         // A null sequence is rejected up front; an empty one simply yields an empty list.
         if (clusters == null) {
            throw new ArgumentNullException("clusters");
         }
         VerifyIscsiTargetSupported();
         var _luns = new List<VsanIscsiLunInterop>();
         // Fetch all the storage policies
         IEnumerable<SpbmStoragePolicyInterop> policies = null;
         foreach (var c in clusters) {
            var clusterMoRef = ValidateClusterAndGetMoRef(c);
            ProxyAlias.VsanIscsiLUN[] apiLuns = null;
            try {
               var param = new ProxyAlias.VsanVitGetIscsiLUNsRequestType {
                  _this = _iscsiTargetSystem,
                  cluster = clusterMoRef,
                  targetAliases = null
               };
               apiLuns = _vsanHealthServiceProxy.VsanVitGetIscsiLUNs
                  (new ProxyAlias.VsanVitGetIscsiLUNsRequest(param))
                  .VsanVitGetIscsiLUNsResponse1;
            }
            catch (FaultException e) {
               // Faults of type VsanFaultFault skip the cluster with no error reported; every
               // other fault is reported and the cluster is still skipped.
               var fault_type = VsanProxyObjectHelper.GetFaultTypeFromFaultException(e);
               if (fault_type == "VsanFaultFault") {
                  continue;
               }
               var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError
                  (e, c, "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiLun",
                  _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               continue;
            }

            if (apiLuns != null) {
               // Targets are fetched only for clusters that returned LUNs, and are used just to
               // map each LUN's target alias to a target object.
               var targets = GetVsanIscsiTarget(new Cluster[] { c }, null, null);
               foreach (var lun in apiLuns) {
                  if (policies == null) {
                     policies = _client.SpbmProfileService.GetStoragePolicy();
                  }
                  var policy = policies.FirstOrDefault(
                      p => p.Id == lun.objectInformation.spbmProfileUuid);
                  var complianceResult = (SpbmComplianceStatusType)
                     Enum.Parse(typeof(SpbmComplianceStatusType),
                     lun.objectInformation.spbmComplianceResult.complianceStatus);
                  // Null when no target in this cluster has the LUN's alias.
                  var target = targets.FirstOrDefault(
                     t => t.Name == lun.targetAlias);
                  var online = string.Compare(lun.status, "Online",
                     true) == 0;
                  var impl = new VsanIscsiLunImpl(_client, target,
                     lun.@alias, lun.lunId, isOnline: online,
                     lunSizeGB: VsanProxyObjectHelper.GetGBFromBytes
                        (lun.lunSize),
                        actualSizeGB: VsanProxyObjectHelper.GetGBFromBytes
                           (lun.actualSize),
                        health: lun.objectInformation.vsanHealth,
                        storagePolicy: policy,
                        compliance: complianceResult,
                        id: lun.uuid);
                  _luns.Add(impl);
               }
            }
         }

         // A fully built list, unlike GetVsanIscsiLun whose filters may return a deferred query.
         return _luns;
      }

      /// <summary>
      /// Gets the specified iSCSI lun objects by specified IDs.
      /// </summary>
      /// <param name="id">IDs of iSCSI LUN.</param>
      /// <returns>The specified VsanIscsiLun objects.</returns>
      public IEnumerable<VsanIscsiLunInterop>
         GetVsanIscsiLunById(string[] id)
      {
         VerifyIscsiTargetSupported();
         // The support check runs before this null check, so an unsupported server fails first
         // even when id is null.
         if (id == null) {
            throw new ArgumentNullException("id");
         }
         // Fetches LUNs with no targets, clusters, names or ids given and then keeps those whose
         // Id is in the given list.
         return VimUtil.FilterStream(
              GetVsanIscsiLun(null, null, null, null), "Id", new List<string>(id), true);
      }
      #endregion

      #region Set methods

      /// <summary>
      /// Sets the iSCSI lun with the specified parameters.
      /// </summary>
      /// <param name="iscsiLuns">iSCSI LUNs to be modified.</param>
      /// <param name="alias">Alias of the iSCSI LUN.</param>
      /// <param name="lunSizeGB">Size of LUN in GB.</param>
      /// <param name="lunId">LUN ID</param>
      /// <param name="isOnline">Status of target. [True=Online, False=Offline].</param>
      /// <param name="storagePolicy">Storage Policy of the iSCSI LUN.</param>
      public List<TaskInterop> SetVsanIscsiLun(
         VsanIscsiLun[] iscsiLuns,
         string alias,
         decimal? lunSizeGB,
         int? lunId,
         bool? isOnline,
         SpbmStoragePolicy storagePolicy)
      {
         // Multiplied three times this yields bytes per GB, e.g. 2 GB becomes 2 * 1024 * 1024 *
         // 1024 = 2147483648 bytes.
         const int BytesInMB = 1024;
         VerifyIscsiTargetSupported();

         var tasks = new List<TaskInterop>();

         ProxyAlias.VirtualMachineProfileSpec apiStoragePolicy = null;
         if (storagePolicy == null) {
            apiStoragePolicy = null;
         }
         else {
            // A given policy is sent only by its Id, wrapped as a defined profile spec.
            apiStoragePolicy = new ProxyAlias.VirtualMachineDefinedProfileSpec {
               profileId = storagePolicy.Id
            };
         }

         // One spec is built for all LUNs; only lunId changes per LUN in the loop below.
         var iscsiLunSpec = new ProxyAlias.VsanIscsiLUNSpec {
            alias = alias,
            newLunIdSpecified = false,
            lunIdSpecified = true,
            storagePolicy = apiStoragePolicy,
            status = null
         };

         // A null isOnline leaves status null, so no status string is put into the spec.
         if (isOnline != null) {
            if ((bool)isOnline) {
               iscsiLunSpec.status = "Online";
            }
            else {
               iscsiLunSpec.status = "Offline";
            }
         }
         // An out-of-range new id throws here, before any LUN is edited.
         if (lunId != null) {
            ValidateLunId((int)lunId);
         }
         // The Specified flag tells the proxy whether newLunId is to be sent at all; 0 is only a
         // filler when no id was given.
         iscsiLunSpec.newLunIdSpecified = (lunId != null);
         iscsiLunSpec.newLunId = (lunId != null) ? (int)lunId : 0;

         if (lunSizeGB != null) {
            // The decimal product is truncated to a whole byte count by the long cast; a null size
            // leaves lunSize unset.
            iscsiLunSpec.lunSize =
               (long)(lunSizeGB * BytesInMB * BytesInMB * BytesInMB);
         }

         // LUNs are edited one request at a time, each scoped to its own target's cluster.
         foreach (var iscsiLun in iscsiLuns) {
            var clusterMoRef = ValidateClusterAndGetMoRef(iscsiLun.Target.Cluster);

            // The current id picks which LUN on the target is edited; a requested change of id
            // travels separately in newLunId.
            iscsiLunSpec.lunId = iscsiLun.LunId;

            ProxyAlias.ManagedObjectReference moref = null;
            try {
               var param = new ProxyAlias.VsanVitEditIscsiLUNRequestType {
                  _this = _iscsiTargetSystem,
                  cluster = clusterMoRef,
                  targetAlias = iscsiLun.Target.Name,
                  lunSpec = iscsiLunSpec
               };
               moref = _vsanHealthServiceProxy.VsanVitEditIscsiLUN
                  (new ProxyAlias.VsanVitEditIscsiLUNRequest(param))
                  .VsanVitEditIscsiLUNResponse.returnval;
            }
            catch (FaultException e) {
               // A failed edit is reported and leaves moref null, so that LUN simply gets no task
               // in the returned list.
               var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError
                  (e, iscsiLun, "Storage_Impl_VsanServiceImpl_ErrorEditingIscsiLun",
                  _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }

            if (moref != null) {
               // Copies the proxy reference into the SDK reference type that GetServerTask takes.
               var mofId = new ManagedObjectReference {
                  Type = moref.type,
                  Value = moref.Value
               };
               // The task info records the new LUN id when one was requested, else the LUN's
               // current id.
               tasks.Add(
                  GetServerTask(mofId, task =>
                     new IscsiTargetTaskInfo(iscsiLun.Target.Cluster,
                           IscsiTargetOperationType.SetIscsiLun,
                           iscsiLun.Target.Name,
                           lunId: lunId ?? iscsiLun.LunId)));
            }
         }

         // May hold fewer tasks than LUNs given, since failed edits are left out.
         return tasks;
      }

      #endregion

      #region Remove methods

      /// <summary>
      ///  Removes the specified iSCSI lun.
      /// </summary>
      /// <param name="iscsiLun">iSCSI lun to remove.</param>
      /// <returns>The launched task.</returns>
      public TaskInterop RemoveVsanIscsiLun(VsanIscsiLun iscsiLun)
      {
         VerifyIscsiTargetSupported();
         // The cluster comes from the LUN's target, which must be set.
         var clusterMoRef = ValidateClusterAndGetMoRef(iscsiLun.Target.Cluster);

         ProxyAlias.ManagedObjectReference moref = null;
         try {
            var param = new ProxyAlias.VsanVitRemoveIscsiLUNRequestType {
               _this = _iscsiTargetSystem,
               cluster = clusterMoRef,
               targetAlias = iscsiLun.Target.Name,
               lunId = iscsiLun.LunId
            };
            moref = _vsanHealthServiceProxy.VsanVitRemoveIscsiLUN
               (new ProxyAlias.VsanVitRemoveIscsiLUNRequest(param))
               .VsanVitRemoveIscsiLUNResponse.returnval;
         }
         catch (FaultException e) {
            // Unlike the edit path, a removal fault is thrown to the caller rather than reported
            // and skipped.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
               iscsiLun.Target, "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiLun",
               _client.VIClient.ConnectionId);
         }

         // Reached only when the remove request returned without a fault.
         var mofId = new ManagedObjectReference {
            Type = moref.type,
            Value = moref.Value
         };
         // Wraps the server task with info naming the cluster, the target and the removed LUN id.
         return GetServerTask(mofId, task =>
            new IscsiTargetTaskInfo(iscsiLun.Target.Cluster,
                  IscsiTargetOperationType.DeleteIscsiLun,
                  iscsiLun.Target.Name,
                  lunId: iscsiLun.LunId));
      }

      #endregion
   }
}
