using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using VsanFileShareConfig = EvteTo.Vsan.Views.VsanFileShareConfig;
using VsanFileShareNetPermission = EvteTo.Vsan.Views.VsanFileShareNetPermission;
using VsanFileShareQuerySpec = EvteTo.Vsan.Views.VsanFileShareQuerySpec;
using VsanResourceCheckStatus = EvteTo.Vsan.Views.VsanResourceCheckStatus;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using CommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService {

      #region VsanService interop methods

      #region EnterMaintennceMode related methods
      /// <summary>
      /// Fetch Accessbility and Compliance report for VsanEnterMaintenanceMode issue including
      /// Accessbilty report and Compliance report.
      /// </summary>
      /// <returns>Compliance and Accessbility Report</returns>
      public VsanEnterMaintenanceModeReportInterop GetAccessbilityAndComplianceReportOfEMM(VMHost vmHost, string evacuationMode)
      {
         VsanEnterMaintenanceModeAccessibilityAndComplianceReportImpl result = null;
         VsanResourceCheckStatus vsanResult = GetVsanResourceCheck(vmHost, evacuationMode);
         if (vsanResult != null)
         {
            VsanObject[] vsanInAccessibilityObject = null;
            // Maintain order of non compliant objects followed by inaccessible objects
            List<string> totalVsanObjectIds = new List<string>();
            // Inaccessible ids are added first, then non-compliant ids. Distinct keeps the first
            // occurrence, so an object in both lists is fetched once and appears in both reports.
            if (vsanResult.Result.InaccessibleObjects != null)
            {
               totalVsanObjectIds.AddRange(vsanResult.Result.InaccessibleObjects);
            }
            VsanObject[] vsanNonCompleteObject = null;
            if (vsanResult.Result.NonCompliantObjects != null)
            {
               totalVsanObjectIds.AddRange(vsanResult.Result.NonCompliantObjects);
            }

            // Compute Accessbility and Compliance report using single call to GetVSANObjectById
            // Fetch Inaccessible objects and Non Compliant objects filtered from single call
            var vsanObjects = GetVsanObjectById(totalVsanObjectIds.Distinct().ToArray());
            // Each report is filtered from the single fetch. A list left null by the server stays
            // null in the report and does not become empty.
            if (vsanResult.Result.InaccessibleObjects != null)
            {
               vsanInAccessibilityObject = vsanObjects.Where(p => vsanResult.Result.InaccessibleObjects.Contains(p.Id)).ToArray();
            }
            if (vsanResult.Result.NonCompliantObjects != null)
            {
               vsanNonCompleteObject = vsanObjects.Where(p => vsanResult.Result.NonCompliantObjects.Contains(p.Id)).ToArray();
            }
            // Returns null when the resource check gives no result.
            result = new VsanEnterMaintenanceModeAccessibilityAndComplianceReportImpl(vsanInAccessibilityObject, vsanNonCompleteObject, vmHost, evacuationMode, vsanResult.Result.Status);
         }
         return result;
      }
      #endregion EnterMaintennceMode related methods

      #region VsanFileServices

      private void VerifyFileServiceSupported() {
         // File service calls need vSAN API 7.0 or later. Older endpoints fail here with a
         // NotSupported client-side error before any request is sent.
         if (!_client.VsanViewService.IsVsanApiVersionSupported(7, 0, null, false)) {
            throw ExceptionHelper.CreateClientSideException("Storage_VsanServiceImpl_FileServiceCmdletsNotSupported", VimException.ErrorCategory.NotImplemented, null, null, typeof(EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling.NotSupported), ResourceHelper.ResourceService, _client.VIClient.ConnectionId); }
      }

      /// <summary>
      /// Converts Vsan FileService task results into the expected results of Vsan File Service cmdlets from the StorageClient
      /// </summary>
      private bool VsanFileServiceResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, TaskInfo info, out object result) {
         object vsanFileServiceTaskResult = null;

         if (task.CmdletTaskInfo != null) {
            if (task.CmdletTaskInfo is FileServiceTaskInfo) {
               // Child tasks must finish before the resulting object is queried. Otherwise a share
               // or domain that is still being created could come back missing or stale.
               WaitForChildTasks(info.Key);

               FileServiceTaskInfo VsanTaskInfo = task.CmdletTaskInfo as FileServiceTaskInfo;
               switch (VsanTaskInfo.OperationType) {
                  // Deletes have no object to return, so the result is null while the conversion
                  // still counts as successful.
                  case FileServiceOperationType.DeleteFileShare:
                  case FileServiceOperationType.DeleteFileShareSnapshot:
                     break;
                  case FileServiceOperationType.CreateFileShare:
                  case FileServiceOperationType.UpdateFileShare:
                     //The task failed to complete and we could not get an associated file service domain
                     if (VsanTaskInfo.Domain == null) {
                        result = null;
                        return false;
                     }

                     // The share is looked up again by its requested name in its domain. For an
                     // update, this is the edited name, or the old name if none was supplied.
                     vsanFileServiceTaskResult = GetVsanFileShare(null, new [] { VsanTaskInfo.FileShareName }, new VsanFileServiceDomainInterop[] { VsanTaskInfo.Domain }).FirstOrDefault();
                     break;
                  case FileServiceOperationType.CreateFileShareSnapshot:
                     //The task failed to complete and we could not get an associated FileShare or we have incomplete data to associate with a new snapshot
                     if (VsanTaskInfo.FileShare == null || VsanTaskInfo.FileShareSnapshotName == null) {
                        result = null;
                        return false;
                     }

                     vsanFileServiceTaskResult = GetVsanFileShareSnapshot(new VsanFileShareInterop[] { VsanTaskInfo.FileShare }, new [] { VsanTaskInfo.FileShareSnapshotName }, null, null).FirstOrDefault();
                     break;
                  default:
                     result = null;
                     return false;
               }
            } else if (task.CmdletTaskInfo is FileServiceDomainTaskInfo) {
               WaitForChildTasks(info.Key);

               FileServiceDomainTaskInfo VsanTaskInfo = task.CmdletTaskInfo as FileServiceDomainTaskInfo;
               switch (VsanTaskInfo.OperationType) {
                  case FileServiceOperationType.CreateFileServiceDomain:
                  case FileServiceOperationType.UpdateFileServiceDomain:
                     if (VsanTaskInfo.Cluster == null) {
                        result = null;
                        return false;
                     }
                     // Unlike the share cases, this returns the whole sequence from the domain
                     // query and not a single element.
                     vsanFileServiceTaskResult = GetVsanFileServiceDomain(new [] { VsanTaskInfo.FileServiceDomainName }, new Cluster[] { VsanTaskInfo.Cluster });
                     break;
                  case FileServiceOperationType.DeleteFileServiceDomain:
                     break;
                  default:
                     result = null;
                     return false;
               }
            }
         }
         // Tasks without file-service task info also reach this point and succeed with a null
         // result.
         result = vsanFileServiceTaskResult;
         return true;
      }

      /// <summary>
      /// Creates a new network permission entry for a file share
      /// </summary>
      /// <param name="allowRoot">Whether or not the root user of this machine is allowed to mount the file share</param>
      /// <param name="ipSetOrSubnet">The IP address or CIDR subnet that will be handled by this permission</param>
      /// <param name="permission">What permission to associate with all clients that match the ipSetOrSubnet parameter</param>
      /// <returns>The new VsanFileShareNetworkPermission instance with the given settings</returns>
      public VsanFileShareNetworkPermissionInterop NewVsanFileShareNetworkPermission(bool allowRoot, String ipSetOrSubnet, VsanFileShareAccessType permission) {
         return new VsanFileShareNetworkPermissionImpl(allowRoot, ipSetOrSubnet, permission);
      }

      public VsanFileServerIPConfigInterop NewVsanFileServerIPConfig(string gateway, bool isPrimary, string ipAddress, string subnetMask, string fqdn) {
         return new VsanFileServerIPConfigImpl(gateway, isPrimary, ipAddress, subnetMask, fqdn);
      }

      public IEnumerable<VsanFileShareInterop> GetVsanFileShareById(string[] ids) {
         if (ids == null) {
            throw new ArgumentNullException("ids");
         }

         // Only ids without wildcard characters are kept; ids containing wildcards are dropped
         // silently. If nothing remains, an empty sequence is returned without querying any
         // cluster.
         var wildCardIds = ids.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));
         if (!wildCardIds.Any()) {
            return new List<VsanFileShareInterop>().AsEnumerable();
         }

         // Ids are matched by filtering every file share from every vSAN cluster, so the cost
         // grows with all shares visible, not with the number of ids requested.
         return CommonUtil.FilterStream(GetVsanFileShare(null, null, null), "Id", new List<string>(wildCardIds), true);
      }

      /// <summary>
      /// Gets file shares that match the criteria given or just gets all file shares anywhere if no filter is given.
      /// Also param names may use wildcards. If clusters and domain are given, the results are the intersection of them.
      /// If only one or the other is given, the results will be client side filtered to respect both criteria.
      /// </summary>
      /// <param name="names">File share name(s)</param>
      /// <param name="domain">File Service Domain</param>
      /// <returns>A list of all file share instances that match the given filter criteria</returns>
      public IEnumerable<VsanFileShareInterop> GetVsanFileShare(ClusterInterop[] clusters, string[] names, VsanFileServiceDomainInterop[] domain) {
         IEnumerable<ClusterComputeResource> computeResources = null;
         if (domain == null || domain.Length == 0) {
            // With no domain filter, only the cluster filter applies. A null or empty cluster list
            // presumably means every vSAN-enabled cluster.
            computeResources = GetAllVsanEnableClusterViews(clusters);
         } else {
            //Find the intersection of the ClusterInterop that the user has given from the domain filter and the direct clusters filter
            IEnumerable<ClusterInterop> domainClusters = domain.Select(d => d.Cluster as ClusterInterop);
            if (clusters == null || clusters.Length == 0) {
               computeResources = GetAllVsanEnableClusterViews(domainClusters.ToArray());
            } else {
               // Clusters are matched by Id, so different instances of the same cluster still
               // intersect. An empty intersection returns no shares and skips the server call and
               // the version check.
               ClusterInterop[] intersection = clusters.Where(c => domainClusters.Any(dc => dc.Id == c.Id)).ToArray();
               if (intersection.Length == 0) {
                  return new List<VsanFileShareInterop>();
               }

               computeResources = GetAllVsanEnableClusterViews(intersection.ToArray());
            }
         }

         // The version check runs after cluster views are resolved, so an invalid cluster filter
         // can fail before a NotSupported error is raised.
         VerifyFileServiceSupported();
         List<VsanFileShareInterop> results = new List<VsanFileShareInterop>();
         foreach (ClusterComputeResource cr in computeResources) {

            ClusterInterop cluster = GetLazyInitClusterFromView(cr);
            Dictionary<string, VMHost> vmHostNameMap = GetNameToVMHostMap(cluster);
            EvteTo.Vsan.Views.VsanFileShare[] vsanFileShares = null;
            try {
               //Empty query spec returns all results
               vsanFileShares = _vsanFileServiceSystem.VsanClusterQueryFileShares(new VsanFileShareQuerySpec(), cr.MoRef)?.FileShares;
            } catch (FaultException fe) {
               // A cluster reporting InvalidStateFault is skipped silently and adds no shares. Any
               // other fault is reported as a non-terminating error, and the loop goes on to the
               // next cluster.
               if (VsanProxyObjectHelper.GetFaultTypeFromFaultException(fe) == "InvalidStateFault") {
                  continue;
               }
               VimException.ViError vie = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, cluster, "Storage_Impl_VsanServiceImpl_ErrorFetchingFileShare", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vie);
               continue;
            }
            
            if (vsanFileShares != null) {
               Dictionary<string, VsanFileServiceDomain> nameToDomain = new Dictionary<string, VsanFileServiceDomain>();
               foreach (var share in vsanFileShares) {
                  VsanFileServiceDomain currentDomain = null;

                  // Domains are cached per cluster by name, so each distinct domain is looked up
                  // once per cluster. A lookup that finds nothing caches null, and the share is
                  // built with no domain. Shares with a null domain name never touch the cache.
                  if (share.Config.DomainName != null && !nameToDomain.TryGetValue(share.Config.DomainName, out currentDomain)) {
                     currentDomain = GetVsanFileServiceDomain(new [] { share.Config.DomainName }, new Cluster[] { cluster }).FirstOrDefault();
                     nameToDomain[share.Config.DomainName] = currentDomain;
                  }
                  var fileShare = VsanProxyObjectHelper.GetVsanFileShareFromProxy(share, currentDomain, vmHostNameMap, _client);
                  results.Add(fileShare);
               }
            }
         }

         IEnumerable<VsanFileShareInterop> filteredResults = results;
         if (names != null) {
            // Name filtering happens client side after every share is fetched. Wildcards in names
            // are honoured here and not by the server query.
            filteredResults = CommonUtil.FilterStream(filteredResults, "Name", new List<string>(names), true);
         }

         if (domain != null && domain.Length != 0) {
            // This relies on every share having a domain. A share built with a null domain would
            // make FileServiceDomain.Id throw when a domain filter is given. The filter is
            // deferred, so the throw comes during enumeration.
            filteredResults = filteredResults.Where(fs => domain.Any(d => d.Id == fs.FileServiceDomain.Id));
         }

         // The result is lazy when name or domain filters apply, and is evaluated each time it is
         // enumerated.
         return filteredResults;
      }

      /// <summary>
      /// Creates a new File Share on the File Service Domain supplied. May optionally associate it with a non-default VM Storage Policy.
      /// </summary>
      /// <param name="fileServiceDomain">The File Service Domain that the new file share will be added to</param>
      /// <param name="permissions">Zero or more VsanFileShareNetworkPermission definining which systems are granted a specific system level permission (rw/ro) to use this file share</param>
      /// <param name="label">Zero or more key values that can be used to search for this file share in the future</param>
      /// <param name="name">Name of the new file share</param>
      /// <param name="storagePolicy">SPBM Policy to apply to this file share</param>
      /// <param name="hardQuotaGB">How much of the VSAN to allocate for this file share in GigaBytes</param>
      /// <param name="softQuotaGB">How much allocated space can the system use before issuing warnings</param>
      public TaskInterop NewVsanFileShare(VsanFileServiceDomainInterop fileServiceDomain, VsanFileShareNetworkPermission[] permissions, Hashtable label, string name, SpbmStoragePolicyInterop storagePolicy, decimal? hardQuotaGB, decimal? softQuotaGB) {
         VerifyFileServiceSupported();
         Cluster domainCluster = ((VsanFileServiceDomain)fileServiceDomain).Cluster;
         // This resolves and validates the domain's cluster before any defaults or config are
         // built, so an invalid cluster fails first.
         ManagedObjectReference domainClusterMoRef = ValidateClusterAndGetView(domainCluster).MoRef;

         if (storagePolicy == null) {
            // A missing policy is replaced by the cluster's default vSAN policy, so a create
            // request always carries an explicit profile id.
            storagePolicy = GetDefaultVsanStoragePolicy(domainCluster);
         }
         VirtualMachineProfileSpec policy = new VirtualMachineDefinedProfileSpec() { ProfileId = storagePolicy.Id };

         VsanFileShareNetPermission[] permission = null;
         // A null permission list leaves Permission null in the config. An empty array sends an
         // empty list. These two cases are not treated the same.
         if (permissions != null) {
            permission = new VsanFileShareNetPermission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++) {
               permission[i] = new VsanFileShareNetPermission() {
                  Ips = permissions[i].IPSetOrSubnet,
                  AllowRoot = permissions[i].AllowSquashRoot,
                  Permissions = VsanProxyObjectHelper.GetVsanFileShareAccessTypeString(permissions[i].VsanFileShareAccessPermission)
               };
            }
         }

         VsanFileShareConfig config = new VsanFileShareConfig() {
            DomainName = fileServiceDomain.Name,
            Labels = VsanProxyObjectHelper.ConvertHashtableToKeyValue(label),
            Name = name,
            Permission = permission,
            StoragePolicy = policy,
            Quota = VsanProxyObjectHelper.ConvertGBToString(hardQuotaGB),
            SoftQuota = VsanProxyObjectHelper.ConvertGBToString(softQuotaGB),
         };

         try {
            var taskRef = _vsanFileServiceSystem.VsanCreateFileShare(config, domainClusterMoRef);
            // The task info records the domain and requested name, so the result converter can
            // look up the new share once the task completes.
            return Utilities.GetServerTask(_client.VIClient, taskRef, task => { return new FileServiceTaskInfo(fileServiceDomain, FileServiceOperationType.CreateFileShare, name); });
         } catch (FaultException fe) {
            // Create faults are thrown and stop the cmdlet. Update faults are reported per share
            // instead.
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, domainCluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingFileShare", _client.VIClient.ConnectionId);
         }

      }

      /// <summary>
      /// Modifys an existing VSAN File Share. Supply optional arguments to modify that particular field on the selected VSAN File share(s).
      /// </summary>
      /// <param name="fileShares">One or more file shares to modify</param>
      /// <param name="permissions">Optional. Supply a new permission set to replace the current permissions with.</param>
      /// <param name="label">Optional. Labels to set on the file share.</param>
      /// <param name="name">Optional. Set new name for this file share.</param>
      /// <param name="storagePolicy">Optional. Assign a new SPBM storage policy to this file share.</param>
      /// <param name="hardQuotaGB">Optional. Assign a new hard cap for the space available to this file share.</param>
      /// <param name="softQuotaGB">Optional. Assign a new soft cap for the space available to this file share.</param>
      /// <param name="deleteLabelKey">Optional. Supply zero or more label key strings to remove this key + its value from any file shares you wish.</param>
      /// <param name="force">Forcefully update the file share.</param>
      public List<TaskInterop> SetVsanFileShare(VsanFileShareInterop[] fileShares, VsanFileShareNetworkPermission[] permissions, Hashtable label, string name, SpbmStoragePolicyInterop storagePolicy, decimal? hardQuotaGB, decimal? softQuotaGB, string[] deleteLabelKey, bool force) {
         VerifyFileServiceSupported();
         List<TaskInterop> modifyTasks = new List<TaskInterop>();

         foreach (var fileShare in fileShares) {
            Cluster clusterDomain = fileShare.FileServiceDomain.Cluster;
            ManagedObjectReference clusterDomainView = ValidateClusterAndGetView(clusterDomain).MoRef;
            //Keep the current name if no new one is supplied, so the file share is not reset to its default name
            string editName = name ?? fileShare.Name;

            //Following the precedent of keeping current value if not present in the parameter - we will do the same for permissions
            var editStoragePolicy = storagePolicy ?? fileShare.StoragePolicy;
            VirtualMachineProfileSpec policy = null;
            if (editStoragePolicy != null) {
               policy = new VirtualMachineDefinedProfileSpec() { ProfileId = editStoragePolicy.Id };
            }

            var editFileShareNetworkPermission = permissions ?? fileShare.FileShareNetworkPermission;
            VsanFileShareNetPermission[] editPermission = null;
            if (editFileShareNetworkPermission != null) {
               editPermission = new VsanFileShareNetPermission[editFileShareNetworkPermission.Length];
               for (int i = 0; i < editFileShareNetworkPermission.Length; i++) {
                  editPermission[i] = new VsanFileShareNetPermission() {
                     Ips = editFileShareNetworkPermission[i].IPSetOrSubnet,
                     AllowRoot = editFileShareNetworkPermission[i].AllowSquashRoot,
                     Permissions = VsanProxyObjectHelper.GetVsanFileShareAccessTypeString(editFileShareNetworkPermission[i].VsanFileShareAccessPermission)
                  };
               }
            }

            var editHardQuotaGB = hardQuotaGB ?? fileShare.HardQuotaGB;
            var editSoftQuotaGB = softQuotaGB ?? fileShare.SoftQuotaGB;

            // DomainName is not set here. The server identifies the share by its Id and the
            // cluster reference.
            VsanFileShareConfig config = new VsanFileShareConfig() {
               Labels = VsanProxyObjectHelper.ConvertHashtableToKeyValue(label),
               Name = editName,
               Permission = editPermission,
               StoragePolicy = policy,
               Quota = VsanProxyObjectHelper.ConvertGBToString(editHardQuotaGB),
               SoftQuota = VsanProxyObjectHelper.ConvertGBToString(editSoftQuotaGB),
            };

            ManagedObjectReference taskRef = null;
            try {
               taskRef = _vsanFileServiceSystem.VsanReconfigureFileShare(fileShare.Id, config, clusterDomainView, deleteLabelKey, force);
               // Each share gets its own task. A fault on one share is reported and skipped, so
               // the returned list can be shorter than fileShares.
               modifyTasks.Add(
                  Utilities.GetServerTask(_client.VIClient, taskRef, task => {
                     // editName is captured per iteration, so each task's result lookup uses that
                     // share's own name.
                     return new FileServiceTaskInfo(fileShare.FileServiceDomain as VsanFileServiceDomainInterop, FileServiceOperationType.UpdateFileShare, editName);
                  }));
            } catch (FaultException fe) {
               VimException.ViError vimException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, fileShare.FileServiceDomain.Cluster, "Storage_Impl_VsanServiceImpl_ErrorUpdatingFileShare", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         return modifyTasks;
      }

      /// <summary>
      /// Removes a VSAN File Share.
      /// </summary>
      /// <param name="fileShare">The file share to delete</param>
      /// <param name="force">Forcefully remove this file share</param>
      public TaskInterop RemoveVsanFileShare(VsanFileShareInterop fileShare, bool force) {
         VerifyFileServiceSupported();
         ManagedObjectReference moRef = ValidateClusterAndGetView(fileShare.FileServiceDomain.Cluster).MoRef;

         ManagedObjectReference taskRef = null;

         try {
            // The share is removed by Id. The name is kept only for the task info.
            taskRef = _vsanFileServiceSystem.VsanClusterRemoveShare(fileShare.Id, moRef, force);
         } catch (FaultException fe) {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, fileShare.FileServiceDomain.Cluster, "Storage_Impl_VsanServiceImpl_ErrorRemovingFileShare", _client.VIClient.ConnectionId);
         }

         return Utilities.GetServerTask(_client.VIClient, taskRef, task => { return new FileServiceTaskInfo(fileShare.FileServiceDomain as VsanFileServiceDomainInterop, FileServiceOperationType.DeleteFileShare, fileShare.Name); });
      }
      #endregion

      #endregion VsanService interop methods
   }
}
