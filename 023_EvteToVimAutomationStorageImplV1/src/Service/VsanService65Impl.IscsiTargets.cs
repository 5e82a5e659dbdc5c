/*
 * Manages vSAN iSCSI targets and their LUNs on clusters through the vSAN health service proxy.
 * Each public operation first checks that iSCSI targets are supported. It then confirms the
 * cluster exists, which also yields its reference, and sends a request aimed at the shared
 * _iscsiTargetSystem reference through _vsanHealthServiceProxy. Create, edit and remove calls get
 * back a task reference. That reference is turned into a server task handle whose task info
 * records the operation type, cluster and target name. Faults become ViError values: single-target
 * operations throw them, while loops over several clusters or targets report each one to the error
 * service and move on to the next item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.Threading;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using VsanProxyUtils = EvteTo.VimAutomation.Storage.Impl.V1.Utils.VsanProxyObjectHelper;
using VsanApi_650 = VsanService65.Interop.VsanApi;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using ViError = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError;
using VimExceptionSeverity = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity;
using IscsiTargetTaskInfo = EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan.IscsiTargetTaskInfo;
using IscsiTargetOperationType = EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan.IscsiTargetOperationType;
using Utilities = EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities;
using Strings = EvteTo.VimAutomation.Storage.Impl.Resources.Strings;
using VsanIscsiTargetImpl = EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi.VsanIscsiTargetImpl;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanService65Impl: VsanService
   {
      /// <summary>
      /// Builds the VsanSystemEx reference for a host from the host's own reference value without
      /// asking the server. For example, "host-42" yields type "VsanSystemEx" and value
      /// "vsanSystemEx-42". The value must contain a hyphen, and only the segment between the first
      /// and second hyphen is used.
      /// </summary>
      private VsanApi_650.ManagedObjectReference GetHostVsanSystemEx(HostSystem host)
      {
         var hostVsanSystemExMoRef = new VsanApi_650.ManagedObjectReference();
         string hostId = host.MoRef.Value.Split('-')[1];
         hostVsanSystemExMoRef.type = "VsanSystemEx";
         hostVsanSystemExMoRef.Value = "vsanSystemEx-" + hostId;
         return hostVsanSystemExMoRef;
      }

      /// <summary>
      /// Checks to see if the cluster exists.
      /// </summary>
      /// <returns>ManagedObjectReference of the Cluster, if everything is validated.</returns>

      private VsanApi_650.ManagedObjectReference ValidateClusterAndGetMoRef(Cluster cluster)
      {
         // The cluster's Id is taken as the reference value for the vim-side reference that is
         // used to probe the server.
         var clusterMoRef = new ManagedObjectReference(cluster.Id);

         // Check if the cluster exists
         try
         {
            // The returned view is discarded; the call only serves as an existence check, and any
            // exception it raises is reported as cluster-not-found with the cluster's name.
            _client.StorageVimClient.GetView(clusterMoRef, null);
         }
         catch (Exception)
         {
            String clusterNotFoundMsg = Strings.Storage_Impl_VsanServiceImpl_ClusterNotFound;
            throw new VimException(
               "Storage_Impl_VsanServiceImpl_ClusterNotFound", ErrorCategory.InvalidArgument,
               String.Format(clusterNotFoundMsg, cluster.Name), VimExceptionSeverity.Error);
         }

         // Requests to the vSAN health proxy need the proxy's own reference type, so the type and
         // value are copied into a new object of that type.
         return new VsanApi_650.ManagedObjectReference
         {
            type = clusterMoRef.Type,
            Value = clusterMoRef.Value
         };
      }

      /// <summary>
      /// Waits for a task to complete
      /// </summary>
      /// <param name="task">Task whose completion to wait for</param>
      /// <param name="errorMessage">error message if wait is not successful.</param>
      /// <param name="cluster">cluster object</param>
      /// <returns>true if success; false otherwise</returns>
      private bool WaitForTask( VsanApi_650.ManagedObjectReference task, out string errorMessage, Cluster cluster)
      {
         // The task reference from the vSAN proxy is copied into a vim reference so the standard
         // vim client can fetch the task's view.
         var taskMoRef = new ManagedObjectReference {Type = task.type, Value = task.Value};

         EvteTo.Vim.Task viTask;
         // Polls the task about once a second. The sleep follows each fetch, so even a task that
         // has already finished costs one second. The loop ends only when the state is success or
         // error.
         do
         {
            viTask = (EvteTo.Vim.Task)_client.StorageVimClient.GetView(taskMoRef, null);
            Thread.Sleep(1000);
         }while (viTask.Info.State != TaskInfoState.success &&
                   viTask.Info.State != TaskInfoState.error);

         if (viTask.Info.State == TaskInfoState.error)
         {
            // The failure text comes from the task's error and the name of the entity it ran
            // against; the caller gets it through the out parameter.
            errorMessage = VsanProxyUtils.GetErrorMessageFromVsanError(viTask.Info.Error, viTask.Info.EntityName);

            return false;
         }
         errorMessage = null;
         return true;
      }

      /// <summary>
      /// Looks up the server-side task by a distinguished name made from the connection id, the
      /// "Task" type and the string form of the reference. The optional provider supplies the
      /// operation details shown for the task.
      /// </summary>
      private TaskInterop GetServerTask(ManagedObjectReference taskMoRef, CmdletTaskInfoProvider taskInfoProvider = null)
      {
         return _client.VIClient.TaskService.GetTaskById(
            DistinguishedName.AppendRdn(
               _client.VIClient.ConnectionId, "Task", MoHelper.ConvertToStringId(taskMoRef)), taskInfoProvider);
      }

      /// <summary>
      /// Filters from the given list of fault domains on the basis of the members i.e. hosts
      /// </summary>
      /// <param name="faultDomains">List of Vsan Fault Domains</param>
      /// <param name="vmHosts">List of Hosts to filter</param>
      /// <returns>Filtered List of Vsan Fault Domains</returns>
      private IEnumerable<VsanFaultDomainInterop> FilterFaultDomainByHost(IEnumerable<VsanFaultDomainInterop> faultDomains, VMHostInterop[] vmHosts)
      {
         // A fault domain is kept when at least one of its hosts equals any host in vmHosts. Input
         // order is preserved, and an empty host array yields an empty list.
         var ret = new List<VsanFaultDomainInterop>();
         foreach (var fd in faultDomains)
         {
            if (fd.ToVMHost().Any(p => vmHosts.Any(q =>q.Equals(p))))
            {
               ret.Add(fd);
            }
         }
         return ret;
      }

      public TaskInterop NewVsanIscsiTarget(Cluster cluster, string alias, string networkName, int? tcpPort,
         SpbmStoragePolicy storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType,
         string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret)
      {
         // Passes a null qualified name, so the target is created without an explicitly chosen
         // IQN.
         return NewVsanIscsiTarget(cluster, null, alias, networkName, tcpPort, storagePolicy, authenticationType,
            incomingChapUser, incomingChapSecret, outgoingChapUser, outgoingChapSecret);
      }

      public TaskInterop NewVsanIscsiTarget(Cluster cluster, string iscsiQualifiedName, string alias, string networkName, int? tcpPort,
         SpbmStoragePolicy storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType,
         string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret)
      {
         VerifyIscsiTargetSupported();
         var clusterMoRef = ValidateClusterAndGetMoRef(cluster);
         // A null authentication type falls back to the enum's default value before the auth spec
         // is built.
         VsanIscsiTargetAuthenticationType authType = authenticationType.GetValueOrDefault();

         VsanApi_650.VirtualMachineProfileSpec profileSpec = null;
         // Without a policy from the caller, the cluster's default vSAN policy is used, so the
         // target always carries a storage profile.
         if (storagePolicy == null)
         {
            storagePolicy = GetDefaultVsanStoragePolicy(cluster);
         }
         profileSpec = new VsanApi_650.VirtualMachineDefinedProfileSpec {profileId = storagePolicy.Id};

         var targetSpec = new VsanApi_650.VsanIscsiTargetSpec();
         targetSpec.alias = alias;
         targetSpec.iqn = iscsiQualifiedName;
         targetSpec.networkInterface = networkName;
         // The port is sent only when the caller gave one. Otherwise port stays 0 and
         // portSpecified is false, so the field is marked as not set.
         targetSpec.portSpecified = tcpPort.HasValue;
         targetSpec.port = tcpPort.GetValueOrDefault();
         // Turns the authentication type and the incoming and outgoing CHAP user names and secrets
         // into the proxy's auth spec.
         VsanApi_650.VsanIscsiTargetAuthSpec authSpec = GetIscsiTargetAuthSpecProxy(authType, incomingChapUser,
            incomingChapSecret, outgoingChapUser, outgoingChapSecret);
         targetSpec.authSpec = authSpec;
         targetSpec.storagePolicy = profileSpec;

         VsanApi_650.ManagedObjectReference taskMoRef;
         try
         {
            var request = new VsanApi_650.VsanVitAddIscsiTargetRequestType();
            // Every iSCSI request addresses _iscsiTargetSystem as the managed object it runs on,
            // and names the cluster separately.
            request._this = _iscsiTargetSystem;
            request.cluster = clusterMoRef;
            request.targetSpec = targetSpec;
            taskMoRef = _vsanHealthServiceProxy.VsanVitAddIscsiTarget(
               new VsanApi_650.VsanVitAddIscsiTargetRequest(request)).VsanVitAddIscsiTargetResponse.returnval;
         }
         catch (FaultException ex)
         {
            // Creation is a single operation, so a fault is converted into a ViError tied to the
            // cluster and thrown, not just reported.
            throw VsanProxyUtils.ConvertFaultExceptionToViError(ex, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorCreatingIscsiTarget", _client.VIClient.ConnectionId);
         }

         var viTaskMoRef = new ManagedObjectReference {Type = taskMoRef.type, Value = taskMoRef.Value};
         // The task info records a create-target operation keyed by the requested alias, with no
         // LUN id.
         return GetServerTask(viTaskMoRef, new CmdletTaskInfoProvider(task =>
            new IscsiTargetTaskInfo(cluster, IscsiTargetOperationType.CreateIscsiTarget, alias, null)));
      }

      public IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTarget(Cluster[] cluster, string[] names, string[] iscsiQualifiedNames)
      {
         // A null or empty cluster array means every cluster in the inventory is searched. The
         // inventory fetch happens before the support check.
         if (cluster == null || cluster.Length == 0)
         {
            cluster = _client.VIClient.InventoryService.GetCluster(null, null, null, true, null, null).ToArray();
         }
         VerifyIscsiTargetSupported();

         var result = new List<VsanIscsiTargetInterop>();
         // Policies are fetched lazily, at most once per call, and only when some cluster actually
         // returns a target. They are then shared by all clusters.
         IEnumerable<SpbmStoragePolicyInterop> storagePolicies = null;
         IEnumerable<VsanIscsiTargetInterop> filtered;

         foreach (Cluster currentCluster in cluster)
         {
            var clusterMoRef = ValidateClusterAndGetMoRef(currentCluster);
            VsanApi_650.VsanIscsiTarget[] targets = null;
            try
            {
               var request = new VsanApi_650.VsanVitGetIscsiTargetsRequestType();
               request._this = _iscsiTargetSystem;
               request.cluster = clusterMoRef;
               targets = _vsanHealthServiceProxy.VsanVitGetIscsiTargets(
                  new VsanApi_650.VsanVitGetIscsiTargetsRequest(request)).VsanVitGetIscsiTargetsResponse1;
            }
            catch (FaultException ex)
            {
               // A VsanFaultFault makes the cluster contribute no targets and raises no error. Any
               // other fault is reported to the error service, and the loop goes on with the next
               // cluster.
               if (VsanProxyUtils.GetFaultTypeFromFaultException(ex) == "VsanFaultFault")
               {
                  continue;
               }
               ViError error = VsanProxyUtils.ConvertFaultExceptionToViError(ex, currentCluster,
                  "Storage_Impl_VsanServiceImpl_ErrorFetchingIscsiTarget", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               continue;
            }

            if (targets != null)
            {
               foreach (VsanApi_650.VsanIscsiTarget target in targets)
               {
                  // Optional numeric fields that the server left unspecified are reported as 0
                  // rather than as missing.
                  int lunCount = 0;
                  if (target.lunCountSpecified)
                  {
                     lunCount = target.lunCount;
                  }
                  int port = 0;
                  if (target.portSpecified)
                  {
                     port = target.port;
                  }
                  if (storagePolicies == null)
                  {
                     storagePolicies = _client.SpbmProfileService.GetStoragePolicy(true, false, null, null, null, null);
                  }
                  // The target's policy is matched by comparing policy Id to the object's SPBM
                  // profile UUID. If no policy matches, storagePolicy is null.
                  SpbmStoragePolicyInterop storagePolicy = storagePolicies.FirstOrDefault(
                     p => p.Id == target.objectInformation.spbmProfileUuid);
                  // The compliance status string must name a SpbmComplianceStatusType member
                  // exactly, since Enum.Parse here is case-sensitive and throws on an unknown
                  // name.
                  var complianceStatus = (SpbmComplianceStatusType)Enum.Parse(typeof(SpbmComplianceStatusType),
                     target.objectInformation.spbmComplianceResult.complianceStatus);

                  // When the target has no auth spec, the authentication type and both CHAP user
                  // names stay null.
                  VsanIscsiTargetAuthenticationType? authenticationType = null;
                  string incomingChapUser = null;
                  string outgoingChapUser = null;
                  if (target.authSpec != null)
                  {
                     authenticationType = Utilities.GetVsanIscsiAuthenticationType(target.authSpec.authType);
                     incomingChapUser = target.authSpec.userNameAttachToTarget;
                     outgoingChapUser = target.authSpec.userNameAttachToInitiator;
                  }

                  var iscsiTarget = new VsanIscsiTargetImpl(_client, currentCluster, target.iqn, target.alias, lunCount,
                     target.networkInterface, target.ioOwnerHost, port, target.objectInformation.vsanHealth,
                     storagePolicy, complianceStatus, authenticationType, incomingChapUser, outgoingChapUser,
                     target.initiators, target.objectInformation.vsanObjectUuid);
                  result.Add(iscsiTarget);
               }
            }
         }

         // Name and qualified-name filters run one after another on the combined results of all
         // clusters, so a target must pass every filter that was given.
         filtered = result;
         if (names != null)
         {
            filtered = CommonUtil.FilterStream(filtered, "Name", new List<string>(names), true);
         }
         if (iscsiQualifiedNames != null)
         {
            filtered = CommonUtil.FilterStream(filtered, "IscsiQualifiedName", new List<string>(iscsiQualifiedNames), true);
         }
         return filtered;
      }

      public IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTargetById(string[] id)
      {
         VerifyIscsiTargetSupported();
         if (id == null)
         {
            throw new ArgumentNullException("id");
         }
         // Searches targets across all inventory clusters and keeps those whose Id appears in the
         // given array.
         return CommonUtil.FilterStream(GetVsanIscsiTarget(null, null, null), "Id", new List<string>(id), true);
      }

      public List<TaskInterop> SetVsanIscsiTarget(VsanIscsiTarget[] iscsiTargets, string alias, string networkName,
         int? tcpPort, SpbmStoragePolicy storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType,
         string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret,
         string[] addInitiators, string[] removeInitiators)
      {
         VerifyIscsiTargetSupported();
         var tasks = new List<TaskInterop>();

         // Unlike creation, no default policy is filled in here. A null policy leaves the storage
         // policy unset in the edit spec.
         VsanApi_650.VirtualMachineProfileSpec profileSpec = null;
         if (storagePolicy != null)
         {
            profileSpec = new VsanApi_650.VirtualMachineDefinedProfileSpec {profileId = storagePolicy.Id};
         }
         VsanApi_650.VsanIscsiTargetAuthSpec authSpec = GetIscsiTargetAuthSpecProxy(authenticationType, incomingChapUser,
            incomingChapSecret, outgoingChapUser, outgoingChapSecret);

         // The spec is built once and reused for every target. newAlias carries the caller's new
         // name, null if none was given.
         var targetSpec = new VsanApi_650.VsanIscsiTargetSpec {newAlias = alias};
         targetSpec.networkInterface = networkName;
         targetSpec.portSpecified = tcpPort.HasValue;
         targetSpec.port = tcpPort.GetValueOrDefault();
         targetSpec.authSpec = authSpec;
         targetSpec.storagePolicy = profileSpec;

         foreach (VsanIscsiTarget iscsiTarget in iscsiTargets)
         {
            var clusterMoRef = ValidateClusterAndGetMoRef(iscsiTarget.Cluster);
            // alias identifies which target the edit applies to. Because the spec object is
            // shared, this field is overwritten with the current target's name on each pass.
            targetSpec.alias = iscsiTarget.Name;

            // Initiators are added before the edit request. If adding fails, the error is reported
            // and this target is skipped entirely, including the removal and the edit.
            if (addInitiators != null)
            {
               try
               {
                  var request = new VsanApi_650.VsanVitAddIscsiInitiatorsToTargetRequestType();
                  request._this = _iscsiTargetSystem;
                  request.cluster = clusterMoRef;
                  request.targetAlias = iscsiTarget.Name;
                  request.initiatorNames = addInitiators;
                  _vsanHealthServiceProxy.VsanVitAddIscsiInitiatorsToTarget(
                     new VsanApi_650.VsanVitAddIscsiInitiatorsToTargetRequest(request));
               }
               catch (FaultException ex)
               {
                  ViError error = VsanProxyUtils.ConvertFaultExceptionToViError(ex, iscsiTarget.Cluster,
                     "Storage_Impl_VsanServiceImpl_ErrorAddingInitiatorsToIscsiTarget", _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                  continue;
               }
            }

            // Removal runs after any additions; a fault here also skips the edit for this target.
            if (removeInitiators != null)
            {
               try
               {
                  var request = new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromTargetRequestType();
                  request._this = _iscsiTargetSystem;
                  request.cluster = clusterMoRef;
                  request.targetAlias = iscsiTarget.Name;
                  request.initiatorNames = removeInitiators;
                  _vsanHealthServiceProxy.VsanVitRemoveIscsiInitiatorsFromTarget(
                     new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromTargetRequest(request));
               }
               catch (FaultException ex)
               {
                  ViError error = VsanProxyUtils.ConvertFaultExceptionToViError(ex, iscsiTarget.Cluster,
                     "Storage_Impl_VsanServiceImpl_ErrorRemovingInitiatorsFromIscsiTarget", _client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                  continue;
               }
            }

            // Starts as null; the continue in the catch block ensures it is only read after a
            // successful edit call.
            VsanApi_650.ManagedObjectReference taskMoRef = null;
            try
            {
               var request = new VsanApi_650.VsanVitEditIscsiTargetRequestType();
               request._this = _iscsiTargetSystem;
               request.cluster = clusterMoRef;
               request.targetSpec = targetSpec;
               taskMoRef = _vsanHealthServiceProxy.VsanVitEditIscsiTarget(
                  new VsanApi_650.VsanVitEditIscsiTargetRequest(request)).VsanVitEditIscsiTargetResponse.returnval;
            }
            catch (FaultException ex)
            {
               ViError error = VsanProxyUtils.ConvertFaultExceptionToViError(ex, iscsiTarget.Cluster,
                  "Storage_Impl_VsanServiceImpl_ErrorUpdatingIscsiTarget", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               continue;
            }

            var viTaskMoRef = new ManagedObjectReference {Type = taskMoRef.type, Value = taskMoRef.Value};
            // The task is labelled with the new alias when one was given, otherwise with the
            // target's current name.
            tasks.Add(GetServerTask(viTaskMoRef, new CmdletTaskInfoProvider(task =>
               new IscsiTargetTaskInfo(iscsiTarget.Cluster, IscsiTargetOperationType.UpdateIscsiTarget,
                  alias ?? iscsiTarget.Name, null))));
         }
         // The list holds one task per target whose initiator changes and edit request all
         // succeeded. It is empty when every target failed.
         return tasks;
      }

      /// <summary>
      /// The target is removed by its current name within its cluster; a fault is converted and
      /// thrown.
      /// </summary>
      public TaskInterop RemoveVsanIscsiTarget(VsanIscsiTarget iscsiTarget)
      {
         VerifyIscsiTargetSupported();
         var clusterMoRef = ValidateClusterAndGetMoRef(iscsiTarget.Cluster);
         VsanApi_650.ManagedObjectReference taskMoRef = null;
         try
         {
            var request = new VsanApi_650.VsanVitRemoveIscsiTargetRequestType();
            request._this = _iscsiTargetSystem;
            request.cluster = clusterMoRef;
            request.targetAlias = iscsiTarget.Name;
            taskMoRef = _vsanHealthServiceProxy.VsanVitRemoveIscsiTarget(
               new VsanApi_650.VsanVitRemoveIscsiTargetRequest(request)).VsanVitRemoveIscsiTargetResponse.returnval;
         }
         catch (FaultException ex)
         {
            throw VsanProxyUtils.ConvertFaultExceptionToViError(ex, iscsiTarget.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiTarget", _client.VIClient.ConnectionId);
         }

         var viTaskMoRef = new ManagedObjectReference {Type = taskMoRef.type, Value = taskMoRef.Value};
         // The task info records a delete operation keyed by the removed target's name.
         return GetServerTask(viTaskMoRef, new CmdletTaskInfoProvider(task =>
            new IscsiTargetTaskInfo(iscsiTarget.Cluster, IscsiTargetOperationType.DeleteIscsiTarget, iscsiTarget.Name, null)));
      }

      public TaskInterop NewVsanIscsiLun(VsanIscsiTarget iscsiTarget, int? lunId, string alias, decimal sizeGB, SpbmStoragePolicy storagePolicy)
      {
         VerifyIscsiTargetSupported();
         var clusterMoRef = ValidateClusterAndGetMoRef(iscsiTarget.Cluster);

         VsanApi_650.VirtualMachineProfileSpec profileSpec = null;
         // As with target creation, a missing policy is replaced by the cluster's default vSAN
         // policy.
         if (storagePolicy == null)
         {
            storagePolicy = GetDefaultVsanStoragePolicy(iscsiTarget.Cluster);
         }
         profileSpec = new VsanApi_650.VirtualMachineDefinedProfileSpec {profileId = storagePolicy.Id};

         // A LUN id from the caller is checked by ValidateLunId. Otherwise the next free id for
         // this target is looked up.
         if (lunId.HasValue)
         {
            ValidateLunId(lunId.Value);
         }
         else
         {
            int nextLunId = GetNextAvailableLunId(clusterMoRef, iscsiTarget);
            // Only ids below 256 are accepted from the lookup. A result of 256 or more means the
            // target has no free id, and an InvalidData error naming the target and cluster is
            // thrown.
            if (nextLunId < 256)
            {
               lunId = nextLunId;
            }
            else
            {
               string noLunIdMsg = String.Format(Strings.StorageImpl_VsanServiceImpl_IscsiNoLunIdAvailable,
                  iscsiTarget.Name, iscsiTarget.Cluster.Name);
               throw new VimException("StorageImpl_VsanServiceImpl_IscsiNoLunIdAvailable", ErrorCategory.InvalidData,
                  noLunIdMsg, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
         }

         var lunSpec = new VsanApi_650.VsanIscsiLUNSpec();
         lunSpec.alias = alias;
         // Both branches above either assign lunId or throw, so at this point lunId always has a
         // value and is always sent as specified.
         lunSpec.lunIdSpecified = lunId.HasValue;
         lunSpec.lunId = lunId.GetValueOrDefault();
         lunSpec.storagePolicy = profileSpec;
         // Converts gigabytes to bytes using binary units, and the cast drops any fractional byte.
         // For example, 1.5 becomes 1.5 * 1073741824 = 1610612736 bytes.
         lunSpec.lunSize = (long)(sizeGB * 1024m * 1024m * 1024m);

         VsanApi_650.ManagedObjectReference taskMoRef;
         try
         {
            var request = new VsanApi_650.VsanVitAddIscsiLUNRequestType();
            request._this = _iscsiTargetSystem;
            request.cluster = clusterMoRef;
            request.targetAlias = iscsiTarget.Name;
            request.lunSpec = lunSpec;
            taskMoRef = _vsanHealthServiceProxy.VsanVitAddIscsiLUN(
               new VsanApi_650.VsanVitAddIscsiLUNRequest(request)).VsanVitAddIscsiLUNResponse.returnval;
         }
         catch (FaultException ex)
         {
            // The fault is converted with the target, not the cluster, as context, and then
            // thrown.
            throw VsanProxyUtils.ConvertFaultExceptionToViError(ex, iscsiTarget,
               "Storage_Impl_VsanServiceImpl_ErrorCreatingIscsiLun", _client.VIClient.ConnectionId);
         }

         var viTaskMoRef = new ManagedObjectReference {Type = taskMoRef.type, Value = taskMoRef.Value};
         // The task info records a create-LUN operation for the target name, including the LUN id
         // that was chosen.
         return GetServerTask(viTaskMoRef, new CmdletTaskInfoProvider(task =>
            new IscsiTargetTaskInfo(iscsiTarget.Cluster, IscsiTargetOperationType.CreateIscsiLun, iscsiTarget.Name, lunId)));
      }
   }
}
