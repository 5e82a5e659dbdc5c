/*
 * Lists VSAN data protection restore points for virtual machines and restores a VM from a local
 * restore point, working through proxy managed objects that the constructor builds once over a
 * shared VsanDpClient. Each call made here on those proxy objects goes through InvokeOperation,
 * which logs in with the connection's SAML bearer token and retries once when the endpoint reports
 * that the session is not logged in. Restore point lookup groups VM storage object ids by cluster,
 * queries the Cg entries holding each object, then queries each Cg's info and yields one restore
 * point per local group instance. A restore resolves the cluster's vsan datastore, a storage
 * policy, a folder, a network and a resource pool into a restore spec, then starts a server task
 * whose result VsanDpTaskResultConverter later turns into the restored VM. Query failures are
 * reported through the error service and skipped, while restore failures are thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.VsanDataProtection;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.VsanDataProtection;
using EvteTo.VimAutomation.Storage.Types.V1.VsanDataProtection;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VsanDp.Views;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
using VirtualPortGroupBaseInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.VirtualPortGroupBaseInterop;
using VIObjectCoreInterop = EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop;
using VsanDpApi = EvteTo.VsanDp.Views;
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    /// <summary>
    /// Implements operations for working with VSAN data protection
    /// </summary>
    internal partial class VsanDataProtectionServiceImpl : VsanDataProtectionService
    {
    #region Constants
        /// <summary>
        /// Default name of the VM folder that contains unassigned VMs
        /// </summary>
        /// <remarks>
        /// VM folder might not manifest with that name but with localized version of it.
        /// See VsanDataProtectionServiceImpl.GetDefaultVMFolderIdForCluster()
        /// </remarks>
        private const string DefaultVMFolderName = "Discovered virtual machine";
    #endregion

    #region Fields
        /// <summary>
        /// Owning storage client; it supplies the VI connection, the inventory and storage
        /// services, the SPBM service and the connection id attached to every error raised here.
        /// </summary>
        private readonly StorageClientImpl _client;
        // VSAN data protection proxy API object
        private readonly VsanDpClient _vsanDpClient;
        // Data protection managed objects
        private VsanDpClusterInventoryService _inventoryService;
        /// <summary>
        /// These proxies are only usable after InitializeManagedObjects has run, which the
        /// constructor does before anything else can call them.
        /// </summary>
        private VsanDpClusterProtectionService _protectionService;
        private VsanDataProtectionRecoverySystem _recoverySystem;
        private VsanDpDpsSessionManager _sessionManager;
    #endregion

    #region .ctor
        public VsanDataProtectionServiceImpl(StorageClientImpl client)
        {
            // Initialize dp service adapter
            _client = client;
            // The handler validates certificates the way the current VI server connection does, so
            // the data protection endpoint is checked under the same rules as the main connection.
            IServerCertificateValidationHandler validationHandler = client.VIClient.ConnectivityService.GetValidationHandlerForCurrentServer();
            _vsanDpClient = new VsanDpClientImpl { VsanClient = client.VsanViewService.VsanClient, ServerCertificateValidationHandler = validationHandler };

            // Only proxy objects are created here; no login happens yet, because InvokeOperation
            // logs in lazily when the first call is refused as not logged in.
            InitializeManagedObjects();

            // Fetch a property from Vc in order to prevent being logged out later
            var _ = _client.StorageVimClient.ServiceContent.TaskManager;
        }
    #endregion

        #region Initialization
        /// <summary>
        /// Resolve VsanDp managed objects using their static IDs
        /// </summary>
        private void InitializeManagedObjects()
        {
            // Each proxy is bound to a fixed managed object id on the data protection endpoint
            // rather than one found at run time, so all four share the single _vsanDpClient
            // session.
            _inventoryService = new VsanDpClusterInventoryService(_vsanDpClient,
                Utilities.ConvertToMoRef("VsanDpClusterInventoryService-vsan-dp-inventory-service"));
            _protectionService = new VsanDpClusterProtectionService(_vsanDpClient,
                Utilities.ConvertToMoRef("VsanDpClusterProtectionService-vsan-dp-protection-service"));
            _recoverySystem = new VsanDataProtectionRecoverySystem(_vsanDpClient,
                Utilities.ConvertToMoRef("VsanDataProtectionRecoverySystem-vsan-dp-recovery-system"));
            _sessionManager = new VsanDpDpsSessionManager(_vsanDpClient,
                Utilities.ConvertToMoRef("VsanDpDpsSessionManager-vsan-dp-session-manager"));
        }

        /// <summary>
        /// Logs the shared _vsanDpClient in with the SAML bearer token of the current VI
        /// connection, so data protection calls run as the same user without asking for credentials
        /// again.
        /// </summary>
        private void LoginByBearerToken()
        {
            XmlElement samlBearerToken = _client.VIClient.ConnectivityService.GetSamlBearerToken();
            _vsanDpClient.LoginByBearerToken(samlBearerToken);
        }

        /// <summary>
        /// Runs a data protection call and, if it fails because the session is not logged in, logs
        /// in and runs it exactly once more; a second failure, or any other failure, propagates to
        /// the caller.
        /// </summary>
        private T InvokeOperation<T>(Func<T> operation)
        {
            try
            {
                // The operation is a delegate so the same request can be replayed unchanged after
                // the login.
                return operation();
            }
            catch (FaultException<VsanDpApi.VsanDpFaultNotLoggedIn>)
            {
                // The not-logged-in fault can surface as a typed service fault exception, so it is
                // caught in this form too.
                LoginByBearerToken();
                return operation();
            }
            catch (EvteTo.Vim.VimException ex) when (ex.MethodFault is VsanDpFaultNotLoggedIn)
            {
                // It can also surface as a VimException wrapping the fault; the filter lets every
                // other VimException pass through untouched.
                LoginByBearerToken();
                return operation();
            }
        }
        #endregion

        /// <summary>
        /// An iterator, so no inventory or endpoint call is made until the caller starts
        /// enumerating the result. With VMs given, each VM is grouped under its host's parent
        /// cluster when that cluster has VSAN enabled; VMs on standalone hosts or non-VSAN clusters
        /// are skipped without an error.
        /// </summary>
        public IEnumerable<VsanRestorePointInterop> GetVsanRestorePointByVM(VirtualMachineInterop[] vmList)
        {
            var clusterToVmUuidMap = new Dictionary<Cluster, List<string>>();
            // True only when the caller named the VMs; per-object errors from the Cg query are
            // then reported, whereas a full scan stays silent about them.
            bool reportError = true;

            if (CommonUtil.HasValue(vmList))
            {
                foreach (var vm in vmList)
                {
                    var vmType = ((VirtualMachine) vm).VMHost.Parent;
                    if (vmType is Cluster)
                    {
                        var clusterBase = vmType as Cluster;
                        // A null VsanEnabled is treated as not enabled.
                        if (clusterBase.VsanEnabled ?? false)
                        {
                            var vsanUuid = ((EvteTo.Vim.VirtualMachine) vm.ExtensionData).Config.VmStorageObjectId;
                            // A VM on a VSAN cluster without a storage object id cannot be looked
                            // up, so it is reported as a non-terminating error and the remaining
                            // VMs are still processed.
                            if (string.IsNullOrEmpty(vsanUuid))
                            {
                                var message = string.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_VMVsanUuidDoesNotExist, vm.Name);
                                var notFoundException = new VimException("StorageImpl_VsanDataProtectionServiceImpl_VMVsanUuidDoesNotExist",
                                                                            ErrorCategory.InvalidData, message,
                                                                            VimExceptionSeverity.FullError, null, null,
                                                                            null, _client.VIClient.ConnectionId);

                                CoreServiceFactory.CoreService.ErrorService.ProcessError(notFoundException);
                                continue;
                            }

                            List<string> vsanUuidList;
                            // Lazily creates the list for a cluster on its first VM, so several
                            // VMs on one cluster share one entry and one cluster moref conversion
                            // later.
                            if (!clusterToVmUuidMap.TryGetValue(clusterBase, out vsanUuidList))
                            {
                                vsanUuidList = new List<string>();
                                clusterToVmUuidMap.Add(clusterBase, vsanUuidList);
                            }

                            vsanUuidList.Add(vsanUuid);
                        }
                    }
                }
            }
            else
            {
                // No VMs given: scan every VSAN-enabled cluster and collect the storage object ids
                // of all its VMs, ignoring VMs that have none.
                reportError = false;
                var vsanClusterList = _client.VIClient.InventoryService.GetClusterStream(null, null, null, true, null, null)
                                              .Where(p => p.VsanEnabled == true);
                foreach (var cluster in vsanClusterList)
                {
                    var vsanUuidList = new List<string>();
                    var allVmsOnCluster = _client.VIClient.InventoryService.GetVM(null, null, null, new List<VIContainerInterop> {cluster}, true, null, null);
                    foreach (var vm in allVmsOnCluster)
                    {
                        string vsanUuid = ((EvteTo.Vim.VirtualMachine) vm.ExtensionData).Config.VmStorageObjectId;
                        if (!string.IsNullOrEmpty(vsanUuid))
                        {
                            vsanUuidList.Add(vsanUuid);
                        }
                    }

                    // Clusters with no VM carrying a storage object id are left out, so no queries
                    // are sent for them.
                    if (vsanUuidList.Any())
                    {
                        clusterToVmUuidMap.Add(cluster, vsanUuidList);
                    }
                }
            }

            // Clusters are processed in dictionary order, and within a cluster in the order the VM
            // ids were collected.
            foreach (var kvpair in clusterToVmUuidMap)
            {
                var restorePointFromCluter = GetVsanRestorePointFromClusterVMUuid(kvpair.Key, kvpair.Value, reportError);
                foreach (var restorePoint in restorePointFromCluter)
                {
                    yield return restorePoint;
                }
            }
        }

        /// <summary>
        /// Issues one Cg query per VM storage object id, then one info query per Cg returned, and
        /// yields a restore point for each local instance. A Cg shared by two VMs of the list is
        /// queried, and its restore points yielded, once for each VM.
        /// </summary>
        private IEnumerable<VsanRestorePointInterop> GetVsanRestorePointFromClusterVMUuid(Cluster cluster,
                                                                                          List<string> vmUuidList,
                                                                                          bool reportError)
        {
            var clusterMoRef = Utilities.ConvertToMoRef(cluster.Id);
            foreach (var vmUuid in vmUuidList)
            {
                var querySpec = new VsanDpClusterInventoryServiceCgMemberQuerySpec
                {
                    Cluster = clusterMoRef,
                    Object = new[] { vmUuid }
                };

                VsanDpClusterInventoryServiceCgMemberQuery output = null;
                try
                {
                    // The result is captured inside the try and consumed afterwards because C#
                    // does not allow yield return inside a try block that has a catch clause.
                    output = InvokeOperation(() => _inventoryService.QueryCgByObject(querySpec));
                }
                catch (EvteTo.Vim.VimException ex)
                {
                    // A failed query is turned into a ViError and reported through the error
                    // service instead of being thrown, so the remaining VMs are still queried;
                    // output stays null and the VM is skipped.
                    var viError = VsanDpProxyObjectHelper.ConvertFaultExceptionToViError(ex, "StorageImpl_VsanDataProtectionServiceImpl_ErrorFetchingVsanRestorePoint", _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                }

                if (output == null) continue;

                // Process successful results
                if (output.Result != null)
                {
                    foreach (var item in output.Result)
                    {
                        // The Cg key is what the protection service takes to identify the Cg in
                        // the info query.
                        var moId = item.Cg.Key;

                        var protectionInfoQuerySpec = new VsanDpClusterProtectionServiceCgInfoQuerySpec
                        {
                            Cluster = clusterMoRef,
                            Cg = new[] { moId },
                        };

                        VsanDpClusterProtectionServiceCgInfoQuery protectionInfoOutput = null;
                        try
                        {
                            // Same pattern as the Cg query: a failure is reported and leaves
                            // protectionInfoOutput null, so this Cg contributes no restore points.
                            protectionInfoOutput = InvokeOperation(() => _protectionService.QueryCgInfo(protectionInfoQuerySpec));
                        }
                        catch (EvteTo.Vim.VimException ex)
                        {
                            var viError = VsanDpProxyObjectHelper.ConvertFaultExceptionToViError(ex, "StorageImpl_VsanDataProtectionServiceImpl_ErrorFetchingVsanRestorePoint", _client.VIClient.ConnectionId);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                        }

                        if (protectionInfoOutput != null && protectionInfoOutput.Result != null)
                        {
                            foreach (VsanDpCgInfo cgInfoElement in protectionInfoOutput.Result)
                            {
                                // Only local protection data becomes a restore point here; entries
                                // without local instances are skipped.
                                if (cgInfoElement.Local == null || cgInfoElement.Local.Instance == null)
                                {
                                    continue;
                                }

                                // The series key is stored on every restore point of this entry,
                                // because PrepareRestoreSpec later needs it to locate the
                                // instance.
                                var seriesId = cgInfoElement.Local.Series.Key;

                                foreach (VsanDpGroupInstanceData instance in cgInfoElement.Local.Instance)
                                {
                                    // The quiesced type string gets its first letter uppercased so
                                    // it matches the enum member's casing; Enum.Parse throws if no
                                    // member has that name.
                                    var quiescedType = (VsanQuiescingType)Enum.Parse(typeof(VsanQuiescingType),
                                        VsanDpProxyObjectHelper.UppercaseFirst(instance.QuiescedType));

                                    // The raw instance is passed as the restore point's extension
                                    // data; GetProtectedVMFromRestorePoint later casts it back to
                                    // read the instance members.
                                    yield return new VsanRestorePointImpl(_client,
                                                                          cluster,
                                                                          instance.SnapshotTimestamp,
                                                                          instance.Key,
                                                                          VsanProtectionLocationType.Local,
                                                                          quiescedType,
                                                                          instance.AllocatedBytes,
                                                                          seriesId,
                                                                          instance);
                                }
                            }
                        }
                    }
                }

                // Process results that contain errors
                if (reportError && output.Error != null)
                {
                    // Each error entry carrying a fault is converted and reported separately, so
                    // one failing object does not hide the restore points found for others.
                    foreach (VsanDpClusterInventoryServiceCgMemberQueryError errorItem in output.Error)
                    {
                        if (errorItem.Fault != null)
                        {
                            var viFault = VsanDpProxyObjectHelper.GetFaultFromProxy(errorItem.Fault, _client.VIClient.ConnectionId);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(viFault);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields the cluster's VMs that are members of the restore point, matching each member of
        /// object class vmnamespace to a VM by its storage object id. The restore point must come
        /// from this service, since its extension data is cast to the instance data stored when it
        /// was built.
        /// </summary>
        internal IEnumerable<VirtualMachine> GetProtectedVMFromRestorePoint(VsanRestorePointImpl restorePoint)
        {
            var vsanUuidToVmMap = new Dictionary<string, VirtualMachine>();
            // Retrieve the VMs of the restore point's cluster
            var vmListByCluster = _client.VIClient.InventoryService.GetVM(null, null, null, new List<VIContainerInterop> { restorePoint.Cluster as ClusterInterop }, true, null, null);
            foreach (var vm in vmListByCluster)
            {
                var vsanUuid = ((EvteTo.Vim.VirtualMachine) vm.ExtensionData).Config.VmStorageObjectId;
                if (!string.IsNullOrEmpty(vsanUuid))
                {
                    // Builds the lookup from storage object id to VM over every VM of the restore
                    // point's cluster; VMs without an id cannot be matched and are left out.
                    vsanUuidToVmMap.Add(vsanUuid, vm);
                }
            }

            // Substitute vsan uuids from restorePointDetails with their equivalents from vsanUuidToVmMap
            // and return only protected VMs
            var vsanUuidList = vsanUuidToVmMap.Keys;

            // Members are visited in the instance's own order, so VMs are yielded in that order
            // and members of other object classes are ignored.
            var restorePointDetails = (VsanDpGroupInstanceData) restorePoint.ExtensionData;
            foreach (var member in restorePointDetails.Member)
            {
                if (member.ObjClass != "vmnamespace") continue;
                var uuid = member.SourceObject.Remove(0, "vsan://".Length);
                var matchedUuid = vsanUuidList.FirstOrDefault(p => p == uuid);
                if (matchedUuid != null)
                {
                    // Members with no matching VM on the cluster produce nothing, so the result
                    // can be shorter than the member list.
                    yield return vsanUuidToVmMap[matchedUuid];
                }
            }
        }
  
        /// <summary>
        /// Dispatches on where the restore point's data lives; only Local restore points can be
        /// restored, every other location type throws an InvalidOperation ViError before anything
        /// is sent to the server.
        /// </summary>
        public TaskInterop RestoreVsanVM(VsanRestorePointInterop restorePoint,
                                         string vmName,
                                         bool powerOn,
                                         RestoreType restoreType,
                                         VirtualPortGroupBaseInterop defaultPortGroup,
                                         FolderInterop folder,
                                         VIContainerInterop resourcePool,
                                         VMHostInterop vmHost,
                                         SpbmStoragePolicyInterop storagePolicy)
        {
            switch (restorePoint.LocationType)
            {
                case VsanProtectionLocationType.Local:
                    return DoLocalRestore(restorePoint, vmName, powerOn, restoreType, defaultPortGroup, folder, resourcePool, vmHost, storagePolicy);
                case VsanProtectionLocationType.Remote:
                case VsanProtectionLocationType.Archival:
                default:
                    var ex = new ViError("StorageImpl_VsanDataProtectionServiceImpl_RestoreVsanVM_RemoteOrArchivalRestoreNotSupported",
                                            ErrorCategory.InvalidOperation,
                                            Strings.StorageImpl_VsanDataProtectionServiceImpl_RestoreVsanVM_RemoteOrArchivalRestoreNotSupported,
                                            VimExceptionSeverity.FullError,
                                            null, null, null, _client.VIClient.ConnectionId);

                    throw ex;
            }
        }

        /// <summary>
        /// Resolves each optional input to a concrete target and starts the restore, returning the
        /// server task without waiting for it to finish.
        /// </summary>
        private TaskInterop DoLocalRestore(VsanRestorePointInterop restorePoint,
                                           string vmName,
                                           bool powerOn,
                                           RestoreType restoreType,
                                           VirtualPortGroupBaseInterop defaultPortGroup,
                                           FolderInterop folder,
                                           VIContainerInterop resourceContainer,
                                           VMHostInterop vmHost,
                                           SpbmStoragePolicyInterop storagePolicy)
        {
            var cluster = restorePoint.Cluster as ClusterInterop;

            IEnumerable<DatastoreInterop> datastoreList = _client.VIClient.StorageService.GetDatastoreStream(new List<VIObjectCoreInterop> { cluster }, null, true, null);
            // The first datastore of type vsan visible to the cluster is the restore target; First
            // throws if the cluster has none.
            DatastoreInterop vsanDatastore = datastoreList.First(ds => ((Datastore)ds).Type == "vsan");
            var datastoreMoRef = Utilities.ConvertToMoRef(vsanDatastore.Id);

            // Without an explicit policy, the vsan datastore's default storage policy is used,
            // which guarantees PrepareRestoreSpec a non-null policy id.
            if (storagePolicy == null)
            {
                storagePolicy = _client.SpbmProfileService.GetDatastoreDefaultStoragePolicy(vsanDatastore);
            }

            var folderId = folder != null ? folder.Id : null;
            // Without a folder, the VM goes to the root VM folder of the datacenter that holds the
            // cluster.
            if (folderId == null)
            {
                folderId = GetDefaultVMFolderIdForCluster(cluster);
            }
            var folderMoRef = Utilities.ConvertToMoRef(folderId);

            // Null when no port group is given, in which case the spec carries no default network.
            var defaultNetworkMoRef = GetNetworkMoRef(cluster, defaultPortGroup, vmHost);

            var restoreSpec = PrepareRestoreSpec(restorePoint,
                                                 cluster,
                                                 vmName,
                                                 folderMoRef,
                                                 datastoreMoRef,
                                                 defaultNetworkMoRef,
                                                 resourceContainer,
                                                 vmHost,
                                                 storagePolicy,
                                                 restoreType == RestoreType.FullClone,
                                                 powerOn);

            try
            {
                ManagedObjectReference output = InvokeOperation(() => _recoverySystem.RestoreVm_Task(restoreSpec));
                // The task info type marks the task as a RestoreVsanVM task, which is the name
                // VsanDpTaskResultConverter switches on to turn the task result into a VM.
                return Utilities.GetServerTask(_client.VIClient, output, task => new RestoreVsanVMTaskInfo());
            }
            catch (EvteTo.Vim.VimException ex)
            {
                // Unlike the query paths, a restore failure is converted to a ViError and thrown
                // rather than only reported.
                throw VsanDpProxyObjectHelper.ConvertFaultExceptionToViError(ex, "StorageImpl_VsanDataProtectionServiceImpl_ErrorRestoringVsanVM", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Builds a local restore spec for the given group instance and series, then fills in the
        /// resource pool and optional host. The restore point is cast to VsanRestorePointImpl for
        /// its series key, so restore points built elsewhere throw InvalidCastException here.
        /// </summary>
        private VsanDataProtectionRecoverySystemRestoreSpec PrepareRestoreSpec(VsanRestorePointInterop restorePoint,
                                                                                Cluster targetCluster,
                                                                                string vmName,
                                                                                ManagedObjectReference folderMoRef,
                                                                                ManagedObjectReference datastoreMoRef,
                                                                                ManagedObjectReference defaultNetworkMoRef,
                                                                                VIContainerInterop resourceContainer,
                                                                                VMHostInterop vmHost,
                                                                                SpbmStoragePolicyInterop storagePolicy,
                                                                                bool fullClone, bool powerOn)
        {
            var clusterMoRef = Utilities.ConvertToMoRef(targetCluster.Id);
            // The restore point id is the group instance key taken from the instance when the
            // restore point was built.
            var restoreSpec = new VsanDataProtectionRecoverySystemRestoreSpec
            {
                Cluster = clusterMoRef,
                Location = new VsanDpInstanceLocation
                {
                    Location = new VsanDpLocalVsanLocation(),
                    GroupInstanceKey = restorePoint.Id,
                    Series = ((VsanRestorePointImpl) restorePoint).Series
                },
                Datastore = datastoreMoRef,
                DefaultNetwork = defaultNetworkMoRef,
                FullClone = fullClone,
                PowerOn = powerOn,
                Folder = folderMoRef,
                ProfileId = storagePolicy.Id,
                Name = vmName,
            };

            ValidateAndSetResourcePoolMoRef(restoreSpec, targetCluster as ClusterInterop, resourceContainer,
                vmHost);

            return restoreSpec;
        }

        /// <summary>
        /// Picks the resource pool and optional host pin for the spec from the two optional
        /// arguments. With neither given, the cluster's root pool is used. A host in the target
        /// cluster becomes a pin inside the cluster's root pool; a host elsewhere becomes the
        /// container and is not pinned.
        /// </summary>
        private void ValidateAndSetResourcePoolMoRef(VsanDataProtectionRecoverySystemRestoreSpec restoreSpec, ClusterInterop targetCluster, VIContainerInterop resourceContainer, VMHostInterop host)
        {
            if (resourceContainer == null)
            {
                if (host != null)
                {
                    // The host's parent is compared with the target cluster by Uid to decide
                    // whether the host lies inside the cluster.
                    if (((VMHost)host).Parent != null && ((VMHost)host).Parent.Uid == targetCluster.Uid)
                    {
                        resourceContainer = targetCluster;
                    }
                    else
                    {
                        resourceContainer = host;
                        host = null;
                    }
                }
            }
            else if (resourceContainer is VMHostInterop && host != null)
            {
                // A host given both as container and as host collapses to just the container; two
                // different hosts cannot both apply, so that case throws.
                if (host.Uid == resourceContainer.Uid)
                {
                    host = null;
                }
                else
                {
                    throw new VimException("StorageImpl_VsanDataProtectionServiceImpl_PrepareSpec_TwoHostsPassedAsArguments",
                        ErrorCategory.InvalidOperation,
                        Strings.StorageImpl_VsanDataProtectionServiceImpl_PrepareSpec_TwoHostsPassedAsArguments,
                        VimExceptionSeverity.FullError,
                        null,null,null,_client.VIClient.ConnectionId);
                }
            }

            EvteTo.Vim.ResourcePool rpView = null;
            // A resource pool or vApp is already a resource pool on the server, so its own view is
            // used directly.
            if (resourceContainer is ResourcePoolInterop || resourceContainer is VAppInterop)
            {
                rpView = (EvteTo.Vim.ResourcePool)resourceContainer.ExtensionData;
            }
            else
            {
                // For a host or cluster container, or none at all, the first resource pool found
                // under it is used, falling back to the target cluster.
                var rootRpContainer = resourceContainer ?? targetCluster as VIContainerInterop;
                rpView = (EvteTo.Vim.ResourcePool)_client.VIClient.InventoryService.GetResourcePoolStream(null, null, new List<VIContainerInterop> { rootRpContainer }, true, null).First().ExtensionData;
            }

            restoreSpec.ResourcePool = rpView.MoRef;
            // A remaining host is only accepted when the compute resource owning the chosen pool
            // lists it; for example a pool owned by a cluster with two hosts accepts either of
            // them and rejects a host of another cluster.
            if (host != null)
            {
                var owner = (ComputeResource)_client.StorageVimClient.GetView(rpView.Owner, new[] { "host" });
                var containsHost = owner.Host.Any(h => h.ToString() == host.Id);
                if (!containsHost)
                {
                    throw new VimException("StorageImpl_VsanDataProtectionServiceImpl_PrepareSpec_HostNotInRsourcePool",
                        ErrorCategory.InvalidOperation,
                        String.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_PrepareSpec_HostNotInRsourcePool, host.Name),
                        VimExceptionSeverity.FullError, host, null, null, _client.VIClient.ConnectionId);
                }

                restoreSpec.Host = Utilities.ConvertToMoRef(host.Id);
            }
        }

        /// <summary>
        /// The network of the port group as the target host (or the cluster) sees it; null when no
        /// port group is given.
        /// </summary>
        private ManagedObjectReference GetNetworkMoRef(ClusterInterop cluster, VirtualPortGroupBaseInterop portGroup, VMHostInterop vmHost)
        {
            // The config target is only queried when a port group is given; a name missing from it
            // or seen as not accessible throws instead of returning null.
            return portGroup == null ? null : TryGetHostNetworkSummaryByName(portGroup.Name, TryGetConfigTarget(cluster, vmHost).Network).Network;
        }

        private string GetDefaultVMFolderIdForCluster(ClusterInterop cluster)
        {
            // Finds the datacenter that contains the cluster and returns the id of its VM folder;
            // First throws if no datacenter is found.
            var containerDatacenter = (EvteTo.Vim.Datacenter) _client.VIClient.InventoryService.GetDatacenterStream(null, null, null, true, new[] { cluster }, null, null).First().ExtensionData;
            return Utilities.ConvertToStringId(containerDatacenter.VmFolder);
        }

        /// <summary>
        /// Returns the network summary of the first entry whose name equals networkName, by exact
        /// case-sensitive comparison. If that first matching entry is not accessible it throws at
        /// once, without looking at later entries of the same name; a name with no entry also
        /// throws, so the method never returns null.
        /// </summary>
        internal NetworkSummary TryGetHostNetworkSummaryByName(string networkName, VirtualMachineNetworkInfo[] hostNetworkList)
        {
            NetworkSummary result = null;
            bool matchFound = false;
            foreach (var net in hostNetworkList)
            {
                if (net.Name == networkName)
                {
                    matchFound = true;
                    if (net.Network.Accessible)
                    {
                        result = net.Network;
                        break;
                    }
                    else
                    {
                        var message = string.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_TryGetHostNetworkByName_NetworkNotAccessible, networkName);
                        var inaccessibleNetworkException = new VimException("StorageImpl_VsanDataProtectionServiceImpl_TryGetHostNetworkByName_NetworkNotAccessible",
                                                                            ErrorCategory.ResourceUnavailable, message,
                                                                            VimExceptionSeverity.FullError, networkName,
                                                                            null, null, _client.VIClient.ConnectionId);
                        throw inaccessibleNetworkException;
                    }
                }
            }

            if (!matchFound)
            {
                var message = string.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_TryGetHostNetworkByName_NonexistentNetwork, networkName);
                var notFoundException = new VimException("StorageImpl_VsanDataProtectionServiceImpl_TryGetHostNetworkByName_NonexistentNetwork",
                                                         ErrorCategory.ResourceUnavailable, message,
                                                         VimExceptionSeverity.FullError, networkName, null, null,
                                                         _client.VIClient.ConnectionId);
                throw notFoundException;
            }

            return result;
        }

        /// <summary>
        /// Asks the cluster's environment browser which networks and other targets a VM can use; a
        /// null host asks for the cluster as a whole, a given host narrows the answer to that host.
        /// </summary>
        internal ConfigTarget TryGetConfigTarget(Cluster cluster, VMHost targetVMHost)
        {
            var environmentBrowserRef = ((ClusterComputeResource) cluster.ExtensionData).EnvironmentBrowser;
            if (environmentBrowserRef == null)
            {
                var message = string.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_TryGetConfigTarget_EnvironmentBrowserNotFound,
                                            cluster.Name);
                var envBrowserNotFoundException = new VimException(
                    "StorageImpl_VsanDataProtectionServiceImpl_TryGetConfigTarget_EnvironmentBrowserNotFound", ErrorCategory.ResourceUnavailable, message,
                    VimExceptionSeverity.FullError, cluster, null, null, _client.VIClient.ConnectionId);
                throw envBrowserNotFoundException;
            }

            var environmentBrowser = new EnvironmentBrowser(_client.VIClient.ConnectivityService.ViNetClient, environmentBrowserRef);
            // The environment browser proxy is built on the VI connection's client, not the data
            // protection client, so this call is not retried through InvokeOperation.
            var targetList = environmentBrowser.QueryConfigTarget(targetVMHost != null ? Utilities.ConvertToMoRef(targetVMHost.Id) : null);
            if (targetList == null)
            {
                var message = string.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_GetConfigTarget_ConfigTargetUnavailable, cluster.Name);
                var configTargetException = new VimException(
                    "StorageImpl_VsanDataProtectionServiceImpl_GetConfigTarget_ConfigTargetUnavailable", ErrorCategory.ResourceUnavailable,
                    message, VimExceptionSeverity.FullError, cluster, null, null, _client.VIClient.ConnectionId);
                throw configTargetException;
            }

            return targetList;
        }

        /// <summary>
        /// Polls the task view once per second until it reaches success or error, then returns true
        /// with the task result or false with an error message built from the task error.
        /// </summary>
        private bool WaitForTask(ManagedObjectReference vimTask, out object result, out string errorMessage, Cluster cluster)
        {
            EvteTo.Vim.Task localTask;
            do
            {
                localTask = (EvteTo.Vim.Task)_client.StorageVimClient.GetView(vimTask, null);
                // The view is read before the sleep, so the loop condition always tests the state
                // just fetched, and each poll, including the last, is followed by a one second
                // pause.
                System.Threading.Thread.Sleep(1000);
            }
            while (localTask.Info.State != TaskInfoState.success && localTask.Info.State != TaskInfoState.error);

            if (localTask.Info.State == TaskInfoState.error)
            {
                errorMessage = VsanProxyObjectHelper.GetErrorMessageFromVsanError(localTask.Info.Error,
                    localTask.Info.EntityName);
                result = null;
                return false;
            }

            errorMessage = null;
            result = localTask.Info.Result;
            return true;
        }

        /// <summary>
        /// Converts the result of a task into a usable result from the cmdlet perspective (eg a view to an object).
        /// </summary>
        /// <param name="task"> The task that we are converting result from </param>
        /// <param name="taskInfo"> Public type information of the task  </param>
        /// <param name="convertedResult">The converted result</param>
        /// <returns>True if result was converted, false if not.</returns>
        public bool VsanDpTaskResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, TaskInfo taskInfo, out object convertedResult)
        {
            // Only a task named RestoreVsanVM is converted; for every other name convertedResult
            // is null and false is returned so other converters can be tried.
            bool resultConverted = false;
            string methodName = task.CmdletTaskInfo.Name.ToString();

            switch (methodName)
            {
                case "RestoreVsanVM":
                    var returnedMoRef = (ManagedObjectReference)taskInfo.Result;
                    // The task result is the moref of the restored VM, looked up as a VM object;
                    // if the lookup finds nothing, convertedResult is null while true is still
                    // returned.
                    convertedResult = _client.VIClient.InventoryService.GetVMStream(new[] {returnedMoRef.ToString()}, null, null, null, true).FirstOrDefault();
                    resultConverted = true;
                    break;

                default:
                    convertedResult = null;
                    break;
            }
            return resultConverted;
        }
    }
}
