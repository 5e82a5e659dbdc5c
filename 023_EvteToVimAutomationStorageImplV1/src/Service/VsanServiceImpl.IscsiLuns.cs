/*
 * Implements the vSAN iSCSI operations that remove a target, create a LUN and list LUNs. Each
 * public operation first checks that iSCSI targets are supported and then calls the iSCSI target
 * system proxy for a cluster. Server faults from that proxy are turned into VimExceptions that
 * carry the connection id. Removal and creation return a server task whose info provider records
 * the cluster, the operation, the target name and a LUN id. LUN listing either goes through every
 * vSAN-enabled cluster or groups the given targets by cluster, builds one LUN object per server
 * record, and then filters by name and LUN id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;

using EvteTo.Vim;
using EvteTo.Vsan.Views;


using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.Task;

using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;

using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;

using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;

using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10Ps;

using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using VsanIscsiTarget = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi.VsanIscsiTarget;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      #region Vsan iSCSI methods

      /// <summary>
      /// Removes existing  Vsan iSCSI target
      /// </summary>
      public TaskInterop RemoveVsanIscsiTarget(VsanIscsiTargetInterop iscsiTarget)
      {
         // Support is checked before the cluster lookup or any remote call, so an unsupported
         // server fails before any work is sent.
         VerifyIscsiTargetSupported();
         var clusterRef = ValidateClusterAndGetView(iscsiTarget.Cluster).MoRef;
         ManagedObjectReference taskRef = null;
         try
         {
            // The server finds the target by cluster reference plus target name; the removal
            // itself runs in the returned server task.
            taskRef = _iscsiTargetSystem.VsanVitRemoveIscsiTarget(clusterRef, iscsiTarget.Name);
         }
         catch (FaultException ex)
         {

            // A rejected request is rethrown as a VimException with the cluster, the message key
            // and the connection id, so no task is returned in that case.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, iscsiTarget.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiTarget", _client.VIClient.ConnectionId);
         }

         // Convert the task ManagedMobRef inside Task to the VimAutomation.Sdk.Types.V1.Task
         return Utilities.GetServerTask(_client.VIClient, taskRef,
                                        new CmdletTaskInfoProvider((task) =>
                                           {
                                              // The LUN id is null because a whole target is
                                              // deleted, not a single LUN.
                                              var taskInfo = new IscsiTargetTaskInfo(
                                                  iscsiTarget.Cluster as ClusterInterop,
                                                  IscsiTargetOperationType.DeleteIscsiTarget,
                                                  iscsiTarget.Name,
                                                  null);
                                              return taskInfo;
                                           }));

      }

      /// <summary>
      /// Creates a new Vsan iSCSI LUN.
      /// </summary>
      public TaskInterop NewVsanIscsiLun(VsanIscsiTargetInterop iscsiTarget, int ? lunId, string alias, decimal sizeGB, SpbmStoragePolicyInterop storagePolicy)
      {
         VerifyIscsiTargetSupported();
         var clusterRef = ValidateClusterAndGetView(iscsiTarget.Cluster).MoRef;

         // if input storage policy is null, use default Vsan policy for this cluster.
         if (storagePolicy == null)
         {
            // Resolving the default policy here means every request sent to the server names an
            // explicit policy.
            storagePolicy = GetDefaultVsanStoragePolicy(iscsiTarget.Cluster);
         }

         // Only the policy's profile id is sent, wrapped in a VM-defined profile spec.
         VirtualMachineProfileSpec defaultStorageProfileSpec = new VirtualMachineDefinedProfileSpec()
         {
            ProfileId = storagePolicy.Id
         };

         VsanIscsiLUNSpec vitLunSpec;
         ManagedObjectReference taskRef;

         // if user specified Lun Id validate it, otherwise choose next
         // available lun-id for this target.
         if (lunId.HasValue)
         {
            // A caller-supplied id is only range-checked here; a clash with an existing LUN on the
            // target is left for the server to report.
            ValidateLunId(lunId.Value);
         }
         else
         {
            var nextLunId = GetNextAvailableLunId(clusterRef, iscsiTarget);

            // GetNextAvailableLunId returns 256 when ids 0 through 255 are all taken, so a full
            // target becomes a QuotaExceeded error instead of an out-of-range id.
            if (nextLunId < 256)
            {
               lunId = nextLunId;
            }
            else
            {
               var msg = string.Format(Resources.Strings.StorageImpl_VsanServiceImpl_IscsiNoLunIdAvailable, iscsiTarget.Name, iscsiTarget.Cluster.Name);

               throw new VimException("StorageImpl_VsanServiceImpl_IscsiNoLunIdAvailable",
                  ErrorCategory.QuotaExceeded,
                  msg,
                  VimExceptionSeverity.Severe, null, null, null, _client.VIClient.ConnectionId);
            }
         }

         vitLunSpec = new VsanIscsiLUNSpec();
         vitLunSpec.Alias = alias;
         vitLunSpec.LunId = lunId;
         vitLunSpec.StoragePolicy = defaultStorageProfileSpec;
         // GB is converted to bytes with binary units in decimal arithmetic and then truncated,
         // e.g. 1.5 GB becomes 1.5 × 1073741824 = 1610612736 bytes.
         vitLunSpec.LunSize = (long)(sizeGB * 1024 * (decimal)1024 * (decimal)1024);

         try
         {
            // The new LUN is added to the named target in this cluster, and the server returns a
            // task reference rather than the LUN.
            taskRef = _iscsiTargetSystem.VsanVitAddIscsiLUN(clusterRef, iscsiTarget.Name, vitLunSpec);
         }
         catch (FaultException ex)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, iscsiTarget,
               "Storage_Impl_VsanServiceImpl_ErrorCreatingIscsiLun", _client.VIClient.ConnectionId);
         }

         // Convert the task ManagedMobRef inside VsanTasks to the VimAutomation.Sdk.Types.V1.Task
         // Pass the LunId so that the the nested task calls into GetSpecificVsanIscsiLun to fill up the LunId.
         // without this LunId is null on the VsanIscsiLunImpl object.
         return Utilities.GetServerTask(_client.VIClient, taskRef,
                                        new CmdletTaskInfoProvider((task) =>
                                        {
                                           // The lambda captures the lunId variable, so the task
                                           // info gets the final id, whether the caller supplied
                                           // it or it was picked above.
                                           var taskInfo = new IscsiTargetTaskInfo(
                                               iscsiTarget.Cluster as ClusterInterop,
                                               IscsiTargetOperationType.CreateIscsiLun,
                                               iscsiTarget.Name,
                                               lunId);
                                           return taskInfo;
                                        }));

      }

      /// <summary>
      /// Valid LUN ids run from 0 to 255 inclusive; for example, -1 or 256 throws an
      /// InvalidArgument VimException.
      /// </summary>
      private void ValidateLunId(int lunId)
      {
         if (lunId < 0 || lunId > 255)
         {
            throw new VimException("StorageImpl_VsanServiceImpl_IscsiLunIdInvalid",
               ErrorCategory.InvalidArgument,
               Resources.Strings.StorageImpl_VsanServiceImpl_IscsiLunIdInvalid,
               VimExceptionSeverity.Severe, null, null, null, _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Returns the lowest id from 0 to 255 that no LUN on this target uses, or 256 when every id
      /// is taken.
      /// </summary>
      private int GetNextAvailableLunId(ManagedObjectReference clusterMoRef, VsanIscsiTarget iscsiTarget)
      {
         VsanIscsiLUN[] luns;
         try
         {
            // Only this target's name is queried, so LUN ids used on other targets of the cluster
            // do not count.
            luns = _iscsiTargetSystem.VsanVitGetIscsiLUNs(clusterMoRef, new[] { iscsiTarget.Name });
         }
         catch (FaultException ex)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, iscsiTarget,
               "Storage_Impl_VsanServiceImpl_ErrorQueryingIscsiLun", _client.VIClient.ConnectionId);
         }

         var existingLunIds = luns;

         // A null reply from the server counts as no LUNs, so id 0 is returned.
         int availableLunId = 0;
         if (existingLunIds != null)
         {
            // Starting at 256 gives the "none free" result if the loop finds no gap; with existing
            // ids 0, 1 and 3 it stops at i = 2 and returns 2, and an empty array returns 0.
            availableLunId = 256;
            for (var i = 0; i < 256; i++)
            {
               if (!existingLunIds.Any((lun) => lun.LunId == i))
               {
                  availableLunId = i;
                  break;
               }
            }
         }
         return availableLunId;
      }

      /// <summary>
      /// Gathers the network adapters that VirtualNetworkService reports for each host, in host
      /// order. A null array throws, and an empty array gives an empty list. Each host is cast with
      /// "as", so an element that is not a VMHostInterop is passed on as null.
      /// </summary>
      private IEnumerable<HostNicInterop> GetVMHostNics(VMHost[] vmhosts)
      {
         if (vmhosts == null)
         {
            throw new ArgumentNullException("vmhosts");
         }

         var nics = new List<HostNicInterop>();
         foreach (var vmhost in vmhosts)
         {
            var physicalNics = _client.VIClient.VirtualNetworkService.GetVMHostNetworkAdapter(vmhost as VMHostInterop, true, false, true, null, null);
            nics.AddRange(physicalNics);
         }

         return nics;
      }

      /// <summary>
      /// Without targets, LUNs come from every vSAN-enabled cluster, narrowed by clusters when
      /// those are given; with targets, only those targets' LUNs are fetched. The names and lunIds
      /// filters are applied afterwards, and a null value for either skips that filter.
      /// </summary>
      public IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLun(VsanIscsiTargetInterop[] iscsiTargets, ClusterInterop[] clusters, string[] names, int[] lunIds)
      {
         VerifyIscsiTargetSupported();

         IEnumerable<VsanIscsiLunInterop> result = null;
         IEnumerable<ClusterComputeResource> clusterViews = null;
         if (CommonUtil.IsEmpty(iscsiTargets))
         {
            clusterViews = GetAllVsanEnableClusterViews(clusters);
            // Each cluster view becomes a lazily initialised cluster object, so cluster details
            // are not loaded just to list LUNs.
            result = GetVsanIscsiLunByCluster(clusterViews.Select((c) => GetLazyInitClusterFromView(c)));
         }
         else
         {
            var lunCollection = new List<VsanIscsiLunInterop>();
            // Key: Cluster, Value: List of VsanIscsiTargets
            var clusterIscsiTargetsDictionary = new Dictionary<Cluster, List<VsanIscsiTarget>>();
            
            foreach (var iscsiTarget in iscsiTargets)
            {
               List<VsanIscsiTarget> targetList = null;
               if (!clusterIscsiTargetsDictionary.TryGetValue(iscsiTarget.Cluster, out targetList))
               {
                  targetList = new List<VsanIscsiTarget>();
                  clusterIscsiTargetsDictionary.Add(iscsiTarget.Cluster, targetList);
               }
               targetList.Add(iscsiTarget);
            }

            // When clusters are given, a group whose cluster id matches none of them is dropped,
            // so targets outside the requested clusters return nothing.
            if (CommonUtil.HasValue(clusters))
            {
               // Do the filtering here
               foreach (KeyValuePair<Cluster, List<VsanIscsiTarget>> entry in clusterIscsiTargetsDictionary)
               {
                  if (clusters.All((c) => c.Id != entry.Key.Id))
                  {
                     clusterIscsiTargetsDictionary.Remove(entry.Key);
                  }
               }
            }

            foreach (var targetKeyValuePair in clusterIscsiTargetsDictionary)
            {
               var clusterMoRef = ValidateClusterAndGetView(targetKeyValuePair.Key).MoRef;
               var vsanTargets = targetKeyValuePair.Value;
               var vsanTargetNames = vsanTargets.ConvertAll(t => t.Name).ToArray();

               VsanIscsiLUN[] iscsiLuns = null;
               try
               {
                  iscsiLuns = _iscsiTargetSystem.VsanVitGetIscsiLUNs(clusterMoRef, vsanTargetNames);
               }
               catch (FaultException ex)
               {
                  var ee = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, targetKeyValuePair.Key,
                     "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiLun", _client.VIClient.ConnectionId);
                  // A fault is reported through the error service instead of being thrown here; if
                  // ProcessError returns, iscsiLuns stays null and that cluster adds no LUNs.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ee);               }

               if (iscsiLuns != null)
               {
                  foreach (var lun in iscsiLuns)
                  {
                     // The policy object is built only from the profile UUID and the connection
                     // id.
                     var lunStoragePolicy = new SpbmStoragePolicyImpl(lun.ObjectInformation.SpbmProfileUuid,
                                                  _client.VIClient.ConnectionId);
                     // Enum.Parse is case-sensitive here, so the server's compliance status text
                     // must match a SpbmComplianceStatusType member name exactly.
                     var lunStoragePolicyCompliance = (SpbmComplianceStatusType)Enum.Parse(
                        typeof(SpbmComplianceStatusType),
                        lun.ObjectInformation.SpbmComplianceResult.ComplianceStatus);
                     // A LUN is tied to its target by matching its TargetAlias to the target name;
                     // with no match the LUN gets a null target.
                     var lunTarget = vsanTargets.FirstOrDefault(
                        (t) => t.Name == lun.TargetAlias);
                     // The comparison ignores case; any other status, including null, counts as
                     // offline.
                     var lunIsOnline = string.Compare(lun.Status, "Online", true) == 0;

                     // A missing LUN id is shown as 0, and the configured and actual sizes are
                     // converted from bytes to GB.
                     var lunImpl = new VsanIscsiLunImpl(
                        _client,
                        lunTarget,
                        lun.Alias,
                        lun.LunId.GetValueOrDefault(0),
                        lunIsOnline,
                        VsanProxyObjectHelper.GetGBFromBytes(lun.LunSize),
                        VsanProxyObjectHelper.GetGBFromBytes(lun.ActualSize),
                        lun.ObjectInformation.VsanHealth,
                        lunStoragePolicy,
                        lunStoragePolicyCompliance,
                        lun.Uuid);

                     lunCollection.Add(lunImpl);
                  }
               }
            }

            result = lunCollection;
         }

         if (names != null)
         {
            // Name filtering runs on the built LUN objects, after all server queries are done.
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Name", new List<string>(names), true);
         }

         if (lunIds != null)
         {
            // This query is deferred and runs only when the caller enumerates the result; an empty
            // lunIds array yields no LUNs.
            result = from lun in result
                     where lunIds.Any(id => id == lun.LunId)
                     select lun;
         }

         return result;
      }

      /// <summary>
      /// Fetches all LUNs of each cluster with one query per cluster and resolves each LUN's target
      /// from that cluster's target list.
      /// </summary>
      private IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLunByCluster(IEnumerable<ClusterInterop> clusters)
      {
         if (clusters == null)
         {
            throw new ArgumentNullException("clusters");
         }
         VerifyIscsiTargetSupported();

         var lunCollection = new List<VsanIscsiLunInterop>();

         foreach (var cluster in clusters)
         {
            var clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;
            VsanIscsiLUN[] iscsiLuns = null;
            try
            {
               // Passing null instead of target names asks the server for every LUN in the
               // cluster.
               iscsiLuns = _iscsiTargetSystem.VsanVitGetIscsiLUNs(clusterMoRef, null);
            }
            catch (FaultException ex)
            {
               // Filter illegal VimException for Vc system.
               if (VsanProxyObjectHelper.GetFaultTypeFromFaultException(ex) == "VsanFaultFault")
               {
                  // A fault of this type skips the cluster with no error reported, and the loop
                  // moves on to the next cluster.
                  continue;
               }
               var ee = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster,
                  "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiLun", _client.VIClient.ConnectionId);
               // Other faults are passed to the error service; if that returns, iscsiLuns is still
               // null and the cluster is skipped below.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ee);            }

            if (iscsiLuns != null)
            {
               // Targets are fetched only for clusters that returned LUNs, once per cluster, so
               // that each LUN's target can be found by its alias.
               var targets = GetVsanIscsiTarget(new[] { cluster }, null, null);
               foreach (var lun in iscsiLuns)
               {
                  var lunStoragePolicy = new SpbmStoragePolicyImpl(lun.ObjectInformation.SpbmProfileUuid,
                                                     _client.VIClient.ConnectionId);
                  var lunStoragePolicyCompliance = (SpbmComplianceStatusType)Enum.Parse(
                     typeof(SpbmComplianceStatusType),
                     lun.ObjectInformation.SpbmComplianceResult.ComplianceStatus);
                  var lunTarget = targets.FirstOrDefault(
                     (t) => t.Name == lun.TargetAlias);
                  var lunIsOnline = string.Compare(lun.Status, "Online", true) == 0;

                  var lunImpl = new VsanIscsiLunImpl(
                     _client,
                     lunTarget,
                     lun.Alias,
                     lun.LunId.GetValueOrDefault(0),
                     lunIsOnline,
                     VsanProxyObjectHelper.GetGBFromBytes(lun.LunSize),
                     VsanProxyObjectHelper.GetGBFromBytes(lun.ActualSize),
                     lun.ObjectInformation.VsanHealth,
                     lunStoragePolicy,
                     lunStoragePolicyCompliance,
                     lun.Uuid);

                  lunCollection.Add(lunImpl);
               }
            }
         }

         return lunCollection;
      }

      public IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLunById(string[] id)
      {
         VerifyIscsiTargetSupported();

         if (id == null)
         {
            throw new ArgumentNullException("id");
         }

         // Filter out the IDs that don't have VimService do the wildcard searching
         // Don't retrieve all iSCSI LUNs when using wildcard patterns because GetVsanIscsiLun takes clusters as input.
         var filteredIds = id.Where((p) => !WildcardPattern.ContainsWildcardCharacters(p));

         // When every id contains a wildcard, an empty sequence is returned without querying any
         // server.
         if (!filteredIds.Any())
         {
            return new List<VsanIscsiLunInterop>().AsEnumerable();
         }

         // Every LUN from all vSAN-enabled clusters is fetched, then only those whose Id matches
         // one of the ids without wildcards are kept.
         return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(GetVsanIscsiLun(null, null, null, null), "Id", new List<string>(filteredIds), true);
      }
      #endregion
   }
}
