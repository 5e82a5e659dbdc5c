/*
 * Lists, creates, links and unlinks iSCSI initiator groups on vSAN clusters, and turns finished
 * iSCSI target tasks into result objects. Each public method first calls
 * VerifyIscsiTargetSupported. Each server call resolves a cluster to a managed object reference
 * with ValidateClusterAndGetMoRef and sends a request through _vsanHealthServiceProxy, with
 * _iscsiTargetSystem as the request's _this. The read methods pass per-cluster faults to the error
 * service and carry on with the next cluster, while the create, add and remove methods rethrow
 * faults as converted errors. The create and add methods then read back what they made through the
 * getters here, so the value they return comes from the server's reply and not from the input.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.ServiceModel;
   using Interop.V1.Service;
   using ViCore.Impl.V1.Service;
   using ViCore.Interop.V1.Inventory;
   using ViCore.Interop.V1.Task;
   using ViCore.Util10Ps;
   using VimAutomation.Sdk.Interop.V1;
   using VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using VimAutomation.Sdk.Types.V1.Logging;
   using VimAutomation.Sdk.Interop.V1.Task;
   using VimAutomation.Sdk.Util10;
   using VimAutomation.Storage.Impl.V1.HTTP;
   using VimAutomation.Storage.Impl.V1.SpbmMgmt;
   using VimAutomation.Storage.Impl.V1.Task.Vsan;
   using VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
   using VimAutomation.Storage.Impl.V1.Vsan.VirtualNetworkInterfaceCards;
   using VimAutomation.Storage.Impl.V1.Sms;
   using VimAutomation.Storage.Impl.V1.Utils;
   using VimAutomation.Storage.Interop.V1.Vsan;
   using VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using VimAutomation.Storage.Interop.V1.Vsan.VirtualNetworkInterfaceCards;
   using VimAutomation.Storage.Types.V1.Vsan;
   using VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using VsanApi_650;
   using VsanVirtualNetworkInterfaceCards = VimAutomation.Storage.Impl.V1.Vsan.VirtualNetworkInterfaceCards;
   using VsanIscsiInitiatorGroup = VimAutomation.Storage.Types.V1.Vsan.Iscsi.VsanIscsiInitiatorGroup;
   using VsanIscsiTarget = VimAutomation.Storage.Types.V1.Vsan.Iscsi.VsanIscsiTarget;
   using VimAutomation.Sdk.Types.V1.ErrorHandling;
   using VimAutomation.Storage.Types.V1;
   using VimAutomation.Storage.Interop.V1;
   using VimAutomation.Storage.Impl.V1.Task;
   using EvteTo.VimAutomation.Common.Interop.V1.Vmodl;
   using VimAutomation.Sdk.Util10.Formatters;
   using System.Collections;
   using EvteTo.VimAutomation.ViCore.Impl.V1.Inventory;

   internal partial class VsanService65Impl : VsanService
   {
      /// <summary>
      /// Returns false with a null result only when the task info has no cluster or names an
      /// unknown operation. When CmdletTaskInfo is null or is not an IscsiTargetTaskInfo, it
      /// returns true with a null result.
      /// </summary>
      private bool VsanIscsiTargetResultConverter(TaskInterop task, VimAutomation.Sdk.Interop.V1.Task.TaskInfo info, out Object result)
      {
         Object resultObj = null;

         if (task.CmdletTaskInfo != null)
         {
            if (task.CmdletTaskInfo is IscsiTargetTaskInfo)
            {
               // Called with the task key before any lookup, so the reads below happen only after
               // WaitForChildTasks returns.
               WaitForChildTasks(info.Key);

               IscsiTargetTaskInfo vitTask = task.CmdletTaskInfo as IscsiTargetTaskInfo;

               // Without a cluster there is nothing to read back, so conversion fails rather than
               // returning an empty success.
               if (vitTask.Cluster == null)
               {
                  result = null;
                  return false;
               }

               // Create and update operations read the object back from the server. Delete
               // operations leave the result null but still report success.
               switch (vitTask.OperationType)
               {
                  case IscsiTargetOperationType.CreateIscsiTarget:
                  case IscsiTargetOperationType.UpdateIscsiTarget:
                     // The target is looked up by the name recorded in the task; FirstOrDefault
                     // gives null if the server no longer lists it.
                     resultObj = GetVsanIscsiTarget(new ViCore.Interop.V1.Inventory.ClusterInterop[] { vitTask.Cluster as ViCore.Interop.V1.Inventory.ClusterInterop },
                        new string[] { vitTask.IscsiTargetName }, null).FirstOrDefault();
                     break;

                  case IscsiTargetOperationType.DeleteIscsiTarget:
                     break;

                  case IscsiTargetOperationType.CreateIscsiLun:
                  case IscsiTargetOperationType.UpdateIscsiLun:
                     // If no LUN id was recorded, the result stays null and the method still
                     // returns true.
                     if (vitTask.IscsiLunId != null)
                     {
                        // The LUN list is filtered by target name as well as id, so a LUN with the
                        // same id under another target of the cluster is not picked.
                        resultObj = GetVsanIscsiLunByCluster(new ViCore.Interop.V1.Inventory.ClusterInterop[] { vitTask.Cluster as ViCore.Interop.V1.Inventory.ClusterInterop })
                           .FirstOrDefault(lun => lun.LunId == vitTask.IscsiLunId && lun.Target.Name == vitTask.IscsiTargetName);
                     }
                     break;

                  case IscsiTargetOperationType.DeleteIscsiLun:
                     break;

                  // Operation types not named above give a null result and false.
                  default:
                     result = null;
                     return false;
               }
            }
         }

         result = resultObj;
         return true;
      }

      /// <summary>
      /// A null or empty cluster array means every cluster the inventory service returns. Each
      /// cluster costs one server request. Groups from all clusters are collected eagerly, and only
      /// then filtered by name.
      /// </summary>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroup(ViCore.Types.V1.Inventory.Cluster[] clusters, string[] names)
      {
         VerifyIscsiTargetSupported();
         if (clusters == null || clusters.Length == 0)
         {
            // The passed array is replaced, so everything below works on the full inventory list.
            clusters = _client.VIClient.InventoryService.GetCluster(null, null, null, true, null, null).ToArray();
         }

         List<VsanIscsiInitiatorGroupInterop> iscsiInitiatorGroups = new List<VsanIscsiInitiatorGroupInterop>();

         foreach (ViCore.Types.V1.Inventory.Cluster cluster in clusters)
         {
            // Runs outside the try, so anything it throws is not caught by the FaultException
            // handler and ends the whole call.
            ManagedObjectReference clusterMoRef = this.ValidateClusterAndGetMoRef(cluster);

            VsanApi_650.VsanIscsiInitiatorGroup[] iscsiInitiatorGroupsProxyArray = null;

            try
            {
               VsanVitGetIscsiInitiatorGroupsRequestType request = new VsanVitGetIscsiInitiatorGroupsRequestType();
               request._this = this._iscsiTargetSystem;
               request.cluster = clusterMoRef;

               iscsiInitiatorGroupsProxyArray = _vsanHealthServiceProxy
                  .VsanVitGetIscsiInitiatorGroups(new VsanVitGetIscsiInitiatorGroupsRequest(request)).VsanVitGetIscsiInitiatorGroupsResponse1;
            }
            catch (FaultException e)
            {
               if (e.GetFaultTypeFromFaultException() == "VsanFaultFault")
               {
                  // This fault simply indicates that the cluster isn't configured for iSCSI
                  continue;
               }
               // Any other fault is converted with the cluster as context and handed to the error
               // service, and the loop moves on. Groups already collected from earlier clusters
               // are kept.
               var viError = e.ConvertFaultExceptionToViError(cluster, "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup",
                  _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
               continue;
            }

            // A null response means the cluster has no groups.
            if (iscsiInitiatorGroupsProxyArray != null)
            {
               foreach (VsanApi_650.VsanIscsiInitiatorGroup iscsiInitiatorGroupProxy in iscsiInitiatorGroupsProxyArray)
               {
                  // Create iSCSI initiator group impl object
                  VsanIscsiInitiatorGroupImpl iscsiInitiatorGroupImpl = new VsanIscsiInitiatorGroupImpl(_client, cluster, iscsiInitiatorGroupProxy.name, iscsiInitiatorGroupProxy.initiators);
                  iscsiInitiatorGroups.Add(iscsiInitiatorGroupImpl);
               }
            }
         }

         // Filtering and outputting
         IEnumerable<VsanIscsiInitiatorGroupInterop> result = iscsiInitiatorGroups;
         // A null names array skips filtering, so every collected group is returned.
         if (names != null)
         {
            result = CommonUtil.FilterStream<VsanIscsiInitiatorGroupInterop>(result, "Name", new List<string>(names), true); ;
         }

         return result;
      }

      /// <summary>
      /// An iterator, so nothing in the body runs until enumeration starts, including
      /// VerifyIscsiTargetSupported. With only targets given, it delegates to the by-target method.
      /// Otherwise it works one cluster per group of initiator groups and streams each cluster's
      /// associations before starting the next.
      /// </summary>
      public IEnumerable<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociation(
         VsanIscsiTarget[] iscsiTargets,
         VsanIscsiInitiatorGroup[] initiatorGroups)
      {
         VerifyIscsiTargetSupported();
         if (initiatorGroups == null && iscsiTargets != null)
         {
            // Simplified mode: no initiator groups, but targets are specified
            List<VsanIscsiInitiatorGroupTargetAssociationInterop> associations =
               GetVsanIscsiInitiatorGroupTargetAssociationByTarget(iscsiTargets);
            // The delegated call builds its whole list before this loop yields the first item.
            foreach (VsanIscsiInitiatorGroupTargetAssociationInterop association in associations)
            {
               yield return association;
            }
         }
         else
         {
            // We do a pretty expensive but still simple thing here:
            //    1. Go over all initiator groups. For each of them:
            //       1.1 Fetch the iSCSI target to initiator group mapping from the server.
            //       1.2 Fetch iSCSI targets based on the above mapping.
            //       1.3 Build a bunch of associations from the targets between the initiator
            //           groups.
            //       1.4 Output the associations.
            //    2. Filter the output based on the supplied targets.
            // We don't propagate the targets down, because we need them later for filtering,
            // and the name alone is not enough as we need cluster too.

            if (initiatorGroups == null)
            {
               // Also taken when both arguments are null, so every group of every inventory
               // cluster is considered.
               initiatorGroups = GetVsanIscsiInitiatorGroup(null, null).ToArray();
            }

            List<VsanIscsiInitiatorGroupTargetAssociationInterop> result =
               new List<VsanIscsiInitiatorGroupTargetAssociationInterop>();
            // Keyed by the Cluster object, so one server request serves every group that shares
            // that key.
            Dictionary<ViCore.Types.V1.Inventory.Cluster, List<VsanIscsiInitiatorGroup>> clusterIgMap =
               new Dictionary<ViCore.Types.V1.Inventory.Cluster, List<VsanIscsiInitiatorGroup>>();

            // 1. Group initiator groups by cluster
            foreach (VsanIscsiInitiatorGroup initiatorGroup in initiatorGroups)
            {
               List<VsanIscsiInitiatorGroup> list = null;
               if (!clusterIgMap.TryGetValue(initiatorGroup.Cluster, out list))
               {
                  list = new List<VsanIscsiInitiatorGroup>();
                  clusterIgMap.Add(initiatorGroup.Cluster, list);
               }

               list.Add(initiatorGroup);
            }

            // 1. Go over all initiator groups. For each of them:
            foreach (KeyValuePair<ViCore.Types.V1.Inventory.Cluster, List<VsanIscsiInitiatorGroup>> clusterIgListPair in clusterIgMap)
            {
               ViCore.Types.V1.Inventory.Cluster cluster = clusterIgListPair.Key;

               // Called outside the try, so a failure here ends the enumeration instead of being
               // reported per cluster.
               ManagedObjectReference clusterMoRef = this.ValidateClusterAndGetMoRef(cluster);

               List<VsanIscsiInitiatorGroup> igList = clusterIgListPair.Value;
               IEnumerable<VsanIscsiTarget> targetToSearch = null;
               // Without caller targets, all targets of this cluster are fetched for lookup.
               // Otherwise the caller's targets are used, which may span clusters; this is why the
               // match below also compares cluster Uid.
               if (iscsiTargets == null)
               {
                  targetToSearch = GetVsanIscsiTarget(new ViCore.Types.V1.Inventory.Cluster[] { cluster }, null, null);
               }
               else
               {
                  targetToSearch = iscsiTargets;
               }

               try
               {
                  //     1.1 Fetch the iSCSI target to initiator group mapping from the server.
                  VsanVitGetIscsiInitiatorGroupsRequestType request = new VsanVitGetIscsiInitiatorGroupsRequestType();
                  request._this = this._iscsiTargetSystem;
                  request.cluster = clusterMoRef;

                  VsanApi_650.VsanIscsiInitiatorGroup[] iscsiInitiatorGroupsProxyArray = _vsanHealthServiceProxy
                     .VsanVitGetIscsiInitiatorGroups(new VsanVitGetIscsiInitiatorGroupsRequest(request)).VsanVitGetIscsiInitiatorGroupsResponse1;

                  //     1.2 Fetch iSCSI targets based on the above mapping.
                  //     1.3 Build a bunch of associations from the targets between the initiator
                  //         groups.
                  foreach (VsanIscsiInitiatorGroup iscsiInitiatorGroup in igList)
                  {
                     // Groups are matched to the server's list by name only, since the request is
                     // already scoped to this cluster.
                     VsanApi_650.VsanIscsiInitiatorGroup igProxy = iscsiInitiatorGroupsProxyArray
                        .FirstOrDefault(igp => igp.name == iscsiInitiatorGroup.Name);
                     if (igProxy != null)
                     {
                        if (igProxy.targets != null)
                        {
                           foreach (VsanIscsiTargetBasicInfo targetProxy in igProxy.targets)
                           {
                              // Pairs each server target alias with a known target of the same
                              // name and cluster Uid. Aliases with no match are skipped, which is
                              // how the supplied targets filter the output.
                              VsanIscsiTarget target = targetToSearch
                                 .FirstOrDefault(t => t.Name == targetProxy.alias && t.Cluster.Uid == iscsiInitiatorGroup.Cluster.Uid);
                              if (target != null)
                              {
                                 VsanIscsiInitiatorGroupTargetAssociationImpl association = new VsanIscsiInitiatorGroupTargetAssociationImpl(_client, target,
                                    iscsiInitiatorGroup);

                                 result.Add(association);
                              }
                           }
                        }
                     }
                     else
                     {
                        // A group the server does not list is reported as ObjectNotFound through
                        // the error service, and the remaining groups of the cluster are still
                        // processed.
                        string errorMessage = string.Format("iSCSI initiator group '{0}' doesn't exist in cluster '{1}'",
                           iscsiInitiatorGroup.Name, iscsiInitiatorGroup.Cluster.Name);

                        var viError = new VimException("Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup",
                           ErrorCategory.ObjectNotFound, errorMessage, VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                     }
                  }
               }
               catch (FaultException e)
               {
                  // Associations added before the fault stay in result and are still yielded
                  // below.
                  var viError = e.ConvertFaultExceptionToViError(clusterIgListPair.Key,
                     "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup", _client.VIClient.ConnectionId);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
               }

               // C# does not allow yield return inside a try block that has a catch clause. So
               // associations are gathered in result and yielded here, after the try.
               foreach (VsanIscsiInitiatorGroupTargetAssociationInterop association in result)
               {
                  yield return association;
               }

               // Emptied so the next cluster's pass yields only its own associations.
               result.Clear();
            }
         }
      }

      /// <summary>
      /// Builds the full list eagerly, unlike the iterator above. Targets are grouped by cluster.
      /// For each cluster it fetches the initiator groups and the server's targets, then makes one
      /// association per group name the server lists on each requested target.
      /// </summary>
      public List<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociationByTarget(VsanIscsiTarget[] iscsiTargets)
      {
         VerifyIscsiTargetSupported();

         List<VsanIscsiInitiatorGroupTargetAssociationInterop> result =
             new List<VsanIscsiInitiatorGroupTargetAssociationInterop>();
         Dictionary<ViCore.Types.V1.Inventory.Cluster, List<VsanIscsiTarget>> clusterTargetsMap =
            new Dictionary<ViCore.Types.V1.Inventory.Cluster, List<VsanIscsiTarget>>();

         // 1. Group targets by cluster
         foreach (VsanIscsiTarget target in iscsiTargets)
         {
            List<VsanIscsiTarget> list = null;
            if (!clusterTargetsMap.TryGetValue(target.Cluster, out list))
            {
               list = new List<VsanIscsiTarget>();
               clusterTargetsMap.Add(target.Cluster, list);
            }

            list.Add(target);
         }

         // 2. Go over all clusters. For each of them:
         foreach (KeyValuePair<ViCore.Types.V1.Inventory.Cluster, List<VsanIscsiTarget>> clusterTargetListPair in clusterTargetsMap)
         {
            // As with the other grouping, clusters are keyed by the Cluster object.
            ViCore.Types.V1.Inventory.Cluster cluster = clusterTargetListPair.Key;

            ManagedObjectReference clusterMoRef = this.ValidateClusterAndGetMoRef(cluster);

            List<VsanIscsiTarget> targetList = clusterTargetListPair.Value;

            // Initiator groups to look for
            IEnumerable<VsanIscsiInitiatorGroupInterop> initiatorGroups =
               GetVsanIscsiInitiatorGroup(new ViCore.Types.V1.Inventory.Cluster[] { cluster }, null);

            try
            {
               //     1.1 Fetch the iSCSI target to initiator group mapping from the server.
               VsanVitGetIscsiTargetsRequestType request = new VsanVitGetIscsiTargetsRequestType();
               request._this = this._iscsiTargetSystem;
               request.cluster = clusterMoRef;

               VsanApi_650.VsanIscsiTarget[] iscsiTargetsProxyArray = _vsanHealthServiceProxy
                  .VsanVitGetIscsiTargets(new VsanVitGetIscsiTargetsRequest(request)).VsanVitGetIscsiTargetsResponse1;

               //     1.2 Fetch iSCSI targets based on the above mapping.
               //     1.3 Build a bunch of associations from the targets between the initiator
               //         groups.
               foreach (VsanIscsiTarget target in targetList)
               {
                  // Only the alias is compared, because the request already limited the server's
                  // targets to this cluster.
                  VsanApi_650.VsanIscsiTarget targetProxy = iscsiTargetsProxyArray
                     .FirstOrDefault(tp => tp.alias == target.Name);
                  if (targetProxy != null)
                  {
                     if (targetProxy.initiatorGroups != null)
                     {
                        foreach (string groupName in targetProxy.initiatorGroups)
                        {
                           // First throws InvalidOperationException when the server names a group
                           // missing from initiatorGroups. That exception is not a FaultException,
                           // so it leaves this method.
                           VsanIscsiInitiatorGroupTargetAssociationImpl association = new VsanIscsiInitiatorGroupTargetAssociationImpl(_client, target,
                              initiatorGroups.First(g => g.Name == groupName));

                           result.Add(association);
                        }
                     }
                  }
                  else
                  {
                     // A requested target the server does not list is reported and skipped, and
                     // the other targets continue.
                     string errorMessage = string.Format("iSCSI target '{0}' doesn't exist in cluster '{1}'",
                        target.Name, target.Cluster.Name);

                     var viError = new VimException("Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup",
                        ErrorCategory.ObjectNotFound, errorMessage, VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                  }
               }
            }
            catch (FaultException e)
            {
               // Associations from earlier clusters, and those added for this cluster before the
               // fault, remain in the returned list.
               var viError = e.ConvertFaultExceptionToViError(clusterTargetListPair.Key,
                  "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup", _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
         }

         return result;
      }

      /// <summary>
      /// Adds the target to the group on the server, then reads the pair back through the
      /// association getter. A fault during the add is thrown as a converted error rather than
      /// reported.
      /// </summary>
      public VsanIscsiInitiatorGroupTargetAssociationInterop NewVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiTarget iscsiTarget,
         VsanIscsiInitiatorGroup initiatorGroup)
      {
         VerifyIscsiTargetSupported();

         // The cluster comes from the target. The group is sent to the server by name only.
         ManagedObjectReference clusterMoRef = this.ValidateClusterAndGetMoRef(iscsiTarget.Cluster);

         try
         {
            VsanVitAddIscsiTargetToGroupRequestType request = new VsanVitAddIscsiTargetToGroupRequestType();
            request._this = this._iscsiTargetSystem;
            request.cluster = clusterMoRef;
            request.initiatorGroupName = initiatorGroup.Name;
            request.targetAlias = iscsiTarget.Name;

            _vsanHealthServiceProxy
               .VsanVitAddIscsiTargetToGroup(new VsanVitAddIscsiTargetToGroupRequest(request));
         }
         catch (FaultException e)
         {
            // Unlike the getters, the converted error is thrown, so no read-back happens after a
            // failed add.
            throw e.ConvertFaultExceptionToViError(iscsiTarget,
               "Storage_Impl_VsanServiceImpl_ErrorAssociatingIscsiInitiatorGroupWithTarget",
               _client.VIClient.ConnectionId);
         }

         // And now we output it
         return GetVsanIscsiInitiatorGroupTargetAssociation(new VsanIscsiTarget[] { iscsiTarget }, new VsanIscsiInitiatorGroup[] { initiatorGroup }).FirstOrDefault();
      }

      /// <summary>
      /// Removes the target from the group on the server, identified by the group name and target
      /// alias within the target's cluster. Returns nothing, and throws a converted error on a
      /// fault.
      /// </summary>
      public void RemoveVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiInitiatorGroupTargetAssociation iscsiInitiatorGroupTargetsAssociation)
      {
         VerifyIscsiTargetSupported();

         ManagedObjectReference clusterMoRef = this.ValidateClusterAndGetMoRef(iscsiInitiatorGroupTargetsAssociation.Target.Cluster);

         try
         {
            VsanVitRemoveIscsiTargetFromGroupRequestType request = new VsanVitRemoveIscsiTargetFromGroupRequestType();
            request._this = this._iscsiTargetSystem;
            request.cluster = clusterMoRef;
            request.initiatorGroupName = iscsiInitiatorGroupTargetsAssociation.InitiatorGroup.Name;
            request.targetAlias = iscsiInitiatorGroupTargetsAssociation.Target.Name;

            _vsanHealthServiceProxy
               .VsanVitRemoveIscsiTargetFromGroup(new VsanVitRemoveIscsiTargetFromGroupRequest(request));
         }
         catch (FaultException e)
         {
            throw e.ConvertFaultExceptionToViError(iscsiInitiatorGroupTargetsAssociation.Target,
               "Storage_Impl_VsanServiceImpl_ErrorDisassociatingIscsiInitiatorGroupFromTarget",
               _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Requires a non-null array. Because this method is not an iterator, the check runs at call
      /// time.
      /// </summary>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroupById(string[] id)
      {
         VerifyIscsiTargetSupported();
         if (id == null)
         {
            throw new ArgumentNullException("id");
         }

         // Lists groups of every inventory cluster, one request per cluster, and then keeps those
         // whose Id is in the array.
         return CommonUtil.FilterStream<VsanIscsiInitiatorGroupInterop>(GetVsanIscsiInitiatorGroup(null, null), "Id", new List<string>(id), true);
      }

      /// <summary>
      /// Creates the group on the server, then returns it as read back by name from the same
      /// cluster. Faults from the create call are converted and thrown.
      /// </summary>
      public VsanIscsiInitiatorGroupInterop NewVsanIscsiInitiatorGroup(ViCore.Types.V1.Inventory.Cluster cluster, string initiatorGroupName)
      {
         VerifyIscsiTargetSupported();

         ManagedObjectReference clusterMoRef = this.ValidateClusterAndGetMoRef(cluster);

         try
         {
            VsanVitAddIscsiInitiatorGroupRequestType request = new VsanVitAddIscsiInitiatorGroupRequestType();
            request._this = this._iscsiTargetSystem;
            request.cluster = clusterMoRef;
            request.initiatorGroupName = initiatorGroupName;

            _vsanHealthServiceProxy
               .VsanVitAddIscsiInitiatorGroup(new VsanVitAddIscsiInitiatorGroupRequest(request));
         }
         catch (FaultException e)
         {
            var viError = e.ConvertFaultExceptionToViError(cluster,
               "Storage_Impl_VsanServiceImpl_ErrorCreatingIscsiInitiatorGroup",
               _client.VIClient.ConnectionId);

            throw viError;
         }

         // The returned object is built from the server's listing. It is null if the group is not
         // listed, for example when the listing for this cluster raises a VsanFaultFault.
         return GetVsanIscsiInitiatorGroup(new ViCore.Types.V1.Inventory.Cluster[] { cluster }, new string[] { initiatorGroupName }).FirstOrDefault();
      }
   }
}
