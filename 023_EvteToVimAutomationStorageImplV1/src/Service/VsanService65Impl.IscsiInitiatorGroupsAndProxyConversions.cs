/*
 * Handles iSCSI initiator groups, stubs for encryption, runtime info and evacuation plans that
 * only throw not-supported errors, repair and rebalance calls, and conversions between client-side
 * values and the 6.5 proxy types. Most server calls follow the same path. The cluster is turned
 * into a proxy reference by ValidateClusterAndGetMoRef, and a VsanApi_650 request is built whose
 * _this is one of the shared managed-object fields (_iscsiTargetSystem or _healthService). The
 * request goes through _vsanHealthServiceProxy, and any FaultException is converted by
 * VsanProxyObjectHelper.ConvertFaultExceptionToViError. Depending on the method, that error is
 * either thrown or passed to ErrorService.ProcessError so the work can continue. The iSCSI entry
 * points first call VerifyIscsiTargetSupported, which reads the shared _vsanCapabilities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Task.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Util;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Util10;

using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanService65Impl : EvteTo.VimAutomation.Storage.Interop.V1.Service.VsanService
   {
      #region iSCSI Service methods

      public void RemoveVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroup iscsiInitiatorGroup)
      {
         // The capability check comes first, so a server without iSCSI target support fails with
         // NotSupported before any cluster lookup or request.
         VerifyIscsiTargetSupported();
         // Resolved outside the try block, so a cluster validation failure surfaces as-is and is
         // not rewrapped as a removal error.
         var clusterMoRef = ValidateClusterAndGetMoRef(iscsiInitiatorGroup.Cluster);
         try
         {
            // The server identifies the group only by cluster reference plus group name; no other
            // group property is sent.
            var request = new VsanApi_650.VsanVitRemoveIscsiInitiatorGroupRequestType()
                          {
                             _this =
                                _iscsiTargetSystem,
                             cluster = clusterMoRef,
                             initiatorGroupName = iscsiInitiatorGroup.Name
                          };
            _vsanHealthServiceProxy.VsanVitRemoveIscsiInitiatorGroup(
               new VsanApi_650.VsanVitRemoveIscsiInitiatorGroupRequest(request));
         }
         catch (System.ServiceModel.FaultException fe)
         {
            // Removal failures are thrown rather than reported, so the caller stops here, unlike
            // the add and remove initiator helpers, which report and carry on.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe,
               iscsiInitiatorGroup.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiInitiatorGroup",
               _client.VIClient.ConnectionId);
         }
      }

      public IEnumerable<VsanIscsiInitiatorGroupInterop> SetVsanIscsiInitiatorGroup(
         VsanIscsiInitiatorGroup[] initiatorGroups,
         string[] addInitiators,
         string[] removeInitiators)
      {
         // Checked once for the whole batch, before any grouping or server call.
         VerifyIscsiTargetSupported();
         // First segregate initiator groups by cluster
         // so that we can iterate over targets per cluster
         var clusterInitiatorGroupsDict =
            new Dictionary<Cluster, List<VsanIscsiInitiatorGroup>>();
         // Buckets groups under their Cluster key so each cluster is validated once. For example,
         // groups A(c1), B(c2) and C(c1) give {c1: [A, C], c2: [B]}, and
         // ValidateClusterAndGetMoRef runs twice, not three times. Groups share a bucket only when
         // their Cluster values are equal as dictionary keys.
         foreach (var initiatorGroup in initiatorGroups)
         {
            List<VsanIscsiInitiatorGroup> initiatorGroupsPerCluster = null;
            if (!clusterInitiatorGroupsDict.TryGetValue(initiatorGroup.Cluster, out
               initiatorGroupsPerCluster))
            {
               initiatorGroupsPerCluster = new List<VsanIscsiInitiatorGroup>();
               clusterInitiatorGroupsDict.Add(initiatorGroup.Cluster,
                  initiatorGroupsPerCluster);
            }
            initiatorGroupsPerCluster.Add(initiatorGroup);
         }

         var updatedInitiatorGroups = new List<VsanIscsiInitiatorGroupInterop>();
         foreach (var dictEntry in clusterInitiatorGroupsDict)
         {
            var cluster = dictEntry.Key;
            // An exception here ends the whole call; groups in clusters already handled keep their
            // changes but are not returned.
            var clusterMoRef = ValidateClusterAndGetMoRef(cluster);
            var initiatorGroupsPerCluster = dictEntry.Value;
            var luns = new List<string>();
            foreach (var initiatorGroup in initiatorGroupsPerCluster)
            {
               // Starts true and is ANDed with each helper's result, so one failed add or remove
               // drops the group from the returned set. When both initiator arrays are null or
               // empty, no call is made and the group is still returned.
               var initGroupLunUpdated = true;
               if ((addInitiators != null) &&
                   (addInitiators.Length > 0))
               {
                  // Every group receives the full add list. Adds run before removes, so an
                  // initiator named in both lists ends up removed.
                  initGroupLunUpdated &= AddIscsiInitiatorToGroup(initiatorGroup,
                     clusterMoRef,
                     addInitiators);
               }

               if ((removeInitiators != null) &&
                   (removeInitiators.Length > 0))
               {
                  initGroupLunUpdated &= RemoveIscsiInitiatorFromGroup(initiatorGroup,
                     clusterMoRef,
                     removeInitiators);
               }
               // Skip the initiator group that did not update all the luns set during
               // 'Set-VsanIscsiInitiatorGroup' Get hold of the underlying lun so that
               // we can return an array of initiator group to the user
               if (initGroupLunUpdated)
               {
                  // Despite the list's name, it collects group names, used below as the name
                  // filter when re-reading this cluster's groups.
                  luns.Add(initiatorGroup.Name);
               }
            }
            // Re-reads the groups from the server, filtered by this cluster and the collected
            // names, so the returned objects show the state after the edits rather than the
            // caller's input objects.
            updatedInitiatorGroups.AddRange(GetVsanIscsiInitiatorGroup(new[]
                                                                       {
                                                                          cluster
                                                                       },
               luns.ToArray()));
         }
         return updatedInitiatorGroups;
      }

      /// <summary>
      /// Returns true when the server accepts the add and false when it faults. This lets
      /// SetVsanIscsiInitiatorGroup exclude the group without stopping the loop.
      /// </summary>
      private bool AddIscsiInitiatorToGroup(VsanIscsiInitiatorGroup iscsiInitiatorGroup,
         VsanApi_650.ManagedObjectReference clusterMoRef,
         string[] initiatorNames)
      {
         try
         {
            var request = new VsanApi_650.VsanVitAddIscsiInitiatorsToGroupRequestType()
                          {
                             _this =
                                _iscsiTargetSystem,
                             cluster = clusterMoRef,
                             initiatorGroupName = iscsiInitiatorGroup.Name,
                             initiatorNames = initiatorNames
                          };
            _vsanHealthServiceProxy.VsanVitAddIscsiInitiatorsToGroup(
               new VsanApi_650.VsanVitAddIscsiInitiatorsToGroupRequest(request));
         }
         catch (System.ServiceModel.FaultException fe)
         {
            // The fault is converted with the group's cluster and a resource key specific to
            // adding initiators, tagged with the current connection id.
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe,
               iscsiInitiatorGroup.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorAddingIscsiInitiatorToGroup",
               _client.VIClient.ConnectionId);
            // Reported instead of thrown, so the other groups and clusters in the batch are still
            // processed; the false return is the only signal to the caller.
            CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)error);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Mirrors AddIscsiInitiatorToGroup for removal: a fault is reported through ErrorService and
      /// the method returns false; success returns true.
      /// </summary>
      private bool RemoveIscsiInitiatorFromGroup(VsanIscsiInitiatorGroup iscsiInitiatorGroup,
         VsanApi_650.ManagedObjectReference clusterMoRef,
         string[] initiatorNames)
      {
         try
         {
            var request = new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromGroupRequestType()
                          {
                             _this =
                                _iscsiTargetSystem,
                             cluster = clusterMoRef,
                             initiatorGroupName = iscsiInitiatorGroup.Name,
                             initiatorNames = initiatorNames
                          };
            _vsanHealthServiceProxy.VsanVitRemoveIscsiInitiatorsFromGroup(
               new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromGroupRequest(request));
         }
         catch (System.ServiceModel.FaultException fe)
         {
            // Uses its own resource key so removal failures are told apart from add failures in
            // the reported error.
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe,
               iscsiInitiatorGroup.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiInitiatorFromGroup",
               _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)error);
            return false;
         }
         return true;
      }

      private void VerifyIscsiTargetSupported()
      {
         // Support is decided purely by the presence of the "iscsitargets" entry in the capability
         // set gathered for this connection.
         if (!_vsanCapabilities.Contains("iscsitargets"))
         {
            // Thrown as a client-side exception of NotSupported type with the InvalidArgument
            // category, so no server request has been made when it fires.
            throw ExceptionHelper.CreateClientSideException(
               "Storage_VsanServiceImpl_IscsiTargetCmdletsNotSupported",
               Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
               notSupportedExceptionType: typeof(ViCore.Types.V1.ErrorHandling.NotSupported),
               resourceService: ResourceHelper.ResourceService,
               connectionId: _client.VIClient.ConnectionId);
         }
      }
      #endregion

      /// <summary>
      /// Not supported in Vsan 6.5
      /// </summary>
      public Interop.V1.Task.TaskInterop ConfigureEncryption(
         Cluster cluster,
         bool? enableEncryption,
         bool? eraseDisksBeforeUse,
         bool? allowReducedRedundancy,
         Storage.Types.V1.Encryption.KmsCluster kmsCluster)
      {
         // Always throws; the resource message is formatted with the feature name and "6.6" as
         // arguments, and the parameters are never read.
         throw new Types.V1.ErrorHandling.VimException.ViError(
            "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
            Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
            String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
               "vSAN Encryption",
               "6.6"),
            Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
            connectionId: _client.VIClient.ConnectionId
         );
      }

      /// <summary>
      /// Not supported in Vsan 6.5
      /// </summary>
      public Interop.V1.Task.TaskInterop RekeyVsanClusterEncryption(Cluster cluster,
         bool deepRekey,
         bool? allowReducedRedundancy)
      {
         // Always throws the same not-supported error as ConfigureEncryption; no request is built
         // and the parameters are unused.
         throw new Types.V1.ErrorHandling.VimException.ViError(
            "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
            Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
            String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
               "vSAN Encryption",
               "6.6"),
            Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
            connectionId: _client.VIClient.ConnectionId
         );
      }

      public void RepairVsanObject(Cluster cluster)
      {
         // Validated outside the try block, so cluster errors propagate directly instead of being
         // reported as a repair failure.
         var clusterMoRef = ValidateClusterAndGetMoRef(cluster);
         try
         {
            // No object uuids are given, so the request names no specific objects.
            var request = new VsanApi_650.VsanHealthRepairClusterObjectsImmediateRequestType()
                          {
                             _this = _healthService, cluster = clusterMoRef, uuids = null
                          };
            // The server returns a task reference rather than a result; success is known only
            // after waiting on that task.
            var taskMoRef = _vsanHealthServiceProxy.VsanHealthRepairClusterObjectsImmediate(
               new VsanApi_650.VsanHealthRepairClusterObjectsImmediateRequest(request)).
               VsanHealthRepairClusterObjectsImmediateResponse.returnval;

            // Check if the task is successful
            string taskResult;
            // WaitForTask reports the outcome as a bool and places its result text in taskResult,
            // which becomes the message of the error built below.
            if (!WaitForTask(taskMoRef, out taskResult, cluster))
            {
               ViError error = new ViError("Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask",
                  Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation, taskResult, Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical, connectionId: _client.VIClient.ConnectionId);
               // Task failure is reported, not thrown, so RepairVsanObject returns normally both
               // after a failed task and after a fault.
               CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)error);
            }
         }
         catch (System.ServiceModel.FaultException fe)
         {
            var error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask",
               _client.VIClient.ConnectionId);
            // A fault from the repair call is reported with the same resource key as a failed
            // task, so both cases look alike to the caller.
            CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)error);
         }
      }

      #region Helper methods
      internal Interop.V1.Spbm.SpbmStoragePolicyInterop GetDefaultVsanStoragePolicy(
         ViCore.Types.V1.Inventory.Cluster cluster)
      {
         // Wraps the single cluster in a list because GetDatastoreStream takes a collection of
         // inventory objects.
         var clusterList = new List<ViCore.Interop.V1.VIObjectCoreInterop> {cluster as ClusterInterop};
         // Takes the first datastore whose Type is "vsan"; if none is returned, First throws
         // InvalidOperationException.
         var vsanDatastore = _client.VIClient.StorageService.GetDatastoreStream(clusterList, null, true, null).First(
               ds => ds.Type == "vsan");
         // The default policy is looked up from the vSAN datastore, not from the cluster itself.
         return _client.SpbmProfileService.GetDefaultPolicy(vsanDatastore);
      }
      #endregion

      #region Model conversion methods
      public IEnumerable<VsanRuntimeInfoInterop> GetVsanRuntimeInfo(
         ClusterInterop[] clusters)
      {
         // Always throws a not-supported error formatted with this feature's name and "6.6"; the
         // clusters argument is never read.
         throw new Types.V1.ErrorHandling.VimException.ViError(
            "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
            Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
            String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
               "Get vSAN runtime info",
               "6.6"),
            Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
            connectionId: _client.VIClient.ConnectionId
         );
      }
      #endregion

      public TaskInterop StartVsanClusterRebalance(Cluster cluster)
      {
         // Validation happens before the try block, so its exceptions are not turned into a
         // rebalance error.
         var clustersManagedObjectRef = ValidateClusterAndGetMoRef(cluster);
         // No target hosts are sent; the typed null only fixes the field's proxy array type.
         var targetHosts = (VsanApi_650.ManagedObjectReference[]) null;
         try
         {
            var request = new VsanApi_650.VsanRebalanceClusterRequestType
                          {
                             _this = _healthService,
                             cluster = clustersManagedObjectRef,
                             targetHosts = targetHosts
                          };

            // The call returns at once with a server task reference; the rebalance itself runs as
            // that task.
            var methodResponse = _vsanHealthServiceProxy.VsanRebalanceCluster(
               new VsanApi_650.VsanRebalanceClusterRequest(request));

            var taskMoRef = methodResponse.VsanRebalanceClusterResponse.returnval;
            // Copies the proxy reference, whose type field is lower-case, into the SDK
            // ManagedObjectReference that GetServerTask expects.
            var taskMorValue = new ManagedObjectReference
            {
               Type = taskMoRef.type,
               Value = taskMoRef.Value
            };

            // The factory attaches a RebalanceClusterTaskInfo for this cluster to the wrapped
            // task.
            return this.GetServerTask(taskMorValue,
               task => new RebalanceClusterTaskInfo(
                  cluster));
         }
         catch (System.ServiceModel.FaultException fe)
         {
            // Start failures are thrown, so the caller receives no task object.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe,
               cluster,
               "Storage_Impl_VsanServiceImpl_ErrorStartingClusterRebalance",
               _client.VIClient.ConnectionId);
         }
      }

      public TaskInterop StopVsanClusterRebalance(Cluster cluster)
      {
         // Same flow as StartVsanClusterRebalance: validate outside the try block, send with no
         // target hosts, and wrap the returned task.
         var clustersManagedObjectRef = ValidateClusterAndGetMoRef(cluster);
         var targetHosts = (VsanApi_650.ManagedObjectReference[]) null;
         try
         {
            var request = new VsanApi_650.VsanStopRebalanceClusterRequestType()
                          {
                             _this = _healthService,
                             cluster = clustersManagedObjectRef,
                             targetHosts = targetHosts
                          };

            var methodResponse = _vsanHealthServiceProxy.VsanStopRebalanceCluster(
               new VsanApi_650.VsanStopRebalanceClusterRequest(request));

            var taskMoRef = methodResponse.VsanStopRebalanceClusterResponse.returnval;
            var taskMorValue = new ManagedObjectReference
            {
               Type = taskMoRef.type,
               Value = taskMoRef.Value
            };

            // Uses the same RebalanceClusterTaskInfo type as start, so stop tasks carry the same
            // cluster information.
            return GetServerTask(taskMorValue, task => new RebalanceClusterTaskInfo(cluster));

         }
         catch (System.ServiceModel.FaultException fe)
         {
            // Stop failures are thrown with a stop-specific resource key.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorStoppingClusterRebalance",
               _client.VIClient.ConnectionId);
         }
      }

      public IEnumerable<VsanEvacuationPlanInterop> GetVsanEvacuationPlan(
         Sdk.Types.V1.VIObjectCore[] entity,
         VsanDataMigrationMode[] dataEvacuationMode)
      {
         // Always throws a not-supported error formatted with this feature's name and "6.6";
         // neither parameter is read.
         throw new Types.V1.ErrorHandling.VimException.ViError(
            "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
            Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
            String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
               "Get vSAN evacuation plan",
               "6.6"),
            Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
            connectionId: _client.VIClient.ConnectionId
         );
      }

      #region Utility methods

      private VsanApi_650.HostScsiDisk[] ConvertHostScsiDisk(EvteTo.Vim.HostScsiDisk[] diskArray)
      {
         // Builds one proxy disk per input disk, in the same order.
         var proxyHostScsiDiskArr = new List<VsanApi_650.HostScsiDisk>();
         foreach (var disk in diskArray)
         {
            // Copies capacity, path, location and canonical name directly. Only the three nullable
            // flags below need special handling.
            var proxyHostScsiDisk = new VsanApi_650.HostScsiDisk
                                    {
                                       capacity = new VsanApi_650.HostDiskDimensionsLba()
                                                  {
                                                     block = disk.Capacity.Block,
                                                     blockSize = disk.Capacity.BlockSize
                                                  },
                                       devicePath = disk.DevicePath,
                                       physicalLocation = disk.PhysicalLocation,
                                       // Common to ScsiLun Base Type
                                       canonicalName = disk.CanonicalName
                                    };
            // When the source value is null, the assignment inside ?? sets the Specified flag to
            // false and also yields false as the value. When it is non-null, the value is copied
            // and the Specified flag is left as constructed. The two lines below follow the same
            // pattern: Ssd = true gives ssd true, while Ssd = null gives ssd false and
            // ssdSpecified false.
            proxyHostScsiDisk.emulatedDIXDIFEnabled = disk.EmulatedDIXDIFEnabled ?? (proxyHostScsiDisk.emulatedDIXDIFEnabledSpecified = false);
            proxyHostScsiDisk.localDisk = disk.LocalDisk ?? (proxyHostScsiDisk.localDiskSpecified = false);
            proxyHostScsiDisk.ssd = disk.Ssd ?? (proxyHostScsiDisk.ssdSpecified = false);
            // Always creates a disk-info object, even when the source has none, so the proxy disk
            // never carries a null vsanDiskInfo; its fields then stay at their defaults.
            proxyHostScsiDisk.vsanDiskInfo = new VsanApi_650.VsanHostVsanDiskInfo();
            // Sometimes VsanDiskInfo is null
            if (disk.VsanDiskInfo != null)
            {
               proxyHostScsiDisk.vsanDiskInfo.formatVersion = disk.VsanDiskInfo.FormatVersion;
               proxyHostScsiDisk.vsanDiskInfo.vsanUuid = disk.VsanDiskInfo.VsanUuid;
            }
            proxyHostScsiDiskArr.Add(proxyHostScsiDisk);
         }
         return proxyHostScsiDiskArr.ToArray();
      }

      private VsanSpaceUsageInterop GetVsanSpaceUsageFromProxy(Cluster cluster,
         VsanApi_650.VsanSpaceUsage spaceUsage)
      {
         // Optional values stay null unless the matching Specified flag is set, so "not reported"
         // differs from zero.
         decimal? freeCapacity = null;
         if (spaceUsage.freeCapacityBSpecified)
            freeCapacity = VsanProxyObjectHelper.GetGBFromBytes(spaceUsage.freeCapacityB);

         decimal? primaryCapacity = null;
         decimal? overhead = null;
         // Overview figures are read only when the overview block is present; otherwise both stay
         // null.
         if (spaceUsage.spaceOverview != null)
         {
            if (spaceUsage.spaceOverview.overheadBSpecified)
               overhead = VsanProxyObjectHelper.GetGBFromBytes(spaceUsage.spaceOverview.overheadB);
            if (spaceUsage.spaceOverview.primaryCapacityBSpecified)
               primaryCapacity = VsanProxyObjectHelper.GetGBFromBytes(spaceUsage.spaceOverview.primaryCapacityB);
         }

         decimal? vdiskUsage = null;
         decimal? namespaceUsage = null;
         decimal? fileSystemOverhead = null;
         decimal? checksumOverhead = null;
         decimal? iscsiTargetUsage = null;
         decimal? iscsiLunUsage = null;
         if (spaceUsage.spaceDetail != null && spaceUsage.spaceDetail.spaceUsageByObjectType != null)
         {
            // Each summary is matched by its objType against six names. Other types are ignored,
            // and if a type appears twice, the later entry wins.
            foreach (var objectSpaceSummary in spaceUsage.spaceDetail.spaceUsageByObjectType)
            {
               switch (objectSpaceSummary.objType)
               {
                  case "checksumOverhead":
                     checksumOverhead = VsanProxyObjectHelper.GetGBFromBytes(objectSpaceSummary.usedB);
                     break;
                  case "vdisk":
                     vdiskUsage = VsanProxyObjectHelper.GetGBFromBytes(objectSpaceSummary.usedB);
                     break;
                  case "fileSystemOverhead":
                     fileSystemOverhead = VsanProxyObjectHelper.GetGBFromBytes(objectSpaceSummary.usedB);
                     break;
                  case "namespace":
                     namespaceUsage = VsanProxyObjectHelper.GetGBFromBytes(objectSpaceSummary.usedB);
                     break;
                  case "iscsiTarget":
                     iscsiTargetUsage = VsanProxyObjectHelper.GetGBFromBytes(objectSpaceSummary.usedB);
                     break;
                  case "iscsiLun":
                     iscsiLunUsage = VsanProxyObjectHelper.GetGBFromBytes(objectSpaceSummary.usedB);
                     break;
               }
            }
         }

         // Total capacity is converted without a Specified check; the other arguments are passed
         // in the constructor's positional order, which must be kept when adding fields.
         return new VsanSpaceUsageImpl(cluster,
            VsanProxyObjectHelper.GetGBFromBytes(spaceUsage.totalCapacityB), freeCapacity,
            vdiskUsage, namespaceUsage, fileSystemOverhead, checksumOverhead,
            primaryCapacity, overhead, iscsiTargetUsage, iscsiLunUsage);
      }

      // Convert Iscsi default config spec set by the user to
      // the format understandable by the Server
      private VsanApi_650.VsanIscsiTargetServiceDefaultConfigSpec GetIscsiDefaultConfigSpecProxy(
         string defaultNetworkInterface,
         int? defaultTcpPort,
         VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType,
         string defaultIncomingChapUser,
         SecureString defaultIncomingChapSecret,
         string defaultOutgoingChapUser,
         SecureString defaultOutgoingChapSecret)
      {
         // Returns null when every argument is null, so no default-config spec is sent. Any single
         // non-null value causes a spec to be built.
         if (defaultNetworkInterface != null || defaultTcpPort.HasValue ||
             defaultIscsiAuthenticationType.HasValue || defaultIncomingChapUser != null ||
             defaultIncomingChapSecret != null || defaultOutgoingChapUser != null ||
             defaultOutgoingChapSecret != null)
         {
            // When the port is absent, port becomes 0 with portSpecified false; port 4000 gives
            // 4000 with portSpecified true. The auth spec may still be null if only the interface
            // or port was given.
            return new VsanApi_650.VsanIscsiTargetServiceDefaultConfigSpec()
                   {
                      networkInterface = defaultNetworkInterface,
                      portSpecified = defaultTcpPort.HasValue,
                      port = defaultTcpPort.GetValueOrDefault(),
                      iscsiTargetAuthSpec = GetIscsiTargetAuthSpecProxy(defaultIscsiAuthenticationType,
                         defaultIncomingChapUser, defaultIncomingChapSecret,
                         defaultOutgoingChapUser, defaultOutgoingChapSecret)
                   };
         }
         return null;
      }

      // Convert Iscsi target auth spec set by the user to
      // the format understandable by the Server
      private VsanApi_650.VsanIscsiTargetAuthSpec GetIscsiTargetAuthSpecProxy(
         VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType,
         string defaultIncomingChapUser, SecureString defaultIncomingChapSecret,
         string defaultOutgoingChapUser, SecureString defaultOutgoingChapSecret)
      {
         // Same rule as the outer spec: an auth spec is built only if at least one authentication
         // argument is non-null.
         if (defaultIscsiAuthenticationType.HasValue || defaultIncomingChapUser != null ||
             defaultIncomingChapSecret != null || defaultOutgoingChapUser != null ||
             defaultOutgoingChapSecret != null)
         {
            string authType = null;
            if (defaultIscsiAuthenticationType.HasValue)
            {
               // The enum is turned into the server's string form through Utilities; authType
               // stays null when no type was given.
               authType = Utilities.GetVsanIscsiAuthenticationTypeString(
                  defaultIscsiAuthenticationType.GetValueOrDefault());
            }
            // Incoming CHAP values map to the AttachToTarget fields and outgoing values to the
            // AttachToInitiator fields. The SecureStrings are converted to plain strings because
            // the proxy fields are strings.
            return new VsanApi_650.VsanIscsiTargetAuthSpec()
                   {
                      authType = authType,
                      userNameAttachToTarget = defaultIncomingChapUser,
                      userSecretAttachToTarget = defaultIncomingChapSecret == null
                         ? null
                         : CommonUtil.ConvertSecureStringToString(defaultIncomingChapSecret),
                      userNameAttachToInitiator = defaultOutgoingChapUser,
                      userSecretAttachToInitiator = defaultOutgoingChapSecret == null
                         ? null
                         : CommonUtil.ConvertSecureStringToString(defaultOutgoingChapSecret)
                   };
         }
         return null;
      }

      private VsanApi_650.ManagedObjectReference ConvertToMoRefProxy(string id)
      {
         string type;
         string value;
         // MoHelper splits the id into its type and value parts, which become the two fields of
         // the proxy reference.
         MoHelper.GetTypeAndValueById(id, out type, out value);
         return new VsanApi_650.ManagedObjectReference() {type = type, Value = value};
      }
      #endregion
      private VsanStatSampleInterop[] ConvertPerformanceMetricsResult(
         Dictionary<string, VIObjectCore> entityRefToEntityMap,
         VsanApi_650.VsanPerfEntityMetricCSV[] results, string[] names)
      {
         // A null result set yields null, not an empty array, so callers must handle both.
         if (results == null)
         {
            return null;
         }

         var vsanStatSampleList = new List<VsanStatSampleInterop>();
         // Iterate over result
         // Iterate over each entity realted information
         foreach (var entityResult in results)
         {
            // An entity whose value array is null adds no samples and is skipped silently.
            VsanApi_650.VsanPerfMetricSeriesCSV[] metricResultDataArr = entityResult.value;
            // It's possible that one of the entity has no metric information
            // because of vsan stats master related issues
            if (metricResultDataArr != null)
            {
               // Iterate over the entiry metric
               foreach (var metricResultData in metricResultDataArr)
               {
                  // Get the timestamp
                  string[] timestampArray =
                     entityResult.sampleInfo.Split(new char[]
                                                   {
                                                      ','
                                                   });
                  // Get the raw vsan performance values.
                  string[] metricValueArray = metricResultData.values.Split(new char[]
                                              {
                                                 ','
                                              });
                  // Timestamps come from the entity's sampleInfo and values from each metric's
                  // values, both comma-separated and paired by index. The loop length follows the
                  // timestamp count, so values must hold at least that many entries.
                  var totalSampleCount = timestampArray.Length;
                  // Find the friendly vsan metric name
                  string friendlyMetricNameKey;
                  // Metrics whose label has no friendly name in the constant map are skipped
                  // entirely.
                  if (VsanConstants.GetPerfMetricToFriendlyMetricNameMap().TryGetValue(metricResultData.metricId.label, out friendlyMetricNameKey))
                  {
                     var unit = VsanProxyObjectHelper.GetUnit(friendlyMetricNameKey.ToLower());
                     // The stat name is the entity's view name, a dot, and the friendly metric
                     // name; view "X" with metric "Y" gives "X.Y".
                     var entityStatRef = VsanProxyObjectHelper.GetViewFromEntityRef(entityResult.entityRefId) + "." +
                                         friendlyMetricNameKey;
                     for (var idx = 0; idx < totalSampleCount; idx++)
                     {
                        // Parsed with DateTime.Parse under the current culture and then converted
                        // with ToLocalTime when the sample is built.
                        var timestamp = DateTime.Parse(timestampArray[idx]);
                        string value = metricValueArray[idx];
                        // entityRefToEntityMap must contain every entityRefId in the results,
                        // otherwise the indexer throws KeyNotFoundException. The value stays a raw
                        // string.
                        var currentVsanStatSample = new VsanStatSampleImpl(entityRefToEntityMap[entityResult.entityRefId], entityStatRef, timestamp.ToLocalTime(), value, unit);
                        vsanStatSampleList.Add(currentVsanStatSample);
                     }
                  }
               }
            }
         }
         return vsanStatSampleList.ToArray();
      }
   }
}
