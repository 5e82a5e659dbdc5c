/*
 * Looks up vSAN objects and iSCSI initiator-group-to-target associations across clusters, and
 * yields results lazily one cluster at a time. For objects, each cluster is asked for object
 * identities, optionally narrowed by object uuids taken from VMs or disks and by type strings. The
 * identities become a uuid-to-type map and a uuid-to-VMs map, and a second call fetches full
 * object information that GenerateVsanObject combines with both maps. For associations, the given
 * or fetched initiator groups are grouped by cluster and matched by name against the server's
 * groups. Each server group's target list is then matched against the supplied or fetched targets
 * by alias and IQN. Server errors are passed to the error service and the affected cluster or
 * group is skipped, so enumeration goes on.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.ServiceModel;

   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
   using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Interop.V1.Service;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using EvteTo.Vim;

   using VsanObjectInformation = EvteTo.Vsan.Views.VsanObjectInformation;
   using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

   // Represent a single VSAN service proxy.
   // End users use this object to retrieve the VSAN related information.
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// All five arrays are optional filters; because this is an iterator, nothing in it,
      /// including the cluster lookup, runs until the caller starts enumerating.
      /// </summary>
      public IEnumerable<VsanObjectInterop> GetVsanObject(ClusterInterop[] clusters,
                                                          VsanObjectType[] types,
                                                          VirtualMachineInterop[] vms,
                                                          VsanDiskInterop[] disks,
                                                          VsanStoragePoolDiskInterop[] vsanStoragePooldisks)
      {
         var clusterViews = GetAllVsanEnableClusterViews(clusters);

         #region Map the VsanObjectType
         var typeStrings = new List<string>();

         // When no types are given the list stays empty, and the type filter is later passed as
         // null rather than as an empty array.
         if (types != null && types.Length != 0)
         {
            foreach (VsanObjectType type in types)
            {
               typeStrings.Add(VsanProxyObjectHelper.GetVsanObjectTypeString(type));
            }
         }
         #endregion
         // Uuid filtering is used when any of vms, disks or pool disks has a value; each cluster
         // is then narrowed to the object uuids those inputs resolve to, and a cluster with none
         // is skipped.
         bool supportDisk = (CommonUtil.HasValue(vms) || CommonUtil.HasValue(disks) || CommonUtil.HasValue(vsanStoragePooldisks)) ? true : false;

         foreach (var cluster in clusterViews)
         {
            // Both maps are rebuilt per cluster. allObject maps uuid to object type, and a
            // repeated uuid keeps the last type seen. objectVmMap collects every VM reported for a
            // uuid, e.g. two identities for uuid U with VMs A and B give U -> [A, B].
            var allObject = new Dictionary<string, string>();
            var objectVmMap = new Dictionary<string, List<VirtualMachineInterop>>();
            var cluterMoref = cluster.MoRef;

            // The try block only gathers data; results are yielded after it because C# forbids
            // yield return inside a try that has a catch clause.
            try
            {
               List<string> uuids = null;
               if (supportDisk)
               {
                  uuids = GetMergedObjectUuids(cluster, vms, disks, vsanStoragePooldisks);

                  // There is no vm/disks in current cluster, continue to next cluster
                  if (uuids.Count == 0)
                  {
                     continue;
                  }
               }

               string[] uuidArray = null;
               // uuids is non-null only when supportDisk is true, so without VM or disk filters
               // the uuid filter is null.
               if (supportDisk && uuids != null)
               {
                  uuidArray = uuids.ToArray();
               }
               string[] typeArray = null;
               if (typeStrings.Count > 0)
               {
                  typeArray = typeStrings.ToArray();
               }

               var objectIdentities = GetVsanObjectIdentities(cluterMoref, uuidArray, typeArray);
               if (objectIdentities != null && objectIdentities.Identities != null)
               {
                  foreach (var identity in objectIdentities.Identities)
                  {
                     allObject[identity.Uuid] = identity.Type;
                     // Add the vm to the map.
                     if (identity.Vm != null)
                     {
                        var vm = _client.VIClient.InventoryService.CreateLazyVM(identity.Vm.ConvertToStringId());
                        if (objectVmMap.ContainsKey(identity.Uuid))
                        {
                           objectVmMap[identity.Uuid].Add(vm);
                        }
                        else
                        {
                           objectVmMap.Add(identity.Uuid, new List<VirtualMachineInterop>() { vm });
                        }
                     }
                  }
               }
            }
            catch (Exception e)
            {
               // Any exception for this cluster is converted and reported instead of thrown, then
               // the cluster is skipped so the remaining clusters are still enumerated.
               var ex = _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanServiceImpl_ErrorGetVsanObject", e);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               continue;
            }

            // if there is no item that match those condition , continue
            VsanObjectInformation[] results = null;
            if (allObject.Count > 0)
            {
               // Only uuids returned by the identity query are used to fetch full information, so
               // an empty allObject skips this second server call.
               results = GetVsanObjectInformationUtil(cluterMoref, allObject.Keys.ToArray());
            }

            if (results == null || results.Length == 0)
            {
               continue;
            }

            // Each information record is combined with the maps of its own cluster, and records
            // are yielded as the caller enumerates, before later clusters are queried.
            foreach (var result in results)
            {
               yield return GenerateVsanObject(cluster, allObject, objectVmMap, result);
            }
         }
      }

      public IEnumerable<VsanObjectInterop> GetVsanObjectById(string[] id)
      {
         // Because this is an iterator, the ArgumentNullException for a null id is raised when
         // enumeration starts, not at the call.
         if (id == null)
         {
            throw new ArgumentNullException("id");
         }

         // Only entries accepted by MORUtil.IsStringMoRef are kept; the Where is lazy, so the
         // filter is re-run by Any and by each ToArray in the cluster loop.
         var uuids = id.Where(MORUtil.IsStringMoRef);

         if (!uuids.Any())
         {
            // no wildcard in uuids, just return empty results.
            yield break;
         }

         // ret is declared outside the loop and is reset at the start of each cluster, so it never
         // holds the previous cluster's results.
         VsanObjectInformation[] ret = null;
         // Every cluster returned for a null filter is searched with the same id list, since the
         // ids do not say which cluster owns them.
         var clusters = GetAllVsanEnableClusterViews(null);
         IDictionary<string, string> allObject = null;
         IDictionary<string, List<VirtualMachineInterop>> objectVmMap = null;
         foreach (var cluster in clusters)
         {
            ret = null;
            try
            {
               // Unlike GetVsanObject, no type filter is applied here.
               var objectIdentities = GetVsanObjectIdentities(cluster.MoRef, uuids.ToArray(), null);
               if (objectIdentities == null || objectIdentities.Identities == null)
               {
                  continue;
               }

               allObject = new Dictionary<string, string>();
               objectVmMap = new Dictionary<string, List<VirtualMachineInterop>>();
               foreach (var identity in objectIdentities.Identities)
               {
                  // Identities without a uuid are skipped because the uuid is the dictionary key,
                  // and a null key would make the dictionary throw.
                  if (identity.Uuid == null)
                  {
                     continue;
                  }
                  allObject[identity.Uuid] = identity.Type;
                  // Add the vm to the map.
                  if (identity.Vm != null)
                  {
                     var vm = _client.VIClient.InventoryService.CreateLazyVM(identity.Vm.ConvertToStringId());
                     if (objectVmMap.ContainsKey(identity.Uuid))
                     {
                        objectVmMap[identity.Uuid].Add(vm);
                     }
                     else
                     {
                        objectVmMap.Add(identity.Uuid, new List<VirtualMachineInterop>() { vm });
                     }
                  }
               }
               if (allObject.Count > 0)
               {
                  ret = GetVsanObjectInformationUtil(cluster.MoRef, allObject.Keys.ToArray());
               }
            }
            catch (FaultException fe)
            {
               // Only FaultException is caught here; any other exception ends the enumeration for
               // all remaining clusters.
               var ex = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, null, "Storage_Impl_VsanServiceImpl_ErrorGetVsanObject", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               continue;
            }

            // if there is no item that match those condition , continue
            if (ret == null || ret.Length == 0)
            {
               continue;
            }

            foreach (var vsanObject in ret)
            {
               yield return GenerateVsanObject(cluster, allObject, objectVmMap, vsanObject);
            }
         }  // end each clusters
      }

      public IEnumerable<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociation(
                                                          VsanIscsiInitiatorGroupInterop[] initiatorGroups,
                                                          VsanIscsiTargetInterop[] iscsiTargets)
      {
         // This check runs when enumeration starts. Targets given without groups hand the whole
         // job to the by-target lookup; groups given are paired with the supplied targets or each
         // cluster's targets; neither given fetches all groups and, per cluster, all targets.
         VerifyIscsiTargetSupported();
         if (initiatorGroups == null && iscsiTargets != null)
         {
            var associations = GetVsanIscsiInitiatorGroupTargetAssociationByTarget(iscsiTargets);
            foreach (var association in associations)
            {
               yield return association;
            }
            yield break;
         }

         // initiatorGroups is null, get the iscsi initiator groups
         // from the backend.
         if (initiatorGroups == null)
         {
            // With no groups given, every initiator group is fetched so that all associations can
            // be listed.
            initiatorGroups = GetVsanIscsiInitiatorGroup(null, null).ToArray();
         }

         var associationList = new List<VsanIscsiInitiatorGroupTargetAssociationInterop>();

         #region Build map from cluster to iscsi initiator group
         var clusterIniView = new Dictionary<Cluster, List<VsanIscsiInitiatorGroup>>();
         // Grouping by cluster needs only one server call per cluster, e.g. G1 and G2 in cluster A
         // and G3 in cluster B give A -> [G1, G2], B -> [G3] and two calls. The cast throws
         // InvalidCastException for an interop that is not a VsanIscsiInitiatorGroup.
         foreach (VsanIscsiInitiatorGroupInterop initiatorGroupInterop in initiatorGroups)
         {
            var initiatorGroup = (VsanIscsiInitiatorGroup)initiatorGroupInterop;
            List<VsanIscsiInitiatorGroup> initiatorGroupList = null;
            if (!clusterIniView.TryGetValue(initiatorGroup.Cluster, out initiatorGroupList))
            {
               initiatorGroupList = new List<VsanIscsiInitiatorGroup>();
               clusterIniView.Add(initiatorGroup.Cluster, initiatorGroupList);
            }
            initiatorGroupList.Add(initiatorGroup);
         }
         #endregion

         foreach (var entry in clusterIniView)
         {
            // Step 1: Verify the input cluster, make sure it's valid
            // and get required information
            var cluster = entry.Key;
            // Validation sits outside the try, so any exception it throws is not handled by the
            // FaultException catch and stops the enumeration.
            var clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;
            var initiatorGroupsInEntry = entry.Value;

            #region Retrieve targets
            IEnumerable<VsanIscsiTarget> targets = null;
            if (iscsiTargets == null)
            {
               // Without supplied targets only this cluster's targets are fetched; supplied
               // targets are used as given for every cluster.
               targets = GetVsanIscsiTarget(new ClusterInterop[] { cluster as ClusterInterop }, null, null);
            }
            else
            {
               targets = iscsiTargets;
            }
            #endregion

            try
            {
               // Step 2: Get WSDL object from BC API
               var iscsiInitiatorGroups = _iscsiTargetSystem.VsanVitGetIscsiInitiatorGroups(clusterMoRef);

               // Step 3: For each initiator group in current cluster, find targets association from results
               foreach (VsanIscsiInitiatorGroup initiatorGroup in initiatorGroupsInEntry)
               {
                  // Step 3.1: Get iscsi initiator group with given name from results
                  var initiatorGroupProxy = iscsiInitiatorGroups.FirstOrDefault(s =>
                     CompareInitiatorGroupProxyObjectWithVsanIscsiInitiatorGroup(s, initiatorGroup));
                  if (initiatorGroupProxy == null)
                  {  // Report an error when could not find initiator group
                     // A group the server does not return for this cluster is reported as a
                     // NotFound error and skipped, and the other groups in the cluster are still
                     // matched.
                     var rawmessage = string.Format("iSCSI initiator group '{0}' doesn't exist in cluster '{1}'",
                        initiatorGroup.Name, initiatorGroup.Cluster.Name);
                     var vimException = new VimException("Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup",
                        ErrorCategory.NotFound, rawmessage, VimExceptionSeverity.Error,
                        null, null, null, _client.VIClient.ConnectionId);
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                     continue;
                  }

                  // Step 3.2: Check is all targets associate with initiator group in cluster
                  if (initiatorGroupProxy.Targets != null)
                  {
                     // Associations follow the server's target list for the group; a server target
                     // with no matching supplied or fetched target produces nothing.
                     foreach (var targetProxy in initiatorGroupProxy.Targets)
                     {
                        // Step 3.3: Create assocition if the target found in provided targets
                        var target = targets.FirstOrDefault(s =>
                           CompareTargetProxyObjectWithVsanIscsiTarget(targetProxy, s));
                        if (target != null)
                        {
                           var association = new VsanIscsiInitiatorGroupTargetAssociationImpl(_client, target, initiatorGroup);
                           associationList.Add(association);
                        }
                     }
                  }
               }
            }
            catch (FaultException fe)
            {
               // Associations added for this cluster before the fault are still yielded below.
               var ex = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, entry.Key, "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiInitiatorGroup", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }

            // Return initiator group target association
            foreach (var association in associationList)
            {
               yield return association;
            }
            // The list is cleared after yielding, so each cluster's batch is returned once and
            // does not carry over into the next cluster.
            associationList.Clear();
         }  // end each clusters
      }

      /// <summary>
      /// A server initiator group matches the group of the same name.
      /// </summary>
      private static bool CompareInitiatorGroupProxyObjectWithVsanIscsiInitiatorGroup(
         EvteTo.Vsan.Views.VsanIscsiInitiatorGroup initiatorGroupProxy, VsanIscsiInitiatorGroup initiatorGroup)
      {
         // String == is ordinal and case-sensitive, so names that differ only in case do not
         // match.
         return initiatorGroupProxy.Name == initiatorGroup.Name;
      }

      /// <summary>
      /// A server target matches the target with the same alias and IQN.
      /// </summary>
      private static bool CompareTargetProxyObjectWithVsanIscsiTarget(
         EvteTo.Vsan.Views.VsanIscsiTargetBasicInfo targetProxy, VsanIscsiTarget target)
      {
         // Both alias and IQN must match exactly under ordinal, case-sensitive comparison;
         // matching one of them alone is not enough.
         return targetProxy.Alias == target.Name && targetProxy.Iqn == target.IscsiQualifiedName;
      }
   }
}
