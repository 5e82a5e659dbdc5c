/*
 * Turns finished vSAN task results into the objects a cmdlet returns, and adds a few query helpers
 * for the same service. VsanTaskResultConverter reads the name of the task's cmdlet info and hands
 * the task and its TaskInfo to one converter per operation. Each converter returns true when it
 * has produced a result, which may be null, and false when the cmdlet info is missing, of the
 * wrong kind or incomplete. Converters take host, cluster, disk or fault domain names from
 * task.CmdletTaskInfo and look up the resulting inventory objects through other methods of this
 * class. Failures for single items inside a task are sent to the shared error service instead of
 * being thrown, so one bad item does not stop the others from being processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;

using V1Vim = EvteTo.Vim;
using V1Vsan = EvteTo.Vsan.Views;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.Vim;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using CommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Yields the VCHost string stored in the cmdlet info. It returns false with a null result
      /// when the info is not InitializeVsanHCIMeshDatastoreSourceInfo or when VCHost is null.
      /// </summary>
      private bool InitializeVsanHCIMeshDatastoreSourceConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task,
                                                            TaskInfo info,
                                                            out object result)
      {
         if ((task.CmdletTaskInfo != null) &&
              (task.CmdletTaskInfo is InitializeVsanHCIMeshDatastoreSourceInfo))
         {
            string vcHost = (task.CmdletTaskInfo as InitializeVsanHCIMeshDatastoreSourceInfo).VCHost;
            if (vcHost == null)
            {
               result = null;
               return false;
            }

            result = vcHost;
         }
         else
         {
            result = null;
            return false;
         }

         return true;
      }

      /// <summary>
      /// Handles two request kinds. A disk group request returns disk groups, and a single capacity
      /// disk request returns the disk named by DiskToReturn. The flags set in the first branch
      /// decide which lookup runs for each mapping result. The method returns false only when the
      /// cmdlet info is unusable; otherwise it returns true with a list, which is empty when
      /// info.Result is not a VsanHostDiskMapResult array.
      /// </summary>
      public bool InitializeDisksResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task,
                                                  TaskInfo info,
                                                  out object result)
      {
         VMHost vmHost;
         bool isCapacityDisk;
         string capacityDiskId;

         if (task.CmdletTaskInfo != null)
         {
            if (task.CmdletTaskInfo is InitializeDiskGroupTaskInfo)
            {
               vmHost = (task.CmdletTaskInfo as InitializeDiskGroupTaskInfo).VMHost;
               capacityDiskId = null;
               isCapacityDisk = false;

               if (vmHost == null)
               {
                  result = null;
                  return false;
               }
            }
            else if (task.CmdletTaskInfo is InitializeDiskTaskInfo)
            {
               // A single disk request returns the disk itself, so its canonical name is kept for
               // the lookup below.
               vmHost = (task.CmdletTaskInfo as InitializeDiskTaskInfo).VMHost;
               isCapacityDisk = true;
               capacityDiskId = (task.CmdletTaskInfo as InitializeDiskTaskInfo).DiskToReturn.CanonicalName;

               if (vmHost == null)
               {
                  result = null;
                  return false;
               }
            }
            else 
            {
               result = null;
               return false;
            }
         }
         else
         {
            result = null;
            return false;
         }

         var resultObjects = new List<object>();
         if (info != null && info.Result != null && info.Result is VsanHostDiskMapResult[])
         {
            foreach (VsanHostDiskMapResult vsanHostDiskMapResult in info.Result as VsanHostDiskMapResult[])
            {
               // Errors are collected before the Mapping check, so a result that produced no
               // mapping still has its failures reported.
               List<string> errors = GetDiskMappingErrors(vsanHostDiskMapResult);

               if (vsanHostDiskMapResult.Mapping != null)
               {
                  VsanHostDiskMapping obj = vsanHostDiskMapResult.Mapping;

                  if (isCapacityDisk)
                  {
                     // First throws if the lookup returns no disk for this host and canonical
                     // name.
                     VsanDiskInterop capacityDisk = GetVsanDiskByVMHost(new[] { vmHost }, new[] { capacityDiskId }).First();
                     resultObjects.Add(capacityDisk);
                  }
                  else
                  {
                     // The new disk group is located by the canonical name of the mapping's cache
                     // SSD on the host from the task info.
                     VsanDiskGroupInterop vsanDiskGroup = GetVsanDiskGroupByVMHost(new VMHostInterop[] { vmHost as VMHostInterop }, new[] { obj.Ssd.CanonicalName}).First();
                     resultObjects.Add(vsanDiskGroup);
                  }
               }

               if (errors.Count > 0)
               {
                  string messages = string.Join(Environment.NewLine, errors.ToArray());
                  // The severity is Warning when a mapping was still created, which is partial
                  // success, and Error when none was. For example, a group whose mapping exists
                  // but where one disk failed is reported as a warning.
                  var error = new VimException("Storage_Impl_VsanService_CreatingMappingFailed",
                                             ErrorCategory.InvalidArgument, messages,
                                             vsanHostDiskMapResult.Mapping != null ?
                                             VimExceptionSeverity.Warning : VimExceptionSeverity.Error, vsanHostDiskMapResult);
                  // The error is processed instead of thrown, so the loop continues with the
                  // remaining mapping results.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               }
            }
         }

         result = resultObjects;

         return true;
      }

      /// <summary>
      /// Reports one error for each removed disk whose result carries a fault, then always succeeds
      /// with a null result, since removal has nothing to return.
      /// </summary>
      public bool RemoveDiskResultConverter(EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop task,
                                             TaskInfo info,
                                             out object result)
      {
         if (info != null && info.Result != null && info.Result is VsanHostDiskResult[])
         {
            foreach (VsanHostDiskResult vsanHostDiskResult in (VsanHostDiskResult[]) info.Result)
            {
               if (vsanHostDiskResult.Error != null)
               {
                  var error = new VimException("Storage_Impl_VsanService_RemoveDiskResultConverter", ErrorCategory.InvalidOperation, vsanHostDiskResult.Error.LocalizedMessage, VimExceptionSeverity.Error);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               }
            }
         }
         result = null;

         return true;
      }

      /// <summary>
      /// Produces no object. It returns true only when task info is present.
      /// </summary>
      private bool UpdateVsanDiskFormatTaskConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task,
                                                     TaskInfo info,
                                                     out object result)
      {
         if (info != null)
         {
            _ = (task.CmdletTaskInfo as UpdateVsanDiskFormatTaskInfo).Cluster;
            result = null;

            return true;
         }
         result = null;
         return false;
      }

      /// <summary>
      /// Builds the storage performance test result for the cluster in the cmdlet info, identified
      /// by the key of the finished task. It returns false when task info is absent.
      /// </summary>
      private bool TestStoragePerformanceTaskConvertor(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task,
                                                            TaskInfo info,
                                                            out object result)
      {
         if (info != null)
         {
            Cluster cluster = (task.CmdletTaskInfo as TestStoragePerformanceTaskInfo).Cluster;
            VsanStoragePerformanceTestResultInterop resultObject = GetVsanStoragePerformanceResult(cluster, 0, info.Key);
            result = resultObject;

            return true;
         }
         result = null;
         return false;
      }

      /// <summary>
      /// Lists the group-level failure first, then one message for each failing disk in result
      /// order. A null DiskResult counts as empty. For example, a group error plus two failed disks
      /// gives three messages.
      /// </summary>
      private static List<string> GetDiskMappingErrors(VsanHostDiskMapResult vsanHostDiskMapResult)
      {
         var errors = new List<string>();
         if (vsanHostDiskMapResult.Error != null)
         {
            errors.Add(string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskGroupMappingFailed, vsanHostDiskMapResult.Error.LocalizedMessage));
         }

         foreach (VsanHostDiskResult diskResult in vsanHostDiskMapResult.DiskResult ?? Enumerable.Empty<VsanHostDiskResult>())
         {
            if (diskResult.Error != null)
            {
               errors.Add(string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskMappingFailed, diskResult.Error.LocalizedMessage));
            }
         }

         return errors;
      }

      /// <summary>
      /// Serves both fault domain operations and encryption reconfiguration or rekey. Cmdlet info
      /// of any other type, or null cmdlet info, gives success with a null result.
      /// </summary>
      private bool VsanClusterReconfigResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task,
                                                      TaskInfo info,
                                                      out object result)
      {
         object resultObj = null;

         if (task.CmdletTaskInfo != null)
         {
            if (task.CmdletTaskInfo is FaultDomainTaskInfo)
            {
               // Child tasks are awaited before the fault domain is read back, so the lookup comes
               // after they finish.
               WaitForChildTasks(info.Key);

               FaultDomainTaskInfo fdInfo = task.CmdletTaskInfo as FaultDomainTaskInfo;

               if (fdInfo.Cluster == null)
               {
                  result = null;
                  return false;
               }

               switch (fdInfo.OperationType)
               {
                  // Create and Update return the fault domain found by name in the cluster, or
                  // null when the lookup finds none.
                  case FaultDomainOperationType.Create:
                  case FaultDomainOperationType.Update:
                     resultObj = GetVsanFaultDomain(new ClusterInterop[] { fdInfo.Cluster as ClusterInterop }, null, new string[] { fdInfo.FaultDomainName }).FirstOrDefault();
                     break;
                  // A deleted fault domain has nothing to return, so the result stays null and the
                  // method still succeeds.
                  case FaultDomainOperationType.Delete:
                     break;
                  // An operation type not listed here is treated as unconvertible.
                  default:
                     result = null;
                     return false;
               }
            }
            else if (task.CmdletTaskInfo is ConfigureEncryptionTaskInfo)
            {
               ConfigureEncryptionTaskInfo cecInfo = task.CmdletTaskInfo as ConfigureEncryptionTaskInfo;
               // Encryption changes return the cluster's configuration as read after the task.
               resultObj = GetUpdatedVsanClusterConfiguration(cecInfo.Cluster);
            }
            else if (task.CmdletTaskInfo is RekeyVsanClusterTaskInfo)
            {
               resultObj = null;
            }
         }

         result = resultObj;
         return true;
      }

      /// <summary>
      /// Delegates to the shared utility using this service's task manager and client.
      /// </summary>
      private void WaitForChildTasks(string taskKey)
      {
         Utilities.WaitForChildTasks(taskKey, _vimTaskManager, _client);
      }

      /// <summary>
      /// Routes by the cmdlet info name. Unknown names leave the result null and return false.
      /// RemoveDiskMapping_Task and RebalanceCluster succeed with null without reading the task
      /// result, and VsanClusterReconfig and VsanEncryptedClusterRekey_Task share one converter.
      /// </summary>
      public bool VsanTaskResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo taskInfo, out object convertedResult)
      {
         bool convertDone = false;
         switch (task.CmdletTaskInfo.Name.ToString())
         {
            case "RemoveDiskMapping_Task":
               convertedResult = null;
               convertDone = true;
               break;
            case "RemoveDisk_Task":
               convertDone = RemoveDiskResultConverter(task, taskInfo, out convertedResult);
               break;
            case "VsanClusterReconfig":
               convertDone = VsanClusterReconfigResultConverter(task, taskInfo, out convertedResult);
               break;
            case "InitialiseDiskMappings":
               convertDone = InitializeDisksResultConverter(task, taskInfo, out convertedResult);
               break;
            case "InitializeVsanStoragePoolDisk":
               convertDone = InitializeVsanStoragePoolDiskResultConverter(task, taskInfo, out convertedResult);
               break;
            case "InitializeVsanDirectDisk":
               convertDone = InitializeVsanDirectDiskResultConverter(task, taskInfo, out convertedResult);
               break;
            case "InitializeVsanHCIMeshDatastoreSource":
               convertDone = InitializeVsanHCIMeshDatastoreSourceConverter(task, taskInfo, out convertedResult);
               break;
            case "TestStoragePerformanceTask":
               convertDone = TestStoragePerformanceTaskConvertor(task, taskInfo, out convertedResult);
               break;
            case "UpdateVsanDiskFormat_Task":
               convertDone = UpdateVsanDiskFormatTaskConverter(task, taskInfo, out convertedResult);
               break;
            case "IscsiTarget":
               convertDone = VsanIscsiTargetResultConverter(task, taskInfo, out convertedResult);
               break;
            case "VsanEncryptedClusterRekey_Task":
               convertDone = VsanClusterReconfigResultConverter(task, taskInfo, out convertedResult);
               break;
            case "RebalanceCluster":
               convertDone = true;
               convertedResult = null;
               break;
            case "FileService":
               convertDone = VsanFileServiceResultConverter(task, taskInfo, out convertedResult);
               break;
            default:
               convertedResult = null;
               break;
         }

         return convertDone;
      }

      /// <summary>
      /// Returns the universal VSAN configuration for the specified cluster/s;
      /// if no cluster is specified - all clusters will be returned
      /// </summary>
      public IEnumerable<VsanClusterConfigurationInterop> GetVsanClusterConfiguration(Cluster[] cluster)
      {
         // The query is refused with a ViError when the connected server does not report the
         // capability held in _getPreferredFaultDomainFixed.
         if (!_client.VsanViewService.IsVsanCapabilitySupported(_getPreferredFaultDomainFixed))
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
                              ErrorCategory.InvalidOperation,
                              Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
                              VimExceptionSeverity.Error, connectionId: _client.VIClient.ConnectionId);
         }

         IEnumerable<V1Vim.ClusterComputeResource> clustersView = null;

         // A null or empty cluster array selects every cluster visible on the connection.
         if (CommonUtil.IsEmpty(cluster))
         {
            // Only the name property is requested, because each view is used only to create a
            // lazily initialized cluster.
            clustersView = ViewUtils.GetAllClusterViews(_client.StorageVimClient, _client.VIClient, new[] { "name" });
         }
         else
         {
            clustersView = ViewUtils.GetClusterViewsById(_client.StorageVimClient, _client.VIClient, cluster.Select(c => c.Id).ToList(), new[] { "name" });
         }

         var clusterConfigurationList = new List<VsanClusterConfigurationInterop>();
         // Each view becomes one configuration object, so the output keeps the order and count of
         // the views returned.
         clusterConfigurationList.AddRange(clustersView.Select(p => new VsanClusterConfigurationImpl(_client, (Cluster) GetLazyInitClusterFromView(p))));

         return clusterConfigurationList;
      }


      /// <summary>
      /// Combines the highest supported disk format version with the upgrade preflight check for
      /// the same cluster reference. A fault from either call is rethrown as a ViError tied to the
      /// cluster and connection.
      /// </summary>
      internal VsanDiskFormatCompatibility GetVsanDiskFormatCompatibility(Cluster cluster)
      {
         try
         {
            var clusterMoRef = cluster.Id.ConvertToMoRef();
            var supportedFormat = _upgradeSystemService.RetrieveSupportedVsanFormatVersion(clusterMoRef);
            var result = _upgradeSystemService.PerformVsanUpgradePreflightCheckEx(clusterMoRef);
            string[] issues = null;
            // Only the message text of each preflight issue is kept. When the check reports no
            // issues, the array passed on stays null.
            if (result.Issues != null)
            {
               issues = Array.ConvertAll(result.Issues, (p) => p.Msg);
            }

            return new VsanDiskFormatCompatibilityImpl(supportedFormat, result.IsSupported, issues);
         }
         catch (System.ServiceModel.FaultException faultException)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(faultException, cluster, "Storage_Impl_VsanServiceImpl_ErrorFetchingVsanDiskFormatCompatibility", _client.VIClient.ConnectionId);
         }
      }

      // Converts a vSAN Health check threshold from the view to the exposed object
      internal VsanHealthCheckThreshold[] convertVsanHealthCheckThreshold(V1Vsan.VsanHealthThreshold[] vsanHealthThresholds)
      {
         // A null input and an empty input both return null rather than an empty array. Otherwise
         // the output has one entry for each input threshold at the same index; for example, two
         // view thresholds give a two-element array in the same order.
         VsanHealthCheckThreshold[] convertedHealthThresholds = null;
         if (vsanHealthThresholds != null)
         {
            if (vsanHealthThresholds.Length != 0)
            {
               convertedHealthThresholds = new VsanHealthCheckThreshold[vsanHealthThresholds.Length];
               for (int i = 0; i < vsanHealthThresholds.Length; i++)
               {
                  long yellowThreshold = vsanHealthThresholds[i].YellowValue;
                  long redThreshold = vsanHealthThresholds[i].RedValue;
                  bool? isHealthCheckUsingThreshold = vsanHealthThresholds[i].Enabled;
                  // The view's target value is mapped to the exposed threshold target enum before
                  // the object is built.
                  VsanHealthCheckThresholdTarget healthCheckThresholdTarget = GetHealthCheckThresholdTarget(vsanHealthThresholds[i].Target);
                  VsanHealthCheckThreshold convertedHealthThreshold = new VsanHealthCheckThresholdImpl(isHealthCheckUsingThreshold, redThreshold, yellowThreshold, healthCheckThresholdTarget);
                  convertedHealthThresholds[i] = convertedHealthThreshold;
               }
            }
         }
         return convertedHealthThresholds;
      }
   }
}
