/*
 * Manages fault domains on a cluster and turns finished server tasks into cmdlet results. Updating
 * or deleting fault domains first checks the input against the fault domains fetched for the
 * cluster. Both then go through ReconfigureClusterFaultDomain, which builds one fault-domain spec
 * per host and starts a cluster reconfigure task. It also attaches a FaultDomainTaskInfo that
 * names the cluster, the fault domain and the operation. When that task finishes,
 * VsanClusterReconfigResultConverter waits for its child tasks and uses the same
 * FaultDomainTaskInfo to fetch the resulting fault domain. The other converters share the (task,
 * info, out result) shape, return false when they cannot produce a result, and report per-item
 * server errors through the shared error service.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvteTo.Vim;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using ViCore.Interop.V1.Inventory;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.Storage.Impl.Resources;
    using EvteTo.VimAutomation.Storage.Interop.V1.Service;
    using EvteTo.VimAutomation.Storage.Interop.V1.SpbmSms;
    using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
    using Task = EvteTo.Vim.Task;
    using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
    using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
    using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
    using EvteTo.VimAutomation.Sdk.Types.V1;
    using EvteTo.VimAutomation.ViCore.Types.V1.Host;
    using EvteTo.VimAutomation.Storage.Impl.V1.Views;
    using Interop = EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;
    using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

    internal partial class VsanService65Impl : VsanService
    {
        /// <summary>
        /// Moves, extends or renames existing fault domain object.
        /// </summary>
        /// <param name="faultDomain">Configuration specification of VsanFaultDomain. 
        /// Defines the constraints on entities with which we apply the operation. </param>
        /// <param name="addVMHosts">VMHosts that we want to add to the fault domain.</param>
        /// <param name="name">Specifies new name of the fault domain.</param>
        /// <param name="removeVMHosts">VMHosts that we want to remove from the fault domain.</param>
        /// <returns> Task to monitor.</returns>
        public Sdk.Interop.V1.Task.TaskInterop SetVsanFaultDomain(VsanFaultDomain faultDomain, VMHost[] addVMHosts, 
            string name, VMHost[] removeVMHosts)
        {
            // The fault domain is required, while a null name means the fault domain is not
            // renamed.
            if (faultDomain == null)
            {
                throw new ArgumentNullException("faultDomain");
            }

            // Names of up to 256 characters are accepted, and a 257-character name is rejected
            // before any server lookup.
            if (name != null && name.Length > 256)
            {
                throw new ViError("Storage_Impl_VsanServiceImpl_FaultDomainNameLength",
                           ErrorCategory.InvalidArgument,
                           Strings.Storage_Impl_VsanServiceImpl_FaultDomainNameLength,
                           VimExceptionSeverity.Critical,
                           connectionId: _client.VIClient.ConnectionId);
            }

            //validate input
            VMHost[] disconnectedHosts = Array.FindAll(addVMHosts ?? new VMHost[0],
                h => h.State == VMHostState.Disconnected);

            // A null add list counts as empty. Every disconnected host is gathered first, so the
            // error lists all of their names joined by commas, not just the first one.
            if (disconnectedHosts.Length > 0)
            {
                string errMsg = Strings.Storage_Impl_VsanServiceImpl_HostsInDisconnectedState;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_HostsInDisconnectedState",
                    ErrorCategory.InvalidArgument,
                    string.Format(errMsg, string.Join(
                        ", ", Array.ConvertAll(disconnectedHosts, (h) => h.Name))),
                    VimExceptionSeverity.Critical);
            }

            Cluster cluster = faultDomain.Cluster;
            ValidateClusterAndGetMoRef(cluster);

            // Both the current and the requested name are queried in one call, so the result also
            // shows whether the new name is already taken. The count test further down depends on
            // this.
            var fdNames = new List<string> { faultDomain.Name };
            if (name != null)
            {
                fdNames.Add(name);
            }
            IEnumerable<VsanFaultDomainInterop> fds =
               GetVsanFaultDomain(new ClusterInterop[] { cluster as ClusterInterop }, null, fdNames.ToArray());

            // Matching ignores case, so a fault domain called Rack1 is found when the caller
            // passes rack1.
            VsanFaultDomainInterop fd = fds.FirstOrDefault(
                p => (string.Compare(p.Name, faultDomain.Name, StringComparison.OrdinalIgnoreCase) == 0));
            if (fd == null)
            {
                string errMsg = Strings.Storage_Impl_VsanServiceImpl_FaultDomainNotFound;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_FaultDomainNotFound",
                    ErrorCategory.InvalidArgument,
                    string.Format(errMsg, faultDomain.Name, cluster.Name),
                    VimExceptionSeverity.Critical);
            }

            if (addVMHosts.HasValue())
            {
                // Each added host's parent must be the fault domain's own cluster. The first host
                // that fails this check aborts the whole call, and its name appears in the
                // message.
                VMHost differentClusterHost = addVMHosts.FirstOrDefault(vmHost => !cluster.Equals(vmHost.Parent));
                if (differentClusterHost != null)
                {
                    string errMsg = string.Format(Strings.Storage_Impl_VsanServiceImpl_HostsToAddNotInCluster,
                        differentClusterHost.Name, faultDomain.Name);
                    throw new VimException(
                        "Storage_Impl_VsanServiceImpl_HostsToAddNotInCluster",
                        ErrorCategory.InvalidArgument,
                        errMsg,
                        VimExceptionSeverity.Critical);
                }
            }

            var filteredRemoveVMHost = new List<VMHost>();

            if (removeVMHosts.HasValue())
            {
                // Every host to remove must currently belong to the fault domain, and one outsider
                // aborts the call. So when the loop ends, the filtered list holds all of
                // removeVMHosts in their original order, duplicates included.
                IEnumerable<VMHost> currFDHosts = fd.ToVMHost();

                foreach (VMHost removeVMHost in removeVMHosts)
                {
                    if (currFDHosts.Any(p => p.Equals(removeVMHost)))
                    {
                        filteredRemoveVMHost.Add(removeVMHost);
                    }
                    else
                    {
                        string errMsg = Strings.Storage_Impl_VsanServiceImpl_HostInFaultDomainNotFound;
                        throw new VimException(
                            "Storage_Impl_VsanServiceImpl_HostInFaultDomainNotFound",
                            ErrorCategory.InvalidArgument,
                            string.Format(errMsg, removeVMHost.Name, fd.Name, cluster.Name),
                            VimExceptionSeverity.Critical);
                    }
                }
            }

            string fdName;
            VMHost[] vmHostsToAdd;
            // A null name, or one equal to the current name when case is ignored, means no rename.
            // For example, with the existing fault domain Rack1 and name RACK1, fdName stays Rack1
            // and only the added hosts are sent.
            if (name == null || string.Compare(name, fd.Name, StringComparison.OrdinalIgnoreCase) == 0)
            {
                fdName = fd.Name;
                vmHostsToAdd = addVMHosts;
            }
            else
            {
                fdName = name;
                // The reconfigure spec carries a name per host, so a rename is expressed by
                // assigning every current member host, plus any added hosts, to the new name.
                vmHostsToAdd = fd.ToVMHost().ToArray();
                if (addVMHosts != null)
                {
                    vmHostsToAdd = vmHostsToAdd.Concat(addVMHosts).ToArray();
                }

                // Because the lookup asked for both names, two or more matches indicate that a
                // fault domain with the new name already exists in the cluster, so the rename is
                // refused.
                if (fds.Count() >= 2)
                {
                    string errMsg = Strings.Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster;
                    throw new VimException(
                        "Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster",
                        ErrorCategory.InvalidArgument,
                        string.Format(errMsg, fdName, cluster.Name),
                        VimExceptionSeverity.Critical);
                }
            }

            // Hosts to add and hosts to remove go into the same task. The result converter later
            // looks the fault domain up under fdName.
            return ReconfigureClusterFaultDomain(
                vmHostsToAdd,
                filteredRemoveVMHost.ToArray(),
                cluster,
                fdName,
                FaultDomainOperationType.Update);
        }

        /// <summary>
        /// Issues one delete task per distinct cluster among the given fault domains, in the order
        /// GroupBy first meets each cluster. Two fault domains of the same cluster therefore end up
        /// in a single task.
        /// </summary>
        public List<Sdk.Interop.V1.Task.TaskInterop> RemoveVsanFaultDomain(VsanFaultDomain[] faultDomains)
        {
            if (faultDomains == null)
            {
                throw new ArgumentNullException("faultDomains");
            }

            IEnumerable<IGrouping<Cluster, VsanFaultDomain>> fdsByCluster =
                faultDomains.GroupBy(fd => fd.Cluster, fd => fd);

            List<Sdk.Interop.V1.Task.TaskInterop> resultTasks = new List<Sdk.Interop.V1.Task.TaskInterop>();
            foreach (var fdsPerCluster in fdsByCluster)
            {
                Cluster cluster = fdsPerCluster.Key;

                // All fault domains of the cluster are fetched once per group and reused for every
                // existence check in that group.
                IEnumerable<VsanFaultDomainInterop> allFDs =
                    GetVsanFaultDomain(new ClusterInterop[] { cluster as ClusterInterop }, null, null);

                List<VMHost> remainingVMHosts = new List<VMHost>();

                foreach (VsanFaultDomain fd in fdsPerCluster)
                {
                    // Unlike SetVsanFaultDomain, this comparison is exact and case-sensitive. A
                    // missing fault domain is passed to the error service instead of being thrown
                    // here.
                    if (allFDs.All(p => (p.Name != fd.Name)))
                    {
                        string errMsg = Strings.Storage_Impl_VsanServiceImpl_FaultDomainNotFound;
                        VimException exc = new VimException(
                            "Storage_Impl_VsanServiceImpl_FaultDomainNotFound",
                            ErrorCategory.InvalidArgument,
                        string.Format(errMsg, fd.Name, cluster.Name),
                            VimExceptionSeverity.Critical);
                        Interop.CoreServiceFactory.CoreService.ErrorService.ProcessError(exc);
                    }

                    // Deleting works by sending every member host of the listed fault domains as a
                    // host to remove, with a null fault domain name for the task info.
                    remainingVMHosts.AddRange(fd.ToVMHost());
                }

                resultTasks.Add(ReconfigureClusterFaultDomain(null, remainingVMHosts.ToArray(), cluster, null,
                    FaultDomainOperationType.Delete));
            }

            return resultTasks;
        }

        /// <summary>
        /// Reconfigure fault domain for a cluster. Adds or removes a host from a fault domain. Or removes a fault domain..
        /// </summary>
        /// <param name="vmHostsToAdd">VMHosts that we want to add to the fault domain. If the property is not
        /// specified, no host is added. </param>
        /// <param name="vmHostsToRemove">VMHosts that we want to remove from the fault domain. If the property is not 
        /// specified, no host is removed. </param>
        /// <param name="cluster">Cluster whose fault domains are reconfigured.</param>
        /// <param name="fdName">Name of the fault domain which is added, removed, changed.</param>
        /// <param name="operationType"> type of operation, can be add/remove/update.</param>
        /// <returns> Task to monitor.</returns>
        private Sdk.Interop.V1.Task.TaskInterop ReconfigureClusterFaultDomain(
            VMHost[] vmHostsToAdd,
            VMHost[] vmHostsToRemove,
            Cluster cluster,
            string fdName,
            FaultDomainOperationType operationType)
        {
            // Add specs come first and remove specs follow them. Either array is skipped when
            // HasValue is false for it.
            List<VsanHostConfigInfo> hostConfigSpec = new List<VsanHostConfigInfo>();
            if (vmHostsToAdd.HasValue())
            {
                hostConfigSpec.AddRange(GetVsanHostFaultDomainSpec(vmHostsToAdd, fdName));
            }

            if (vmHostsToRemove.HasValue())
            {
                // Hosts being removed are given an empty fault domain name instead of fdName, so
                // one spec can carry both kinds of change.
                hostConfigSpec.AddRange(GetVsanHostFaultDomainSpec(vmHostsToRemove, ""));
            }

            ClusterConfigSpecEx configSpec = new ClusterConfigSpecEx
            {
                VsanHostConfigSpec = hostConfigSpec.ToArray(),
            };

            //Cluster configuration tasks takes list with fault domain changes.
            ManagedObjectReference clusterMoRef = new ManagedObjectReference(cluster.Id);
            // Loads the server-side cluster object from its Id so the reconfigure call can be made
            // on it.
            var cc = (ClusterComputeResource)_client.StorageVimClient.GetView(clusterMoRef, null);

            ManagedObjectReference taskMoRef = cc.ReconfigureComputeResource_Task(configSpec, true);
            
            // The cluster is re-read after the task starts and captured in the task info. The
            // converter checks it for null and passes it to the fault domain lookup.
            var updatedCluster = _client.VIClient.MoService.GetMoById<ClusterInterop>(cluster.Id, true);

            // The factory builds the FaultDomainTaskInfo from which
            // VsanClusterReconfigResultConverter later reads the cluster, the fault domain name
            // and the operation type.
            return GetServerTask(taskMoRef, (task) => new FaultDomainTaskInfo(updatedCluster, fdName, operationType));
        }

        /// <summary>
        /// Produces one host config per host in input order. Each config references the host by its
        /// Id and carries only the fault domain name.
        /// </summary>
        private VsanHostConfigInfo[] GetVsanHostFaultDomainSpec(VMHost[] vmHosts, string fdName)
        {
            return Array.ConvertAll(vmHosts, (host) =>
                     new VsanHostConfigInfo
                     {
                         HostSystem = Utilities.ConvertToMoRef(host.Id),
                         FaultDomainInfo = new VsanHostFaultDomainInfo
                         {
                             Name = fdName
                         },
                     });
        }

        /// <summary>
        /// Turns a finished disk or disk-group initialize task into a list of the resulting disks
        /// or disk groups. It returns false with a null result when the task has no cmdlet info, an
        /// unrecognised kind or no host. Otherwise it returns true, with an empty list when info or
        /// its result is missing or of another type.
        /// </summary>
        private bool InitializeDisksResultConverter(TaskInterop task, Sdk.Interop.V1.Task.TaskInfo info, out object result)
        {
            VMHost vmHost;
            bool isDiskInitialize;
            string diskCanonicalName;
            if (task.CmdletTaskInfo != null)
            {
                if (task.CmdletTaskInfo is InitializeDiskGroupTaskInfo)
                {
                    vmHost = (task.CmdletTaskInfo as InitializeDiskGroupTaskInfo).VMHost;
                    diskCanonicalName = null;
                    isDiskInitialize = false;
                    if (vmHost == null)
                    {
                        result = null;
                        return false;
                    }
                }
                else if (task.CmdletTaskInfo is InitializeDiskTaskInfo)
                {
                    vmHost = (task.CmdletTaskInfo as InitializeDiskTaskInfo).VMHost;
                    isDiskInitialize = true;
                    // For a single-disk task, the canonical name to look up comes from the task
                    // info, not from the server result.
                    diskCanonicalName = (task.CmdletTaskInfo as InitializeDiskTaskInfo).DiskToReturn.CanonicalName;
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
            List<Object> objResult = new List<Object>();
            // Each map result is handled on its own: a present mapping yields one looked-up
            // object, and any errors for that same result are reported afterwards.
            if (info != null && info.Result != null && info.Result is VsanHostDiskMapResult[])
            {
                foreach (VsanHostDiskMapResult vsanHostDiskMapResult in info.Result as VsanHostDiskMapResult[])
                {
                    List<string> errors = GetDiskMappingErrors(vsanHostDiskMapResult);
                    if (vsanHostDiskMapResult.Mapping != null)
                        // Mapping is null only in case that disk cannot be added to a disk groups.
                    {
                        VsanHostDiskMapping vsanHostDiskMap = vsanHostDiskMapResult.Mapping;
                        if (isDiskInitialize)
                        {
                            // Fetches the disk by host and canonical name, and First throws if the
                            // lookup returns nothing. Every mapping result repeats the same
                            // lookup, so two results add the same disk twice.
                            VsanDiskInterop vsanDisk = GetVsanDiskByVMHost(new VMHost[] { vmHost }, new string[] { diskCanonicalName }).First();
                            objResult.Add(vsanDisk);
                        }
                        else
                        {
                            // The disk group is identified by the canonical name of the mapping's
                            // Ssd disk on this host.
                            VsanDiskGroupInterop vsanDiskGroup = GetVsanDiskGroupByVMHost(new VMHostInterop[] { vmHost as VMHostInterop },
                                new string[] { vsanHostDiskMap.Ssd.CanonicalName }).First();
                            objResult.Add(vsanDiskGroup);
                        }
                    }

                    if (errors.Count > 0)
                    {
                        string all = String.Join(System.Environment.NewLine, errors.ToArray());
                        // All messages for one result are joined on separate lines into a single
                        // error. Severity is Warning when a mapping was still produced and
                        // Critical when it was not, so a group created with one failed disk gives
                        // a warning.
                        VimException viError = new VimException(
                            "Storage_Impl_VsanService_CreatingMappingFailed",
                            ErrorCategory.InvalidArgument,
                            all, vsanHostDiskMapResult.Mapping != null ? VimExceptionSeverity.Warning : VimExceptionSeverity.Critical,
                            targetObject: vsanHostDiskMapResult);
                        Interop.CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                    }
                }
            }
            result = objResult;
            return true;
        }
        /// <summary>
        /// Reports each per-disk error from a remove-disk task as a Critical error. The result is
        /// always null, and the method returns true even when info is null.
        /// </summary>
        private bool RemoveDiskResultConverter(Sdk.Interop.V1.Task.TaskInterop task, Sdk.Interop.V1.Task.TaskInfo info, out object result)
        {
            if (info != null && info.Result != null && info.Result is VsanHostDiskResult[])
            {
                foreach (VsanHostDiskResult vsanHostDiskResult in (VsanHostDiskResult[])info.Result)
                {
                    if (vsanHostDiskResult.Error != null)
                    {
                        VimException viError = new VimException(
                            "Storage_Impl_VsanService_RemoveDiskResultConverter",
                            ErrorCategory.InvalidOperation,
                            vsanHostDiskResult.Error.LocalizedMessage,
                            VimExceptionSeverity.Critical);
                        Interop.CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                    }
                }
            }
            result = null;
            return true;
        }

        /// <summary>
        /// Succeeds with a null result once task info is present, and returns false without it.
        /// </summary>
        private bool UpdateVsanDiskFormatTaskConverter(TaskInterop task, Sdk.Interop.V1.Task.TaskInfo info, out object result)
        {
            if (info != null)
            {
                Cluster cluster = (task.CmdletTaskInfo as UpdateVsanDiskFormatTaskInfo).Cluster;
                result = null;
                return true;
            }

            result = null;
            return false;
        }

        private bool TestStoragePerformanceTaskConvertor(TaskInterop task, Sdk.Interop.V1.Task.TaskInfo info, out object result)
        {
            if (info != null)
            {
                Cluster cluster = (task.CmdletTaskInfo as TestStoragePerformanceTaskInfo).Cluster;
                // The server task key doubles as the uuid of the performance run whose
                // consolidated result is fetched.
                VsanStoragePerformanceTestResultInterop consolidatedResult = GetVsanStoragePerformanceResult(cluster,
                    pollIntervalSeconds: 0, uuid: info.Key);
                result = consolidatedResult;
                return true;
            }

            result = null;
            return false;
        }

        #region  privates
        /// <summary>
        /// Collects the group-level error first, then one message per failed disk, with a null
        /// DiskResult counting as empty. For example, a failed mapping where two of three disks
        /// failed yields three messages.
        /// </summary>
        private static List<String> GetDiskMappingErrors(VsanHostDiskMapResult vsanHostDiskMapResult)
        {
            List<string> errors = new List<string>();
            if (vsanHostDiskMapResult.Error != null)
            {
                errors.Add(string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskGroupMappingFailed,
                    vsanHostDiskMapResult.Error.LocalizedMessage));
            }
            foreach (VsanHostDiskResult vsanHostDiskResult in vsanHostDiskMapResult.DiskResult ?? new VsanHostDiskResult[0])
            {
                if (vsanHostDiskResult.Error != null)
                {
                    errors.Add(string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskMappingFailed,
                        vsanHostDiskResult.Error.LocalizedMessage));
                }
            }
            return errors;
        }
        /// <summary>
        /// Converts a cluster reconfigure task based on the cmdlet info attached to it. A null or
        /// unrecognised cmdlet info, a delete or a rekey returns true with a null result. False is
        /// returned only for a fault domain task without a cluster or with an unknown operation.
        /// </summary>
        private bool VsanClusterReconfigResultConverter(TaskInterop task, Sdk.Interop.V1.Task.TaskInfo info, out object result)
        {
            object objResult = null;
            if (task.CmdletTaskInfo != null)
            {
                if (task.CmdletTaskInfo is FaultDomainTaskInfo)
                {
                    // Waits until every child task has finished before reading, so the lookup
                    // below runs after the server-side work is done.
                    WaitForChildTasks(info.Key);
                    FaultDomainTaskInfo fdTaskInfo = task.CmdletTaskInfo as FaultDomainTaskInfo;
                    if (fdTaskInfo.Cluster == null)
                    {
                        result = null;
                        return false;
                    }
                    switch (fdTaskInfo.OperationType)
                    {
                        case FaultDomainOperationType.Add:
                        case FaultDomainOperationType.Update:
                            // Looks the fault domain up by its stored name. FirstOrDefault yields
                            // null if no fault domain has that name, and that null becomes the
                            // result.
                            objResult =
                                GetVsanFaultDomain(new ClusterInterop[] { fdTaskInfo.Cluster as ClusterInterop }, null, new string[] { fdTaskInfo.FaultDomainName }).FirstOrDefault();
                            break;
                        case FaultDomainOperationType.Delete:
                            break;
                        default:
                            result = null;
                            return false;
                    }
                }
                else if (task.CmdletTaskInfo is ConfigureEncryptionTaskInfo)
                {
                    ConfigureEncryptionTaskInfo configTaskInfo = task.CmdletTaskInfo as ConfigureEncryptionTaskInfo;
                    // Re-reads the cluster configuration so the result reflects the finished
                    // encryption change.
                    objResult = GetUpdatedVsanClusterConfiguration(configTaskInfo.Cluster);
                }
                else if (task.CmdletTaskInfo is RekeyVsanClusterTaskInfo)
                {
                    objResult = null;
                }
            }
            result = objResult;
            return true;
        }
        #endregion

        /// <summary>
        /// Finds the tasks started under the given root task through a task history collector, then
        /// polls each one until it reaches success or error.
        /// </summary>
        private void WaitForChildTasks(string taskKey)
        {
            var filter = new TaskFilterSpec();
            filter.RootTaskKey = new string[] { taskKey };
            TaskFilterSpec filterSpec = filter;
            ManagedObjectReference taskCollectorMoRef = _vimTaskManager.CreateCollectorForTasks(filterSpec);
            TaskHistoryCollector taskCollector = (TaskHistoryCollector)_client.StorageVimClient.GetView(taskCollectorMoRef, null);

            // Only the collector's latest page is read, and a null page counts as empty. The
            // collector is destroyed before polling starts.
            ManagedObjectReference[] childTasks = Array.ConvertAll(taskCollector.LatestPage ?? new TaskInfo[0], (p) => p.Task);
            taskCollector.DestroyCollector();
            foreach (ManagedObjectReference childTask in childTasks)
            {
                Task task;
                // The sleep follows each read, so even a child that has already finished adds 500
                // ms. Three finished children therefore take about 1.5 s in total.
                do
                {
                    task = (Task)_client.StorageVimClient.GetView(childTask, null);
                    System.Threading.Thread.Sleep(500);
                }
                while ((task.Info.State != EvteTo.Vim.TaskInfoState.success) && (task.Info.State != EvteTo.Vim.TaskInfoState.error));
            }
        }
    }
}
