/*
 * Stretched-cluster and remote-datastore helpers for the vSAN service: they change the witness
 * host, preferred fault domain and health-check interval of a cluster, and they work out the
 * cross-vCenter datastore and server-cluster lists that go into a reconfigure spec. The witness
 * and fault-domain updates start a server task and wait for it through WaitForTask. A failed task
 * or a FaultException is turned into a ViError and passed to the core error service instead of
 * being thrown. The list helpers are set arithmetic keyed by owner vCenter, cluster uuid or
 * datastore reference. The field _vcRemoteVsanServerClusterConfig is shared state:
 * ConfigureRemoteVsanServerClusterInfo creates or extends it and attaches it to the spec, and
 * checkAndRemoveServerClusterConfig prunes it or clears it to null.
 */
using System;
using System.ServiceModel;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RemoteVsanServerClusterConfig = EvteTo.VimAutomation.Storage.Types.V1.Vsan.RemoteVsanServerClusterConfig;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Adds or replaces the witness host of a stretched cluster. Below vSAN API 6.7 it does
      /// nothing at all. A cluster that is not stretched is reported as an error, while a
      /// disconnected witness host is thrown. When preferredFaultDomain is null, the cluster's
      /// current preferred fault domain name is sent, so the existing preference is kept.
      /// </summary>
      private void UpdateWitnessHost(VsanClusterConfiguration clusterConfig, ManagedObjectReference clusterMoRef,
         VsanFaultDomain preferredFaultDomain, VsanHostDiskMapping witnessHostDiskMap, VMHost witnessHost)
      {
         // This returns silently with no error, so callers get no sign that the witness was left
         // unchanged on older API versions.
         if (!_client.VsanViewService.IsVsanApiVersionSupported(6, 7))
            return;

         // Only a stretched cluster can have a witness. In this case the error goes to the error
         // service and the method returns rather than throwing.
         if (clusterConfig.StretchedClusterEnabled != true)
         {
            var error = new VimException.ViError("Storage_Impl_VsanServiceImpl_ErrorUpdatingWitnessHost",
               VimException.ErrorCategory.NotSupported,
               string.Format(Strings.Storage_Impl_VsanServiceImpl_CannotUpdateWitnessHost, clusterConfig.Cluster.Name),
               VimException.VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            return;
         }

         // This check runs before any server call, and unlike the stretched-cluster check it
         // throws, which stops the caller.
         if (witnessHost.ConnectionState != VMHostState.Connected)
            throw new VimException.VimException("VsanImpl_StretchedCluster_WitnessHost_notConnected",
               VimException.ErrorCategory.InvalidData,
               string.Format(Strings.VsanImpl_StretchedCluster_WitnessHost_notConnected, witnessHost),
               VimException.VimExceptionSeverity.Error);

         var witnessHostMoRef = Utilities.ConvertToMoRef(witnessHost.Id);
         var cluster = clusterConfig.Cluster;

         try
         {
            var taskMoRef =
               _stretchedClusterService.VSANVcAddWitnessHost(clusterMoRef, witnessHostMoRef,
                  preferredFaultDomain != null ? preferredFaultDomain.Name : clusterConfig.PreferredFaultDomain.Name,
                  witnessHostDiskMap);

            // WaitForTask returns false when the task fails and puts the server's message in err,
            // which becomes the text of the reported error.
            string err;
            if (!WaitForTask(taskMoRef, out err, cluster))
            {
               var error = new VimException.ViError("Storage_Impl_VsanServiceImpl_ErrorAddingWitnessHost",
                  VimException.ErrorCategory.NotSupported, err, VimException.VimExceptionSeverity.Error,
                  connectionId: _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
         }
         catch (FaultException ex)
         {
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorAddingWitnessHost", _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }
      }

      /// <summary>
      /// Changes only the preferred fault domain of a stretched cluster. It uses the same check,
      /// task wait and error reporting as UpdateWitnessHost, but has no API-version or host-state
      /// check.
      /// </summary>
      private void SetPreferredFaultDomain(VsanClusterConfiguration clusterConfig, ManagedObjectReference clusterMoRef,
         string preferredFaultDomainName)
      {
         if (clusterConfig.StretchedClusterEnabled != true)
         {
            var error = new VimException.ViError("Storage_Impl_VsanServiceImpl_ErrorUpdatingPreferredFaultDomain", VimException.ErrorCategory.NotSupported,
          string.Format(Strings.Storage_Impl_VsanServiceImpl_CannotUpdatePreferredFaultDomain, clusterConfig.Cluster.Name),
          VimException.VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            return;
         }

         var cluster = clusterConfig.Cluster;

         try
         {
            var taskMoRef = _stretchedClusterService.VSANVcSetPreferredFaultDomain(clusterMoRef, preferredFaultDomainName, null);

            string err;
            if (!WaitForTask(taskMoRef, out err, cluster))
            {
               var error = new VimException.ViError("Storage_Impl_VsanServiceImpl_ErrorUpdatingPreferredFaultDomain", VimException.ErrorCategory.NotSupported,
          err, VimException.VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
         }
         catch (FaultException ex)
         {
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster,
                   "Storage_Impl_VsanServiceImpl_ErrorUpdatingPreferredFaultDomain", _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }
      }

      /// <summary>
      /// Makes a single proxy call with no task to wait on. This code passes minutes through
      /// unchanged with no range check, and only a server fault is reported.
      /// </summary>
      private void SetHealthCheckInterval(Cluster cluster, ManagedObjectReference clusterMoRef, int minutes)
      {
         try
         {
            _healthService.VsanHealthSetVsanClusterHealthCheckInterval(clusterMoRef, minutes);
         }
         catch (FaultException ex)
         {
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster,
                   "Storage_Impl_VsanServiceImpl_ErrorSettingHealthCheckInterval", _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }
      }

      /// <summary>
      /// Merges the datastores to mount into the current cross-vCenter list, grouped by owner
      /// vCenter. Duplicates already in the original list are silently collapsed. A datastore to
      /// mount that is already present for the same owner throws before anything is returned.
      /// Example: original {vcA: ds-1} with mount [vcA/ds-2] gives two entries, vcA/ds-1 and
      /// vcA/ds-2, but mount [vcA/ds-1] throws DatastoreIsMounted. The output order follows
      /// dictionary and set enumeration, not input order.
      /// </summary>
      private VsanXVCDatastoreInfo[] combineXVCDatastore(VsanXVCDatastoreInfo[] originalXVCDatastores, VsanHCIMeshDatastore[] mountXVCDatastore)
      {
         Dictionary<string, HashSet<ManagedObjectReference>> dic = new Dictionary<string, HashSet<ManagedObjectReference>>();
         // A null or empty original list is allowed and simply starts from an empty map. The mount
         // array itself is not null-checked, so it must be non-null.
         if (originalXVCDatastores != null && originalXVCDatastores.Length > 0)
         {
            foreach (VsanXVCDatastoreInfo xvcInfo in originalXVCDatastores)
            {
               string ownerVc = xvcInfo.OwnerVc;
               ManagedObjectReference moRef = xvcInfo.Datastore;
               if (dic.ContainsKey(ownerVc))
               {
                  HashSet<ManagedObjectReference> set = dic[ownerVc];
                  if (set.Contains(moRef) == false)
                  {
                     set.Add(moRef);
                     dic[ownerVc] = set;
                  }
               }
               else
               {
                  HashSet<ManagedObjectReference> set = new HashSet<ManagedObjectReference>();
                  set.Add(moRef);
                  dic[ownerVc] = set;
               }
            }
         }
         // Each added reference joins its owner's set, so the same datastore listed twice in the
         // mount array also throws on its second occurrence. Duplicates are judged by the set's
         // equality for ManagedObjectReference.
         foreach (VsanHCIMeshDatastore meshDatastore in mountXVCDatastore)
         {
            string ownerVcAddr = meshDatastore.OwnerVcAddress;
            ManagedObjectReference moRef = Utilities.ConvertToMoRef(meshDatastore.DatastoreMoID);
            if (dic.ContainsKey(ownerVcAddr))
            {
               HashSet<ManagedObjectReference> set = dic[ownerVcAddr];
               if (set.Contains(moRef) == false)
               {
                  set.Add(moRef);
                  dic[ownerVcAddr] = set;
               }
               else
               {
                  throw new VimException.ViError("Storage_Impl_VsanServiceImpl_DatastoreIsMounted", VimException.ErrorCategory.NotSupported,
                                                             string.Format(Strings.Storage_Impl_VsanServiceImpl_DatastoreIsMounted, moRef),
                                                             VimException.VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
               }
            }
            else
            {
               HashSet<ManagedObjectReference> set = new HashSet<ManagedObjectReference>();
               set.Add(moRef);
               dic[ownerVcAddr] = set;
            }
         }
         List<VsanXVCDatastoreInfo> res = new List<VsanXVCDatastoreInfo>();
         foreach (var pair in dic)
         {
            string ownerVc = pair.Key;
            foreach (ManagedObjectReference moRef in pair.Value)
            {
               VsanXVCDatastoreInfo value = new VsanXVCDatastoreInfo();
               value.Datastore = moRef;
               value.OwnerVc = ownerVc;
               res.Add(value);
            }
         }
         // An empty result gives null rather than an empty array, so callers must handle null.
         if (res.Count != 0)
         {
            return res.ToArray();
         }
         return null;
      }

      /// <summary>
      /// Removes the datastores to unmount from the current cross-vCenter list. Unlike
      /// combineXVCDatastore, the original array is not null-checked here. Every datastore to
      /// unmount must be present under its own owner vCenter, otherwise the whole call throws
      /// DatastoreIsNotMounted. Example: original {vcA: ds-1, ds-2} with unmount [vcA/ds-1] gives
      /// [vcA/ds-2], and unmounting both gives null.
      /// </summary>
      private VsanXVCDatastoreInfo[] removeXVCDatastore(VsanXVCDatastoreInfo[] originalXVCDatastores, VsanHCIMeshDatastore[] mountXVCDatastore)
      {
         Dictionary<string, HashSet<ManagedObjectReference>> dic = new Dictionary<string, HashSet<ManagedObjectReference>>();
         foreach (VsanXVCDatastoreInfo xvcInfo in originalXVCDatastores)
         {
            string ownerVc = xvcInfo.OwnerVc;
            ManagedObjectReference moRef = xvcInfo.Datastore;
            if (dic.ContainsKey(ownerVc))
            {
               HashSet<ManagedObjectReference> set = dic[ownerVc];
               if (set.Contains(moRef) == false)
               {
                  set.Add(moRef);
                  dic[ownerVc] = set;
               }
            }
            else
            {
               HashSet<ManagedObjectReference> set = new HashSet<ManagedObjectReference>();
               set.Add(moRef);
               dic[ownerVc] = set;
            }
         }
         // Removal is destructive, so listing the same datastore twice in the unmount array throws
         // on its second occurrence, because it is already gone from the set.
         foreach (VsanHCIMeshDatastore meshDatastore in mountXVCDatastore)
         {
            string ownerVcAddr = meshDatastore.OwnerVcAddress;
            ManagedObjectReference moRef = Utilities.ConvertToMoRef(meshDatastore.DatastoreMoID);
            if (dic.ContainsKey(ownerVcAddr))
            {
               HashSet<ManagedObjectReference> set = dic[ownerVcAddr];
               if (set.Contains(moRef))
               {
                  set.Remove(moRef);
                  dic[ownerVcAddr] = set;
               }
               else
               {
                  throw new VimException.ViError("Storage_Impl_VsanServiceImpl_DatastoreIsNotMounted", VimException.ErrorCategory.NotSupported,
                                                             string.Format(Strings.Storage_Impl_VsanServiceImpl_DatastoreIsNotMounted, moRef),
                                                             VimException.VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
               }
            }
            else
            {
               throw new VimException.ViError("Storage_Impl_VsanServiceImpl_DatastoreIsNotMounted", VimException.ErrorCategory.NotSupported,
                                                             string.Format(Strings.Storage_Impl_VsanServiceImpl_DatastoreIsNotMounted, moRef),
                                                             VimException.VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
            }
         }
         // An owner whose set has become empty stays in the map but adds no entries, so it leaves
         // no trace in the result.
         List<VsanXVCDatastoreInfo> res = new List<VsanXVCDatastoreInfo>();
         foreach (var pair in dic)
         {
            string ownerVc = pair.Key;
            foreach (ManagedObjectReference moRef in pair.Value)
            {
               VsanXVCDatastoreInfo value = new VsanXVCDatastoreInfo();
               value.Datastore = moRef;
               value.OwnerVc = ownerVc;
               res.Add(value);
            }
         }
         if (res.Count != 0)
         {
            return res.ToArray();
         }
         return null;
      }

      /// <summary>
      /// Inserts or replaces one server-cluster entry, keyed by ClusterUuid. Two original entries
      /// with the same uuid make dic.Add throw ArgumentException. The new entry always wins over an
      /// existing one with the same uuid. The result is never null and holds at least the new
      /// entry.
      /// </summary>
      private VcRemoteVsanServerClusterInfo[] combineServerClusterInfo(VcRemoteVsanServerClusterInfo[] originalVcRemoteVsanServerClusterInfo,
         VcRemoteVsanServerClusterInfo vcRemoteVsanServerClusterInfo)
      {
         Dictionary<string, VcRemoteVsanServerClusterInfo> dic = new Dictionary<string, VcRemoteVsanServerClusterInfo>();

         if (originalVcRemoteVsanServerClusterInfo != null && originalVcRemoteVsanServerClusterInfo.Length != 0)
         {
            foreach (VcRemoteVsanServerClusterInfo config in originalVcRemoteVsanServerClusterInfo)
            {
               dic.Add(config.ClusterUuid, config);
            }
         }
         if (!dic.ContainsKey(vcRemoteVsanServerClusterInfo.ClusterUuid))
         {
            dic.Add(vcRemoteVsanServerClusterInfo.ClusterUuid, vcRemoteVsanServerClusterInfo);
         }
         else
         {
            dic[vcRemoteVsanServerClusterInfo.ClusterUuid] = vcRemoteVsanServerClusterInfo;
         }
         return dic.Values.ToArray();
      }

      /// <summary>
      /// Builds the server-cluster entry for the given cluster and merges it into the shared field,
      /// then points the spec at that field. It does nothing when the config is null or the vSAN
      /// API is below 8.0.0.2.
      /// </summary>
      private void ConfigureRemoteVsanServerClusterInfo(RemoteVsanServerClusterConfig remoteVsanServerClusterConfig, VimVsanReconfigSpec reconfigSpec)
      {
         if (remoteVsanServerClusterConfig == null || !_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.2"))
         {
            return;
         }
         VcRemoteVsanServerClusterInfo vcRemoteVsanServerClusterInfo = new VcRemoteVsanServerClusterInfo();
         RemoteVsanSiteAffinity siteAffinity = new RemoteVsanSiteAffinity();
         RemoteVsanSiteAffinity backSiteAffinity = new RemoteVsanSiteAffinity();
         // The forward affinity maps client to server. When a client side name exists, a reverse
         // affinity with the roles swapped is also built. Example: ClientSideName A and
         // ServerSideName B give forward client A / server B and reverse client B / server A. The
         // reverse client site takes ServerSideName even when that is null.
         if (remoteVsanServerClusterConfig.ClientSideName != null)
         {
            RemoteVsanSite newClientSite = new RemoteVsanSite();
            newClientSite.Name = remoteVsanServerClusterConfig.ClientSideName;
            siteAffinity.ClientSite = newClientSite;

            RemoteVsanSite newClientSideServerSite = new RemoteVsanSite();
            newClientSideServerSite.Name = remoteVsanServerClusterConfig.ClientSideName;
            backSiteAffinity.ServerSite = newClientSideServerSite;
            RemoteVsanSite serverSite = new RemoteVsanSite();
            serverSite.Name = remoteVsanServerClusterConfig.ServerSideName;
            backSiteAffinity.ClientSite = serverSite;
         }
         if (remoteVsanServerClusterConfig.ServerSideName != null)
         {
            RemoteVsanSite newServerSite = new RemoteVsanSite();
            newServerSite.Name = remoteVsanServerClusterConfig.ServerSideName;
            siteAffinity.ServerSite = newServerSite;
         }
         // The topology is compared by its enum name. An HCI mesh topology sends no site affinity,
         // whatever site names were given.
         string networkTopology = remoteVsanServerClusterConfig.NetworkTopology.ToString();
         vcRemoteVsanServerClusterInfo.NetworkTopology = networkTopology;
         // The entry is keyed by the local cluster's vSAN uuid, read from its extension data. The
         // casts need that data to be a ClusterComputeResource whose ConfigurationEx is a
         // ClusterConfigInfoEx, otherwise InvalidCastException is raised.
         EvteTo.Vim.ClusterConfigInfoEx configEx = (EvteTo.Vim.ClusterConfigInfoEx)((ClusterComputeResource)remoteVsanServerClusterConfig.Cluster.ExtensionData).ConfigurationEx;
         string localClusterUuid = configEx.VsanConfigInfo.DefaultConfig.Uuid;
         vcRemoteVsanServerClusterInfo.ClusterUuid = localClusterUuid;
         if (networkTopology.Equals(VsanRemoteNetWorkTopologyType.HCIMESH.ToString()))
         {
            vcRemoteVsanServerClusterInfo.SiteAffinity = null;
         }
         else
         {
            // With no client side name, only the forward affinity (server site only) is sent. With
            // a client side name, both the forward and reverse affinities are sent.
            if (remoteVsanServerClusterConfig.ClientSideName == null)
            {
               vcRemoteVsanServerClusterInfo.SiteAffinity = new RemoteVsanSiteAffinity[]{siteAffinity};
            }
            else if (remoteVsanServerClusterConfig.ClientSideName != null)
            {
               vcRemoteVsanServerClusterInfo.SiteAffinity = new RemoteVsanSiteAffinity[]{siteAffinity, backSiteAffinity};
            }
         }
         // The field is created on first use and kept across calls, so repeated calls add server
         // clusters to it. A cluster with a uuid already present replaces its earlier entry.
         if (_vcRemoteVsanServerClusterConfig == null)
         {
            _vcRemoteVsanServerClusterConfig = new VcRemoteVsanServerClusterConfig();
         }
         VcRemoteVsanServerClusterInfo[] originalVcRemoteVsanServerClusterInfo = _vcRemoteVsanServerClusterConfig.ServerClusters;
         VcRemoteVsanServerClusterInfo[] vcRemoteVsanServerClusterInfo2 = combineServerClusterInfo(originalVcRemoteVsanServerClusterInfo, vcRemoteVsanServerClusterInfo);
         _vcRemoteVsanServerClusterConfig.ServerClusters = vcRemoteVsanServerClusterInfo2;
         // The spec and the field refer to the same config object, so later changes to its
         // ServerClusters through the field are also seen through the spec.
         reconfigSpec.ServerClusterConfig = _vcRemoteVsanServerClusterConfig;
      }

      /// <summary>
      /// Returns the union of the current remote datastores and those to mount. Re-mounting a
      /// datastore already present is silently ignored here, unlike combineXVCDatastore. The result
      /// is never null, its order is set order, and toBeMountDatastore must be non-null.
      /// </summary>
      private ManagedObjectReference[] combineRemoteDatastore(ManagedObjectReference[] originalRemoteDatastore, ManagedObjectReference[] toBeMountDatastore)
      {
         HashSet<ManagedObjectReference> set = new HashSet<ManagedObjectReference>();
         if (originalRemoteDatastore != null && originalRemoteDatastore.Length != 0)
         {
            foreach (ManagedObjectReference moRef in originalRemoteDatastore)
            {
               set.Add(moRef);
            }
         }
         foreach (ManagedObjectReference moRef in toBeMountDatastore)
         {
            set.Add(moRef);
         }
         return set.ToArray();
      }

      /// <summary>
      /// Removes the given datastores from the current remote list. A null or empty current list
      /// gives null, while removing every entry gives an empty array rather than null. List.Remove
      /// drops only the first match and ignores references that are not present. Example: [ds-1,
      /// ds-2, ds-1] with unmount [ds-1] gives [ds-2, ds-1].
      /// </summary>
      private ManagedObjectReference[] removeRemoteDatastore(ManagedObjectReference[] originalRemoteDatastore, ManagedObjectReference[] toBeUnmountDatastore)
      {
         if (originalRemoteDatastore == null || originalRemoteDatastore.Length == 0)
         {
            return null;
         }
         List<ManagedObjectReference> list = new List<ManagedObjectReference>(originalRemoteDatastore);
         foreach (ManagedObjectReference moRef in toBeUnmountDatastore)
         {
            list.Remove(moRef);
         }
         return list.ToArray();
      }

      /// <summary>
      /// Deletes every run of characters outside ASCII letters and digits, so uuids written with
      /// different separators compare equal. Example: "52ab-cd 12" becomes "52abcd12".
      /// Regex.Replace throws ArgumentNullException on a null input.
      /// </summary>
      private string removeSpecialCharacter(string str)
      {
         string resultStr = Regex.Replace(str, @"[^a-zA-Z0-9]+", "", RegexOptions.Compiled);
         return resultStr;
      }

      /// <summary>
      /// Drops the info of any server cluster that will have no remote datastores left after an
      /// unmount. Remote datastores are counted per normalized container id, and each unmounted
      /// datastore lowers its container's count by one. Example: remote [A1, A2, B1] gives A=2 and
      /// B=1; unmounting B1 takes B to 0, so B's cluster info is removed and A's stays.
      /// remoteDatastoreMo must still include the datastores being unmounted, or counts reach zero
      /// too early.
      /// </summary>
      private void checkAndRemoveServerClusterConfig(ManagedObjectReference[] remoteDatastoreMo, Datastore[] unmountDatastores)
      {
         Datastore[] targetDatastores = new Datastore[remoteDatastoreMo.Length];
         int index = 0;
         Dictionary<string, int> serverClustersMap = new Dictionary<string, int>();
         foreach (ManagedObjectReference moRef in remoteDatastoreMo)
         {
            // index walks in step with the foreach, so remoteDatastoreMo[index] is the same
            // element as moRef.
            string idStr = MoHelper.ConvertToStringId(remoteDatastoreMo[index]);
            targetDatastores[index] = _client.VIClient.MoService.GetMoById<DatastoreInterop>(idStr, true);
            // The datastore's container id is treated as the uuid of its server cluster. It is
            // matched against ClusterUuid after both are normalized.
            string vcUuid = removeSpecialCharacter(((EvteTo.Vim.Datastore)targetDatastores[index].ExtensionData).Info?.ContainerId);
            if (serverClustersMap.ContainsKey(vcUuid))
            {
               serverClustersMap[vcUuid] += 1;
            }
            else
            {
               serverClustersMap.Add(vcUuid, 1);
            }
            index++;
         }
         List<string> removeClusterInfo = new List<string>();
         // Unmounted datastores whose container is not among the remote ones are ignored and do
         // not affect any count.
         foreach(Datastore datastore in unmountDatastores)
         {
            string vcUuid = removeSpecialCharacter(((EvteTo.Vim.Datastore)datastore.ExtensionData).Info?.ContainerId);
            if (serverClustersMap.ContainsKey(vcUuid))
            {
               serverClustersMap[vcUuid] -= 1;
               // A container is added to the removal list only when its count first reaches zero.
               // Extra unmounts of the same container push the count below zero without adding it
               // again.
               if (serverClustersMap[vcUuid] == 0)
               {
                  removeClusterInfo.Add(vcUuid);
               }
            }
         }
         List<VcRemoteVsanServerClusterInfo> remainingClusterInfo = new List<VcRemoteVsanServerClusterInfo>();
         // This loop needs _vcRemoteVsanServerClusterConfig and its ServerClusters to be non-null
         // when the method is called.
         foreach(VcRemoteVsanServerClusterInfo info in _vcRemoteVsanServerClusterConfig.ServerClusters)
         {
            if (!removeClusterInfo.Contains(removeSpecialCharacter(info.ClusterUuid)))
            {
               remainingClusterInfo.Add(info);
            }
         }

         // When no server cluster remains, the field is cleared to null. A later
         // ConfigureRemoteVsanServerClusterInfo call then starts from a fresh config.
         if (remainingClusterInfo.Count() != 0)
         {
            _vcRemoteVsanServerClusterConfig.ServerClusters = remainingClusterInfo.ToArray();
         }
         else
         {
            _vcRemoteVsanServerClusterConfig = null;
         }
      }
   }
}
