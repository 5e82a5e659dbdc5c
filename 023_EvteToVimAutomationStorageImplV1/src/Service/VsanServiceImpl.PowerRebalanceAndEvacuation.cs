/*
 * Provides vSAN cluster operations: starting and stopping rebalance, object relayout, cluster
 * power on and off, querying cluster power state, and building evacuation plans. Each public
 * operation turns the cluster into its managed object reference with ValidateClusterAndGetView,
 * then calls one of the shared proxies (_healthService, _vsanClusterPowerSystem or
 * _vsanObjectSystem). Calls that return a server task are wrapped by Utilities.GetServerTask with
 * a task-info factory bound to the caller's cluster. SOAP faults are converted into ViError using
 * a resource key per operation and the client's connection id. Power operations first require the
 * "vSAN 7.0U3" API level, and the private helpers map a host, disk, disk group or storage pool
 * disk to its vSAN UUID and owning host, or to per-mode evacuation plans.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using EvteTo.VimAutomation.Common;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VsanStoragePoolDisk = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      #region Test Health Management
      public TaskInterop StartVsanClusterRebalance(Cluster cluster)
      {
         // Validation runs outside the try block, so its exceptions reach the caller as they are
         // rather than through the fault conversion below.
         var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

         try
         {
            // The second argument is passed as null; only the cluster reference selects what is
            // rebalanced.
            var task = _healthService.VsanRebalanceCluster(clusterMoref, null);
            // The factory ignores the raw task and builds RebalanceClusterTaskInfo from the
            // cluster passed in, so progress is reported against that cluster object.
            return Utilities.GetServerTask(_client.VIClient,
                                           task, 
                                           task => new RebalanceClusterTaskInfo(cluster));
         }
         catch (System.ServiceModel.FaultException e)
         {
            // Only FaultException is converted here; any other exception from the proxy or
            // GetServerTask propagates unchanged.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                                                                       cluster,
                                                                       "Storage_Impl_VsanServiceImpl_ErrorStartingClusterRebalance",
                                                                       _client.VIClient.ConnectionId);
         }
      }
      #endregion

      #region VSAN Cluster Power Management
      public TaskInterop StartVsanCluster(Cluster cluster, string powerOnReason)
      {
         // The version gate is checked before the cluster is validated, so an older server rejects
         // the call even when the cluster argument is invalid.
         if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U3"))
         {
            var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

            try
            {
               var spec = new PerformClusterPowerActionSpec();
               // The target status string alone selects the direction of the power action;
               // StopVsanCluster builds the same spec type with "clusterPoweredOff".
               spec.TargetPowerStatus = "clusterPoweredOn";

               // Add power on reason

               spec.PowerOffReason = powerOnReason;
               // The call returns a server task at once; the power action itself runs on the
               // server and is followed through the wrapped task.
               var task = _vsanClusterPowerSystem.PerformClusterPowerAction(clusterMoref, spec);
               return Utilities.GetServerTask(_client.VIClient,
                                              task,
                                              task => new ClusterPowerActionTaskInfo(cluster));
            }
            catch (System.ServiceModel.FaultException e)
            {
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                                                                          cluster,
                                                                          "Storage_Impl_VsanServiceImpl_ErrorStartingClusterPowerAction",
                                                                          _client.VIClient.ConnectionId);
            }
         }
         else
         {
            // The resource message is formatted with the feature name and a version label, and the
            // error is marked Unrecoverable, since retrying against the same server cannot
            // succeed.
            throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                              ErrorCategory.InvalidOperation,
                              string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                                            "Cluster Power Action",
                                            "vSAN 70u3"), VimExceptionSeverity.Unrecoverable,
                              null, null, null, _client.VIClient.ConnectionId);
         }

      }

      public TaskInterop StopVsanCluster(Cluster cluster, string powerOffReason, VirtualMachine[] infraVMs)
      {
         if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U3"))
         {
            // Power-off uses the same version gate, spec type, task info and error key as
            // power-on.
            var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

            try
            {
               var spec = new PerformClusterPowerActionSpec();
               spec.TargetPowerStatus = "clusterPoweredOff";

               // Add power off reason
               spec.PowerOffReason = powerOffReason;

               // When infraVMs is null or empty, InfraVMs stays unset on the spec; otherwise every
               // VM's Id is converted to a managed object reference, keeping the input order.
               if (infraVMs != null && infraVMs.Length > 0)
               {
                  ManagedObjectReference[] infraVMMoRefs = Array.ConvertAll(infraVMs, p => p.Id.ConvertToMoRef());
                  spec.InfraVMs = infraVMMoRefs;
               }

               var task = _vsanClusterPowerSystem.PerformClusterPowerAction(clusterMoref, spec);
               return Utilities.GetServerTask(_client.VIClient,
                                              task,
                                              task => new ClusterPowerActionTaskInfo(cluster));
            }
            catch (System.ServiceModel.FaultException e)
            {
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                                                                          cluster,
                                                                          "Storage_Impl_VsanServiceImpl_ErrorStartingClusterPowerAction",
                                                                          _client.VIClient.ConnectionId);
            }
         }
         else
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                              ErrorCategory.InvalidOperation,
                              string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                                            "Cluster Power Action",
                                            "vSAN 70u3"), VimExceptionSeverity.Unrecoverable,
                              null, null, null, _client.VIClient.ConnectionId);
         }
      }
      #endregion

      #region Relayout objects
      public TaskInterop StartVsanRelayoutObjects(Cluster cluster)
      {
         // Relayout is started through the object system rather than the health service, yet
         // reuses RebalanceClusterTaskInfo and the rebalance start error key.
         var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

         try
         {
            var task = _vsanObjectSystem.RelayoutObjects(clusterMoref);
            return Utilities.GetServerTask(_client.VIClient,
                                           task,
                                           task => new RebalanceClusterTaskInfo(cluster));
         }
         catch (System.ServiceModel.FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                                                                       cluster,
                                                                       "Storage_Impl_VsanServiceImpl_ErrorStartingClusterRebalance",
                                                                       _client.VIClient.ConnectionId);
         }
      }
      #endregion

      public TaskInterop StopVsanClusterRebalance(Cluster cluster)
      {
         var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

         try
         {
            // Stopping uses its own error key so a failure can be told apart from a failure to
            // start a rebalance.
            var task = _healthService.VsanStopRebalanceCluster(clusterMoref, null);
            return Utilities.GetServerTask(_client.VIClient,
                                           task, 
                                           task => new RebalanceClusterTaskInfo(cluster));
         }
         catch (System.ServiceModel.FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                                                                       cluster,
                                                                       "Storage_Impl_VsanServiceImpl_ErrorStoppingClusterRebalance",
                                                                       _client.VIClient.ConnectionId);
         }
      }

      #region Place things here

      #region VSAN Cluster Power State
      public IEnumerable<ClusterPowerContext> GetVsanClusterPowerState(Cluster[] clusters)
      {
         // The version check is made once for the whole array, before any cluster is touched.
         if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U3"))
         {
            // Contexts are added in the order of the input clusters; an empty array yields an
            // empty list.
            var clusterPowerContexList = new List<ClusterPowerContext>();

            foreach (var cluster in clusters)
            {
                  // Each cluster is validated separately, inside the loop, so an invalid cluster
                  // later in the array fails only after the earlier ones have been queried.
                  var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

                  try
                  {
                     //API to get the power context
                     var clusterPowerInfo = _vsanClusterPowerSystem.QueryClusterPowerContext(clusterMoref);
                     clusterPowerContexList.Add(clusterPowerInfo);
                  }
                  catch (System.ServiceModel.FaultException e)
                  {
                     // The first fault aborts the whole call and discards the contexts already
                     // gathered; no partial list is returned.
                     throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, cluster,
                                                                                "Storage_Impl_VsanServiceImpl_ErrorGettingClusterPowerContext", _client.VIClient.ConnectionId);
                  }
            }

            // The list is built eagerly, so every query has finished before the caller enumerates
            // the result.
            return clusterPowerContexList;
         }
         else
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                              ErrorCategory.InvalidOperation,
                              string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "Cluster Power Context",
                              "vSAN 70u3"),
                              VimExceptionSeverity.Unrecoverable,
                              null, null, null, _client.VIClient.ConnectionId);
         }
      }
      #endregion

      #region VSAN Evacuation plan
      public IEnumerable<VsanEvacuationPlanInterop> GetVsanEvacuationPlan(VIObjectCore[] entity, VsanDataMigrationMode[] dataEvacuationMode)
      {
         // The same job, one what-if query per entity, stands in VsanServiceImpl.EffectiveCapacityAndEvacuation.cs.
         return _GetEvacuationPlanForMultipleEntities(entity, dataEvacuationMode);
      }

      private void GetVsanSystemAndObjectUuid(VIObject vsanObject, out string vsanObjectUuid, out string vsanSystemExId)
      {
         // Both outputs start as null, so they hold a defined value on every path, including the
         // ones that throw.
         vsanObjectUuid = null;
         vsanSystemExId = null;

         if (vsanObject is VMHost host)
         {
            var hostView = (HostSystem)host.ExtensionData;
            // A host must have vSAN enabled in its configuration; otherwise the call fails with
            // InvalidArgument naming the host.
            if (!hostView.Config.VsanHostConfig.Enabled.Value)
            {
               throw new VimException("Storage_Impl_VsanServiceImpl_VsanNotEnabled",
                                      ErrorCategory.InvalidArgument,
                                      string.Format(Strings.Storage_Impl_VsanServiceImpl_VsanNotEnabledOnHost, host.Name),
                                      VimExceptionSeverity.Unrecoverable);
            }
            // For every supported type the system id comes from the host that owns the object,
            // looked up by that host's Id.
            vsanSystemExId = GetHostVsanSystemExId(host.Id);
            // A host is identified by its node UUID in the vSAN cluster info.
            vsanObjectUuid = hostView.Config.VsanHostConfig.ClusterInfo.NodeUuid;
         }
         else if (vsanObject is VsanDisk)
         {
            var disk = vsanObject as VsanDiskInterop;
            // A vSAN disk is identified by the vSAN UUID of its backing SCSI disk, and its host is
            // reached through its disk group.
            vsanObjectUuid = (disk.ExtensionData as HostScsiDisk).VsanDiskInfo.VsanUuid;
            var vmhost = disk.VsanDiskGroup.VMHost;
            vsanSystemExId = GetHostVsanSystemExId(vmhost.Id);
         }
         else if (vsanObject is VsanDiskGroup)
         {
            var diskgroup = vsanObject as VsanDiskGroup;
            // A disk group is identified by the vSAN UUID of its SSD in the host disk mapping.
            vsanObjectUuid = ((diskgroup.ExtensionData) as VsanHostDiskMapping).Ssd.VsanDiskInfo.VsanUuid;
            vsanSystemExId = GetHostVsanSystemExId(diskgroup.VMHost.Id);
         }
         else if (vsanObject is VsanStoragePoolDisk)
         {
            var spdisk = vsanObject as VsanStoragePoolDisk;
            // A storage pool disk reads its UUID from its SCSI disk and reaches its host directly
            // through Host, not through a disk group.
            vsanObjectUuid = ((HostScsiDisk)spdisk.ExtensionData).VsanDiskInfo.VsanUuid;
            vsanSystemExId = GetHostVsanSystemExId(spdisk.Host.Id);
         }
         else
         {
            // Any other entity type is rejected, with the accepted type names and the object's Id
            // in the message.
            var errorMessage = Strings.Storage_Impl_VsanServiceImpl_EntityTypeNotValid;
            throw new VimException("Storage_Impl_VsanServiceImpl_EntityTypeNotValid",
                                   ErrorCategory.InvalidArgument,
                                   string.Format(errorMessage, "VMHost, VsanDiskGroup, VsanDisk or VsanStoragePoolDisk", vsanObject.Id),
                                   VimExceptionSeverity.Unrecoverable);
         }
      }

      private List<VsanEvacuationPlanInterop> GetObjectMigrationResult(VIObjectCore vsanObject, VsanWhatIfEvacResult apiResponse, VsanDataMigrationMode[] dataEvacuationMode)
      {
         var vsanEvacuationPlanList = new List<VsanEvacuationPlanInterop>();
         // Regular vSAN disks and storage pool disks are kept in separate lists and passed
         // separately to each plan.
         List<VsanDisk> diskList = new List<VsanDisk>();
         List<VsanStoragePoolDisk> storagePoolDiskList = new List<VsanStoragePoolDisk>();
         // The cluster is taken from the parent of the owning host, so that host must sit directly
         // under a Cluster, or the cast throws InvalidCastException.
         Cluster cluster = null;

         //Populate diskList for VsanDisk, VsanHost, VsanDiskGroup and VsanStoragePoolDisk
         if (vsanObject is VsanDisk)
         {
            diskList.Add((VsanDisk)vsanObject);
            cluster = (Cluster)((VsanDisk)vsanObject).VsanDiskGroup.VMHost.Parent;
         }
         else if (vsanObject is VMHost)
         {
            // A host contributes all of its vSAN disks; a disk group, just below, contributes only
            // its own.
            diskList.AddRange(GetVsanDiskByVMHost(new VMHost[] { (VMHost)vsanObject }, null));
            cluster = (Cluster)((VMHost)vsanObject).Parent;
         }
         else if (vsanObject is VsanDiskGroup)
         {
            diskList.AddRange(GetVsanDisk(null, new VsanDiskGroup[] { (VsanDiskGroup)vsanObject }));
            cluster = (Cluster)((VsanDiskGroup)vsanObject).VMHost.Parent;
         }
         else if (vsanObject is VsanStoragePoolDisk)
         {
            storagePoolDiskList.Add((VsanStoragePoolDisk)vsanObject);
            cluster = (Cluster)((VsanStoragePoolDisk)vsanObject).Host.Parent;
         }

         //remove the cache disk from the list. Applicable only for vSAN 
         diskList.RemoveAll(disk => disk.IsCacheDisk.GetValueOrDefault());

         // Cache disks were dropped from diskList just above, with a null IsCacheDisk counting as
         // a capacity disk; storage pool disks are never filtered.
         var clusterMoref = ValidateClusterAndGetView(cluster).MoRef;

         // Only the summary property is fetched, and the first datastore of type "vsan" in the
         // cluster is used; if there is none, datastore is null and is passed on as null.
         var datastore = ViewUtils.GetDatastoreViewsByClusterMoRef(_client.StorageVimClient, _client.VIClient, new ManagedObjectReference[] { clusterMoref }, new string[] { "summary" }, dsView => dsView.Summary.Type == "vsan").FirstOrDefault();

         // A null mode array means all three modes. Otherwise each mode is added at most once,
         // however often it appears, and plans always come out in the order Full,
         // EnsureAccessibility, NoDataMigration; for example, [NoDataMigration, Full, Full] yields
         // two plans, Full first.
         if (dataEvacuationMode == null || dataEvacuationMode.Any(d => d.Equals(VsanDataMigrationMode.Full)))
         {
            // Each mode is paired with its own part of the what-if result: Full with EvacAllData,
            // EnsureAccessibility with EnsureAccess and NoDataMigration with NoAction.
            vsanEvacuationPlanList.Add(GetMigrationResultImplObject(vsanObject, datastore, diskList, storagePoolDiskList, VsanDataMigrationMode.Full, apiResponse.EvacAllData));
         }

         if (dataEvacuationMode == null || dataEvacuationMode.Any(d => d.Equals(VsanDataMigrationMode.EnsureAccessibility)))
         {
            vsanEvacuationPlanList.Add(GetMigrationResultImplObject(vsanObject, datastore, diskList, storagePoolDiskList, VsanDataMigrationMode.EnsureAccessibility, apiResponse.EnsureAccess));
         }

         if (dataEvacuationMode == null || dataEvacuationMode.Any(d => d.Equals(VsanDataMigrationMode.NoDataMigration)))
         {
            vsanEvacuationPlanList.Add(GetMigrationResultImplObject(vsanObject, datastore, diskList, storagePoolDiskList, VsanDataMigrationMode.NoDataMigration, apiResponse.NoAction));
         }

         // A non-null but empty mode array matches no mode and returns an empty list.
         return vsanEvacuationPlanList;
      }
      #endregion
   #endregion

   }
}
