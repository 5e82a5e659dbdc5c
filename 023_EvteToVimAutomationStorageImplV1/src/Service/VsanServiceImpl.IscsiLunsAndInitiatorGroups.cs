using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10Ps;

using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VCCommon = EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using VsanViews = EvteTo.Vsan.Views;
using VsanIscsiLUNSpec = EvteTo.Vsan.Views.VsanIscsiLUNSpec;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;
using VirtualMachineProfileSpec = EvteTo.Vim.VirtualMachineProfileSpec;
using VirtualMachineDefinedProfileSpec = EvteTo.Vim.VirtualMachineDefinedProfileSpec;
using ClusterComputeResource = EvteTo.Vim.ClusterComputeResource;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Service implementation of the vSphere Shared Storage
   /// </summary>
   internal partial class VsanServiceImpl : VsanService
   {
      #region IP iSCSI LUN

      /// <summary>
       /// Set a vSAN IPv4 iSCSI LUN on a cluster.
       /// </summary>
       /// <param name="iscsiLuns">vSAN IP iSCSI LUN to be newly set.</param>
       /// <param name="alias">The new alias of the iSCSI LUN.</param>
       /// <param name="lunSizeGB">The new size of the iSCSI LUN in GB.</param>
       /// <param name="lunId">The new ID of the iSCSI LUN.</param>
       /// <param name="isOnline">true if this LUN is expected to become online after the operation; 
       /// false if this LUN is expected to become offline after the operation.</param>
       /// <param name="storagePolicy">The storage policy should be applied to the iSCSI LUN.</param>
      /// <returns>List of TaskInterop for this async operation.</returns>
      public List<TaskInterop> SetVsanIscsiLun(
         VsanIscsiLunInterop[] iscsiLuns,
         string alias,
         decimal? lunSizeGB,
         int? lunId,
         bool? isOnline,
         SpbmStoragePolicyInterop storagePolicy)
      {
         // The size is worked out in binary units, so one GB counts as 1024 MB.
         const int fromGBToMB = 1024;
         var byteOrMBPerGBUnit = fromGBToMB;

         VerifyIscsiTargetSupported();

         var tasks = new List<TaskInterop>();

         VirtualMachineProfileSpec vmProfileSpec = null;
         if (storagePolicy != null)
         {
            vmProfileSpec = new VirtualMachineDefinedProfileSpec
            {
               ProfileId = storagePolicy.Id
            };
         }

         var newSpec = new VsanIscsiLUNSpec
         {
            Alias = alias,
            NewLunId = null,
            StoragePolicy = vmProfileSpec,
            Status = null
         };

         // When isOnline is null, Status stays null and the server leaves the LUN's state as it
         // is.
         if (isOnline.HasValue)
         {
            if (isOnline == true)
            {
               newSpec.Status = "Online";
            }
            else
            {
               newSpec.Status = "Offline";
            }
         }

         if (lunId.HasValue)
         {
            // The ID is checked before any server call, so an ID that is not valid stops the whole
            // batch before any LUN is changed.
            ValidateLunId(lunId.Value);
         }
         newSpec.NewLunId = lunId;


         // Convert GB to bytes.
         if (lunSizeGB.HasValue)
         {
            // lunSizeGB is in GB and the unit is 1024, so multiplying by it three times gives
            // bytes, e.g. 2.5 GB becomes 2.5 * 1024^3 = 2684354560 bytes. The cast to long
            // truncates any fraction of a byte.
            newSpec.LunSize = (long)(lunSizeGB * byteOrMBPerGBUnit * byteOrMBPerGBUnit * byteOrMBPerGBUnit);
         }

         foreach (var iscsiLun in iscsiLuns)
         {
            // The cluster is checked and fetched again for each LUN, since the LUNs in one call
            // can belong to different clusters.
            var clusterView = ValidateClusterAndGetView(iscsiLun.Target.Cluster);
            var clusterMor = clusterView.MoRef;
            
            // The same spec object is reused for every LUN. Only LunId is rewritten on each pass,
            // so alias, size, status, policy and NewLunId are the same for all the LUNs in the
            // batch.
            newSpec.LunId = iscsiLun.LunId;
            ManagedObjectReference taskMor = null;
            try
            {
               taskMor = _iscsiTargetSystem.VsanVitEditIscsiLUN(clusterMor, iscsiLun.Target.Name, newSpec);
            }
            catch (FaultException e)
            {
               // A failure on one LUN is reported as a non-terminating error and the loop moves
               // on. That LUN then adds no task, so the returned list can be shorter than
               // iscsiLuns.
               ViError err = VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, iscsiLun,
                  "Storage_Impl_VsanServiceImpl_ErrorEditingIscsiLun", _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(err);
            }

            // taskMor stays null when the edit call threw, and a task is only built from a real
            // server reference.
            if(taskMor != null)
               tasks.Add(Utilities.GetServerTask(_client.VIClient, taskMor, (task) =>
               {
                  return new IscsiTargetTaskInfo(
                     iscsiLun.Target.Cluster as ClusterInterop,
                     IscsiTargetOperationType.UpdateIscsiLun,
                     iscsiLun.Target.Name,
                     lunId ?? iscsiLun.LunId);
               }));
         }

         return tasks;
      }

      /// <summary>
       /// Remove a vSAN IPv4 iSCSI LUN.
       /// </summary>
       /// <param name="iscsiLun">vSAN IP iSCSI LUN to be removed.</param>
       /// <returns>TaskInterop for this async operation.</returns>
      public TaskInterop RemoveVsanIscsiLun(
         VsanIscsiLunInterop iscsiLun)
      {
         VerifyIscsiTargetSupported();

         var clusterMor = ValidateClusterAndGetView(iscsiLun.Target.Cluster).MoRef;
         ManagedObjectReference taskMor = null;
         try
         {
            taskMor = _iscsiTargetSystem.VsanVitRemoveIscsiLUN(clusterMor, iscsiLun.Target.Name, iscsiLun.LunId);
         }
         catch(FaultException e)
         {
            // Removal handles a single LUN, so a fault ends the call with a terminating error and
            // no task is returned.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, iscsiLun.Target,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiLun", _client.VIClient.ConnectionId);
         }

         return Utilities.GetServerTask(_client.VIClient, taskMor, (task) =>
         {
            return new IscsiTargetTaskInfo(iscsiLun.Target.Cluster as ClusterInterop,
               IscsiTargetOperationType.DeleteIscsiLun, iscsiLun.Target.Name, iscsiLun.LunId);
         });
      }
      #endregion

      #region Core

      /// <summary>
      /// Convert the VITS iSCSI task to cmdlet task info.
      /// </summary>
      /// <param name="task">Task to be converted.</param>
      /// <param name="info">Task info to use.</param>
      /// <param name="result">Result of the query for the task</param>
      /// <returns>True if the result can be converted successfully, else false.</returns>
      bool VsanIscsiTargetResultConverter(VCCommon.TaskInterop task, TaskInfo info, out object result)
      {
         object _result = null;

         if (task.CmdletTaskInfo != null &&
             task.CmdletTaskInfo is IscsiTargetTaskInfo)
         {
            // Wait for all iSCSI direct child tasks to be completed, to avoid race condition.
            WaitForChildTasks(info.Key);
            IscsiTargetTaskInfo vitTask = task.CmdletTaskInfo as IscsiTargetTaskInfo;
            // Without a cluster there is nothing to query the result from, so the conversion is
            // reported as failed.
            if (vitTask.Cluster == null)
            {
               result = null;
               return false;
            }
            switch (vitTask.OperationType)
            {
               // A deleted target or LUN has no object left to return, so the result stays null
               // while the conversion still counts as a success.
               case IscsiTargetOperationType.DeleteIscsiTarget:
               case IscsiTargetOperationType.DeleteIscsiLun:
                  break;
               case IscsiTargetOperationType.CreateIscsiTarget:
               case IscsiTargetOperationType.UpdateIscsiTarget:
                  _result = this.GetVsanIscsiTarget(new ClusterInterop[] { vitTask.Cluster },
                     new string[] { vitTask.IscsiTargetName }, null).FirstOrDefault();
                  break;
               case IscsiTargetOperationType.CreateIscsiLun:
               case IscsiTargetOperationType.UpdateIscsiLun:
                  // When there is no LUN ID the lookup is skipped, and the task succeeds with a
                  // null result.
                  if (vitTask.IscsiLunId.HasValue)
                  {
                     _result = this.GetVsanIscsiLunByCluster(new ClusterInterop[] { vitTask.Cluster })
                        .FirstOrDefault(lun => lun.LunId == vitTask.IscsiLunId && lun.Target.Name == vitTask.IscsiTargetName);
                  }
                  break;
               default:
                  result = null;
                  return false;
            }
         }
         // A task that is not an iSCSI target task also reaches this line and returns true with a
         // null result.
         result = _result;
         return true;
      }
      #endregion
      #region IP iSCSI Initiator Group.
      /// <summary>
      /// Get a specified vSAN IPv4 iSCSI initiator group.
      /// </summary>
      /// <param name="clusters">Clusters to retrieve vSAN iSCSI initiator group from, if this is null then iSCSI
      /// initiator groups from all vSAN enable clusters will be returned.</param>
      /// <param name="names">Specified names of iSCSI initiator groups to retrieve.</param>
      /// <returns>Target vSAN IPv4 iSCSI initiator group.</returns>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroup(
         ClusterInterop[] clusters, string[] names)
      {
         VerifyIscsiTargetSupported();

         IEnumerable<ClusterComputeResource> clusterViews = GetAllVsanEnableClusterViews(clusters);
         var initiatorGroups = new List<VsanIscsiInitiatorGroupInterop>();
         foreach (var clusterView in clusterViews)
         {
            ClusterInterop cluster = GetLazyInitClusterFromView(clusterView);
            VsanViews.VsanIscsiInitiatorGroup[] groups = null;
            try
            {
               groups = _iscsiTargetSystem.VsanVitGetIscsiInitiatorGroups(clusterView.MoRef);
            }
            catch (FaultException e)
            {
               // Any other fault is reported without ending the loop. In both cases the cluster is
               // skipped, so one failing cluster does not hide the groups from the others.
               if (VsanProxyObjectHelper.GetFaultTypeFromFaultException(e) != "VsanFaultFault")
               {
                  // VsanFaultFault Vim fault type stands for vSAN iSCSI Target feature may not supported
                  // on the target host, such clusters are skipped silently.
                  ViError err = VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, cluster,
                  "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup", _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(err);
               }
               continue;
            }
            if (groups != null)
            {
               foreach (var group in groups)
               {
                  var groupImpl = new VsanIscsiInitiatorGroupImpl(_client, cluster, group.Name, group.Initiators);
                  initiatorGroups.Add(groupImpl);
               }
            }
         }
         IEnumerable<VsanIscsiInitiatorGroupInterop> filteredInitiatorGroups = initiatorGroups;
         if (names != null)
         {
            // Get filtered iSCSI initiator group if a name filter provided.
            filteredInitiatorGroups = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(filteredInitiatorGroups, "Name", new List<string>(names), true);
         }
         return filteredInitiatorGroups;
      }

      /// <summary>
       /// Get vSAN IPv4 iSCSI initiator group target association.
       /// </summary>
       /// <param name="iscsiTargets">vSAN IP iSCSI targets to retrieve initiator group against.</param>
       /// <param name="initiatorGroups">vSAN IPv4 iSCSI initiator groups to retrieve against.</param>
       /// <returns>vSAN IPv4 iSCSI initiator group to target association.</returns>
      public IEnumerable<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociation(
         VsanIscsiTargetInterop[] iscsiTargets,
         VsanIscsiInitiatorGroupInterop[] initiatorGroups)
      {
         // No targets or groups given means all of them.
         iscsiTargets = iscsiTargets ?? GetVsanIscsiTarget(null, null, null).ToArray();
         initiatorGroups = initiatorGroups ?? GetVsanIscsiInitiatorGroup(null, null).ToArray();
         var iscsiTargetInteropList = iscsiTargets.ToList();
         var initiatorGroupList = initiatorGroups.ToList();
         var associationList = GetVsanIscsiInitiatorGroupTargetAssociationByTarget(iscsiTargets);
         foreach (var iscsiInitiatorGroupTargetsAssociation in associationList)
         {
            // The associations are fetched for all of the given targets, and then only the pairs
            // whose target and group are both among the inputs are kept. The method yields lazily,
            // so nothing runs until the result is enumerated.
            bool isHitTarget = iscsiTargetInteropList.Contains(iscsiInitiatorGroupTargetsAssociation.Target);
            bool isHitInitiatorGroup = initiatorGroupList.Contains(iscsiInitiatorGroupTargetsAssociation.InitiatorGroup);
            if (isHitTarget && isHitInitiatorGroup)
            {
               yield return iscsiInitiatorGroupTargetsAssociation;
            }
         }
      }

      /// <summary>
      /// Get vSAN IPv4 iSCSI initiator group target association.
      /// </summary>
      /// <param name="iscsiTargets">vSAN IP iSCSI targets to retrieve initiator group against.</param>
      /// <returns>List of vSAN IPv4 iSCSI initiator group to target association.</returns>
      public List<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociationByTarget(
         VsanIscsiTargetInterop[] iscsiTargets)
      {
         VerifyIscsiTargetSupported();

         var associationList = new List<VsanIscsiInitiatorGroupTargetAssociationInterop>();
         // The targets are grouped by cluster so that each cluster's target list and initiator
         // groups are fetched only once, however many targets share that cluster.
         var targetsByCluster = new Dictionary<Cluster, List<VsanIscsiTarget>>();
         foreach (var iscsiTarget in iscsiTargets)
         {
            List<VsanIscsiTarget> targetList = null;
            if (!targetsByCluster.TryGetValue(iscsiTarget.Cluster, out targetList))
            {
               targetList = new List<VsanIscsiTarget>();
               targetsByCluster.Add(iscsiTarget.Cluster, targetList);
            }
            targetList.Add(iscsiTarget);
         }
         foreach (var clusterTargetsPair in targetsByCluster)
         {
            var cluster = clusterTargetsPair.Key;
            var clusterView = ValidateClusterAndGetView(cluster);
            var clusterMor = clusterView.MoRef;
            var targets = clusterTargetsPair.Value;
            // Get client side iSCSI initiator groups.
            var groups = GetVsanIscsiInitiatorGroup(new ClusterInterop[] { cluster as ClusterInterop }, null);
            try
            {
               var iscsiTargetVits = _iscsiTargetSystem.VsanVitGetIscsiTargets(clusterMor);
               foreach(var target in targets)
               {
                  // The server's targets are matched to the client targets by alias against name.
                  var targetVit = iscsiTargetVits.FirstOrDefault(tp => tp.Alias == target.Name);
                  if (targetVit != null)
                  {
                     if (targetVit.InitiatorGroups != null)
                     {
                        foreach (var groupName in targetVit.InitiatorGroups)
                        {
                           var instance = new VsanIscsiInitiatorGroupTargetAssociationImpl(_client, target,
                              groups.First(g => g.Name == groupName));
                           associationList.Add(instance);
                        }
                     }
                  }
                  else
                  {
                     // If target is not found there is a MDM inconsistency issue.
                     var message = $"iSCSI target '{target.Name}' doesn't exist in cluster '{target.Cluster.Name}'";
                     var vimException = new VimException(
                        "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup",
                        ErrorCategory.NotFound,
                        message,
                        VimExceptionSeverity.Major,
                        null, null, null,
                        _client.VIClient.ConnectionId);

                     // A missing target is reported as a non-terminating NotFound error, and the
                     // other targets in the cluster are still processed.
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                  }
               }
            }
            catch (FaultException e)
            {
               // A fault from the server stops only this cluster's targets. The other clusters
               // carry on.
               ViError err = VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, clusterTargetsPair.Key,
                   "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup", _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(err);
            }
         }
         return associationList;
      }

      /// <summary>
      /// Associate a vSAN IPv4 iSCSI initiator group with a vSAN IP iSCSI target.
      /// </summary>
      /// <param name="iscsiTarget">vSAN IP iSCSI target to be configured.</param>
      /// <param name="initiatorGroup">vSAN IPv4 iSCSI initiator group to be associated.</param>
      /// <returns>vSAN IPv4 iSCSI initiator group to target association result.</returns>
      public VsanIscsiInitiatorGroupTargetAssociationInterop NewVsanIscsiInitiatorGroupTargetAssociation(
         VsanIscsiTargetInterop iscsiTarget,
         VsanIscsiInitiatorGroupInterop initiatorGroup)
      {
         VerifyIscsiTargetSupported();

         var clusterView = ValidateClusterAndGetView(iscsiTarget.Cluster);
         var clusterMor = clusterView.MoRef;
         try
         {
            _iscsiTargetSystem.VsanVitAddIscsiTargetToGroup(clusterMor, initiatorGroup.Name, iscsiTarget.Name);
         }
         catch (FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, iscsiTarget,
               "Storage_Impl_VsanServiceImpl_ErrorAssociatingIscsiInitiatorGroupWithTarget", _client.VIClient.ConnectionId);
         }

         // The new association is read back from the server. If the link is not there yet, the
         // result can be null.
         return GetVsanIscsiInitiatorGroupTargetAssociation(new[] { iscsiTarget }, new[] { initiatorGroup }).FirstOrDefault();
      }

      /// <summary>
      /// Create a new VSAN health check threshold configuration.
      /// </summary>
      /// <param name="enabled">Set the threshold whether it should be a fixed threshold.</param>
      /// <param name="redValue">The threshold value at which the vsphere UI should change the color to red.</param>
      /// <param name="yellowValue">The threshold value at which the vsphere UI should change the color to yellow.
      /// </param>
      /// <param name="target">VSAN Health Check with threshold.</param>
      /// <returns>New VSAN Health Check Threshold Object.</returns>
      public VsanHealthCheckThresholdInterop NewVsanHealthCheckThreshold(
         bool? enabled,
         long redValue,
         long yellowValue,
         VsanHealthCheckThresholdTarget target)
      {
         return new VsanHealthCheckThresholdImpl(enabled, redValue, yellowValue, target);
      }

      /// <summary>
      /// Create a new Remote Vsan Server Cluster Configuration.
      /// </summary>
      /// <param name="netWorkTopology">The Network topology.</param>
      /// <param name="cluster">The server side cluster.</param>
      /// <param name="clientSideName">ClientSideName.</param>
      /// <param name="serverSideName">ServerSideName.</param>
      /// <returns>New RemoteVsanServerClusterConfig Object.</returns>
      public RemoteVsanServerClusterConfigInterop NewRemoteVsanServerClusterConfig(
         VsanRemoteNetWorkTopologyType netWorkTopology, 
         Cluster cluster, 
         string clientSideName, 
         string serverSideName)
      {
         return new RemoteVsanServerClusterConfigImpl(cluster, netWorkTopology, clientSideName, serverSideName);
      }

      /// <summary>
      /// Disassociate iSCSI initiator group from a target.
      /// </summary>
      /// <param name="iscsiInitiatorGroupTargetsAssociation">Initiator group and target association.</param>
      public void RemoveVsanIscsiInitiatorGroupTargetAssociation(
         VsanIscsiInitiatorGroupTargetAssociation iscsiInitiatorGroupTargetsAssociation)
      {
         VerifyIscsiTargetSupported();

         var clusterView = ValidateClusterAndGetView(iscsiInitiatorGroupTargetsAssociation.Target.Cluster);
         var clusterMor = clusterView.MoRef;
         try
         {
            // Unlinking is done by group name and target name within the target's cluster.
            _iscsiTargetSystem.VsanVitRemoveIscsiTargetFromGroup(
               clusterMor, iscsiInitiatorGroupTargetsAssociation.InitiatorGroup.Name,
               iscsiInitiatorGroupTargetsAssociation.Target.Name);
         }
         catch (FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, iscsiInitiatorGroupTargetsAssociation.Target,
               "Storage_Impl_VsanServiceImpl_ErrorDisassociatingIscsiInitiatorGroupFromTarget", _client.VIClient.ConnectionId);
         }
      }
      #endregion
      #region IP iSCSI Initiator Group & LUN.
      /// <summary>
      /// Get a specified vSAN IPv4 iSCSI initiator group by id.
      /// </summary>
      /// <param name="id">Specified ids of iSCSI initiator groups to retrieve.</param>
      /// <returns>Target vSAN IPv4 iSCSI initiator group.</returns>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroupById(string[] id)
      {
         VerifyIscsiTargetSupported();
         if(id == null)
         {
            throw new ArgumentNullException("id");
         }

         // Only exact IDs are used. Entries with wildcard characters are dropped, and if nothing
         // is left, an empty result is returned without asking any cluster.
         var fullIds = id.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));
         if (!fullIds.Any())
         {
            // No full string matches provided, return empty quickly.
            return new List<VsanIscsiInitiatorGroupInterop>().AsEnumerable();
         }

         // A null cluster list means every vSAN-enabled cluster is searched for the IDs.
         return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(this.GetVsanIscsiInitiatorGroup(null, null),
            "Id", new List<string>(fullIds), true);
      }

      #endregion
   }
}
