/*
 * Creates, updates and removes vSAN fault domains by checking the inputs and then submitting a
 * cluster reconfiguration that assigns each affected host a fault domain name. NewVsanFaultDomain,
 * SetVsanFaultDomain and RemoveVsanFaultDomain all end in ReconfigureClusterFaultDomain. That
 * method turns the host lists into per-host entries through GetVsanHostFaultDomainSpec and wraps
 * the server task with a FaultDomainTaskInfo tied to a freshly created lazy cluster. Taking hosts
 * out of a domain is expressed by sending them with an empty fault domain name. The two converter
 * methods turn finished disk-initialization tasks into lists of canonical disk names that the host
 * reports again after the task.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Impl.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using ViCoreTaskInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;
using System.Linq.Expressions;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        #region VsanFaultDomain Methods

        /// <summary>
        /// Checks run in a fixed order: a non-empty host array, the name length, connected hosts,
        /// the first host's cluster having vSAN enabled, every host in that same cluster, cluster
        /// validation, and a name not yet in use. Only then is a Create reconfiguration submitted,
        /// and its task is returned without waiting for it.
        /// </summary>
        public TaskInterop NewVsanFaultDomain(VMHost[] vmHosts, string fdName )
        {
            // Any host array that CommonUtil.IsEmpty flags is rejected before any other check,
            // which matters because later steps index vmHosts[0].
            if (CommonUtil.IsEmpty(vmHosts))
            {
                throw new ArgumentNullException("vmHosts");
            }

            // A null name passes this check, and so does any name up to 256 characters; 257 or
            // more is rejected.
            if (fdName != null && fdName.Length > 256)
            {
                throw new VimException(
                   "Storage_Impl_VsanServiceImpl_FaultDomainNameLength", 
                   ErrorCategory.InvalidArgument, 
                   Strings.Storage_Impl_VsanServiceImpl_FaultDomainNameLength, 
                   VimExceptionSeverity.Recoverable);
            }

            // Check whether all the hosts are connected
            var disconnectedHosts = Array.FindAll(vmHosts, h => h.State == VMHostState.Disconnected);
            // All disconnected hosts are named together in one message, joined with ", " (for
            // example "h1, h2"), so the caller sees every offender at once.
            if (disconnectedHosts.Length != 0)
            {
                string error = Strings.Storage_Impl_VsanServiceImpl_HostsInDisconnectedState;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_HostsInDisconnectedState", 
                    ErrorCategory.InvalidArgument, 
                    string.Format(error, String.Join(", ", Array.ConvertAll(disconnectedHosts, h => (h as VIObject).Name))), 
                    VimExceptionSeverity.Recoverable);
            }

            // The cluster is taken from the first host only, and every other host is compared
            // against it below. If that host's parent is not a Cluster, the as-cast yields null
            // and the error below names the first host.
            var cluster = vmHosts[0].Parent as Cluster;

            // Comparing with != true rejects false and, if the property is nullable, an unknown
            // value as well.
            if (cluster == null || cluster.VsanEnabled != true)
            {
                // Error Handling
                string error = Strings.Storage_Impl_VsanServiceImpl_HostNotInVsanCluster;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_HostNotInVsanCluster", 
                    ErrorCategory.InvalidArgument, 
                    string.Format(error, vmHosts[0].Name), 
                    VimExceptionSeverity.Recoverable);
            }

            // Check all vmhosts are in the same cluster
            if (vmHosts.Any(vmHost => ! cluster.Equals(vmHost.Parent)))
            {
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_AllHostsNotInSameVsanCluster", 
                    ErrorCategory.InvalidArgument, 
                    Strings.Storage_Impl_VsanServiceImpl_AllHostsNotInSameVsanCluster, 
                    VimExceptionSeverity.Recoverable);
            }

            // The returned view is discarded; only the validation this call performs is used here.
            ValidateClusterAndGetView(cluster);

            // Get all the fault domains
            var vsanfaultDomains = GetVsanFaultDomain(new[] { (cluster as ClusterInterop) }, null, new[] {fdName});

            // Fail if there is a fault domain with the given name in the cluster
            if (vsanfaultDomains != null && vsanfaultDomains.Any())
            {
                // The lookup was filtered to the requested name, so any returned domain counts as
                // a clash, and the message names both the requested name and the cluster.
                string error = Strings.Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster", 
                    ErrorCategory.InvalidArgument, 
                    string.Format(error, fdName, cluster.Name), 
                    VimExceptionSeverity.Recoverable);
            }

            // A create sends no hosts to remove, and every given host is tagged with fdName.
            return ReconfigureClusterFaultDomain(vmHosts, null, cluster, fdName, FaultDomainOperationType.Create);
        }

        /// <summary>
        /// Renames a domain, adds hosts and removes hosts in a single reconfiguration. It validates
        /// the name, the connection state of the added hosts, the cluster, that the domain exists,
        /// the cluster membership of the added hosts, and the domain membership of the removed
        /// hosts, in that order, before building the host lists.
        /// </summary>
        public TaskInterop SetVsanFaultDomain(
            VsanFaultDomain faultDomain, 
            VMHost[] addVMHosts, 
            string name, 
            VMHost[] removeVMHosts)
        {
            if (faultDomain == null)
            {
                throw new ArgumentNullException("faultDomain");
            }

            // Uses the same 256-character limit as creation, but is raised as a ViError carrying
            // the client's connection id.
            if (name != null && name.Length > 256 )
            {
                throw new ViError(
                   "Storage_Impl_VsanServiceImpl_FaultDomainNameLength",
                   ErrorCategory.InvalidArgument,
                   Strings.Storage_Impl_VsanServiceImpl_FaultDomainNameLength,
                   VimExceptionSeverity.Recoverable,
                   connectionId: _client.VIClient.ConnectionId);
            }

            // Check whether all the hosts to be added are connected
            var disconnectedHosts = addVMHosts == null
                ? new VMHost[0]
                : Array.FindAll(addVMHosts, h => h.State == VMHostState.Disconnected);
            // A null addVMHosts is treated as an empty array, so this check then passes.
            if (disconnectedHosts.Length != 0)
            {
                string error = Strings.Storage_Impl_VsanServiceImpl_HostsInDisconnectedState;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_HostsInDisconnectedState",
                    ErrorCategory.InvalidArgument, 
                    string.Format(error, String.Join(", ", Array.ConvertAll(disconnectedHosts, h => (h as VIObject).Name))), 
                    VimExceptionSeverity.Recoverable);
            }

            // The cluster comes from the fault domain object, not from any of the hosts.
            var cluster = faultDomain.Cluster;

            // Throw an exception if vSAN is not enabled on the cluster
            ValidateClusterAndGetView(cluster);

            // Example: renaming "fd1" to "fd2" searches for {"fd1", "fd2"}, while a call without a
            // new name searches only for "fd1".
            var matchNames = new List<string> { faultDomain.Name };
            if (name != null)
            {
                matchNames.Add(name);
            }

            // The current and the new name are looked up together.
            var faultdomains = GetVsanFaultDomain(new[] { (cluster as ClusterInterop) }, null, matchNames.ToArray());
            // The current domain is picked case-insensitively from the results; any other result
            // belongs to the domain holding the new name.
            var fdToUpdate = faultdomains.FirstOrDefault(fd => string.Equals(fd.Name, faultDomain.Name, StringComparison.OrdinalIgnoreCase));

            // If the domain is not found in its cluster on the server, the call fails before
            // anything is sent.
            if (fdToUpdate == null)
            {
                string error = Strings.Storage_Impl_VsanServiceImpl_FaultDomainNotFound;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_FaultDomainNotFound", 
                    ErrorCategory.InvalidArgument, 

                    string.Format(error, faultDomain.Name, cluster.Name), 
                    VimExceptionSeverity.Recoverable);
            }

            // Every added host must have the domain's cluster as its parent. The first host that
            // does not is named in the error together with the fault domain name.
            if (CommonUtil.HasValue(addVMHosts))
            {
                var vmHost = addVMHosts.FirstOrDefault(vmHost => !cluster.Equals(vmHost.Parent));
                if (vmHost != null)
                {
                    string error = String.Format(Strings.Storage_Impl_VsanServiceImpl_HostsToAddNotInCluster, vmHost.Name, faultDomain.Name);
                    throw new VimException(
                        "Storage_Impl_VsanServiceImpl_HostsToAddNotInCluster", 
                        ErrorCategory.InvalidArgument, 
                        error, 
                        VimExceptionSeverity.Recoverable);
                }
            }

            var validHostsToRemove = new List<VMHost>();
            if (CommonUtil.HasValue(removeVMHosts))
            {
                // Each host to remove must already be in the domain, matched by Id. The first host
                // that is not found aborts the whole call, so a partial removal list is never
                // submitted.
                var hostsInFaultDomain = fdToUpdate.ToVMHost();
                foreach (var removeVMHost in removeVMHosts) 
                {
                    if (hostsInFaultDomain.Any(p=>p.Id == removeVMHost.Id))
                    {
                        validHostsToRemove.Add(removeVMHost);
                    }
                    else 
                    {
                        string error = Strings.Storage_Impl_VsanServiceImpl_HostInFaultDomainNotFound;
                        throw new VimException(
                            "Storage_Impl_VsanServiceImpl_HostInFaultDomainNotFound",
                            ErrorCategory.InvalidArgument, 
                            string.Format(error, removeVMHost.Name,fdToUpdate.Name,cluster.Name ), 
                            VimExceptionSeverity.Recoverable);
                    }
                }
            }

            
            string vsanFaultDomainName = null;
            VMHost[] allVmhostsToAdd = null;
            // A new name that differs only in case counts as no rename. In that case the domain
            // keeps its server-side spelling, and only the added hosts are sent under it. Example:
            // name "FD1" for domain "fd1" takes this branch.
            if (name == null || string.Compare(name, fdToUpdate.Name, StringComparison.OrdinalIgnoreCase) ==0)
            {
                vsanFaultDomainName = fdToUpdate.Name;
                allVmhostsToAdd = addVMHosts;
            }
            else
            {
                // On a rename every current member that stays must be re-sent under the new name, so
                // the existing hosts not being removed are put first and the added hosts after them;
                // a host that is both present and added appears twice.
                vsanFaultDomainName = name;
                // Hosts in validHostsToRemove are left out of this list by Id; they are still sent
                // separately, with an empty name, by ReconfigureClusterFaultDomain.
                allVmhostsToAdd = fdToUpdate.ToVMHost().Where(host => validHostsToRemove.All(removeVMHost => removeVMHost.Id != host.Id)).ToArray();
                if (addVMHosts != null)
                {
                    allVmhostsToAdd = allVmhostsToAdd.Concat(addVMHosts).ToArray();
                }
            
                // Two or more results mean the new name is already taken, and the rename is refused.
                if (faultdomains.Count() >= 2)
                {
                    // The check runs after the host list is built but before anything is
                    // submitted, so a refused rename changes nothing on the server.
                    string error = Strings.Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster;
                    throw new VimException(
                        "Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster", 
                        ErrorCategory.InvalidArgument, 

                        string.Format(error, vsanFaultDomainName, cluster.Name ), 
                        VimExceptionSeverity.Recoverable);                   
                }
            }     
            // Removed hosts are passed separately from the added ones, and
            // ReconfigureClusterFaultDomain sends them with an empty fault domain name after the
            // added hosts.
            return ReconfigureClusterFaultDomain(allVmhostsToAdd, validHostsToRemove.ToArray(), cluster, vsanFaultDomainName, FaultDomainOperationType.Update);
        }
        
        /// <summary>
        /// Groups the domains by cluster and submits one Delete reconfiguration per cluster,
        /// returning one task per distinct cluster. An empty array yields an empty list.
        /// </summary>
        public List<TaskInterop> RemoveVsanFaultDomain(VsanFaultDomain[] faultDomains)
        {
            if (faultDomains == null)
            {
                throw new ArgumentNullException("faultDomains");
            }

            // Grouping relies on the Cluster objects' equality, so domains belonging to the same
            // cluster share one group and one task.
            var clusterFDMap = faultDomains.GroupBy(fd => fd.Cluster, fd => fd);
            var vsanTasks = new List<TaskInterop>();

            // Reconfigure the cluster for each distinct cluster
            foreach (var grouping in clusterFDMap)
            {
                var cluster = grouping.Key;

                // get all the Fault Domains in the cluster
                var fdInCluster = GetVsanFaultDomain(new []{cluster as ClusterInterop}, null, null);
                var hostsInFd = new List<VMHost>();
                foreach (var fd in grouping)
                {
                    // Check if all the fault domains are present in the cluster
                    if (fdInCluster.All(p => (p as VIObject).Name != (fd as VIObject).Name))
                    {
                        string error = Strings.Storage_Impl_VsanServiceImpl_FaultDomainNotFound;
                        var ex = new VimException("Storage_Impl_VsanServiceImpl_FaultDomainNotFound", 
                                               ErrorCategory.InvalidArgument, 
                                               string.Format(error, (fd as VIObject).Name, cluster.Name), 
                                               VimExceptionSeverity.Recoverable);
                        // The error is handed to the error service instead of being thrown here;
                        // if ProcessError returns, that domain's hosts are still collected below.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                    }

                    // Deleting a domain is done by clearing the fault domain name on all of its
                    // hosts, so the hosts of every domain in the group are gathered into one
                    // removal list.
                    hostsInFd.AddRange(fd.ToVMHost());
                }

                // Get all the hosts from all fault domains
                vsanTasks.Add(ReconfigureClusterFaultDomain(null, hostsInFd.ToArray(), cluster, null, FaultDomainOperationType.Delete));
            }

            return vsanTasks;
        }


        /// <summary>
        /// Builds one ClusterConfigSpecEx whose host entries list the added hosts first, tagged
        /// with fdName, and then the removed hosts, tagged with an empty name. It submits the spec
        /// with modify set to true, so only the listed hosts change. The returned task carries the
        /// operation type and the name for the task-info layer.
        /// </summary>
        private TaskInterop ReconfigureClusterFaultDomain(
            VMHost[] vmHostsToAdd, 
            VMHost[] vmHostsToRemove,
            Cluster cluster, 
            string fdName, 
            FaultDomainOperationType operationType)
        {
            List<VsanHostConfigInfo> vsanFD = new List<VsanHostConfigInfo>();

            if (CommonUtil.HasValue(vmHostsToAdd))
            {
                vsanFD.AddRange(this.GetVsanHostFaultDomainSpec(vmHostsToAdd, fdName));
            }

            if (CommonUtil.HasValue(vmHostsToRemove))
            {
                // The empty name is how this code takes hosts out of a domain; both host removal
                // and domain deletion depend on it.
                vsanFD.AddRange(this.GetVsanHostFaultDomainSpec(vmHostsToRemove, ""));
            }

            // If both host lists are empty, a spec with an empty host array is still submitted.
            var spec = new ClusterConfigSpecEx() { VsanHostConfigSpec = vsanFD.ToArray() };
            // get the cluster
            var clusterMORef = new ManagedObjectReference(cluster.Id);
            // The cluster's Id becomes a managed object reference, and its view is fetched through
            // the storage client. The as-cast yields null if the view is not a
            // ClusterComputeResource.
            var compResource = this._client.StorageVimClient.GetView(clusterMORef) as ClusterComputeResource;

            // get the task for the computeResource
            var taskMORef = compResource.ReconfigureComputeResource_Task(spec, true);

            // Create a new lazy cluster so that its down stream objects are 
            // created from the new FA. (Cluster --> VsanFaultDomain --> VMHost)
            var updatedCluster = this._client.VIClient.InventoryService.CreateLazyCluster(cluster.Id,cluster.Name);

            // For Delete, fdName is null here, so the task info carries only the refreshed cluster
            // and the operation type.
            var task = Utilities.GetServerTask(_client.VIClient, taskMORef,
                (task) => (new FaultDomainTaskInfo(updatedCluster, fdName, operationType)));
            return task;
        }
        /// <summary>
        /// Produces one entry per host, in input order, all with the same fault domain name and
        /// each pointing at the host through a reference built from its Id.
        /// </summary>
        private VsanHostConfigInfo[] GetVsanHostFaultDomainSpec(VMHost[] vmHosts, string fdName)
        {
            return Array.ConvertAll(vmHosts,
                            host => new VsanHostConfigInfo()
                            {
                                HostSystem = Utilities.ConvertToMoRef(host.Id),
                                FaultDomainInfo = new VsanHostFaultDomainInfo() { Name = fdName }
                            });
        }

        #endregion

        #region VsanDirectDisk Methods

        /// <summary>
        /// Returns false with a null result when the task info is not an
        /// InitializeVsanStoragePoolDiskInfo or has no host. Otherwise it queries the host's
        /// storage pool disks again, filtered to DisksToReturn, and returns true with the canonical
        /// names the host reports.
        /// </summary>
        private bool InitializeVsanStoragePoolDiskResultConverter(ViCoreTaskInterop task, TaskInfo info, out object result)
        {
            if (task.CmdletTaskInfo != null && task.CmdletTaskInfo is InitializeVsanStoragePoolDiskInfo)
            {
                var hostInterop = (task.CmdletTaskInfo as InitializeVsanStoragePoolDiskInfo).VMHost as VMHostInterop;
                var diskNames = (task.CmdletTaskInfo as InitializeVsanStoragePoolDiskInfo).DisksToReturn;
                // The only input the task uses is HostSystem inside this class
                if (hostInterop == null)
                {
                    result = null;
                    return false;
                }

                // Now do hostInterop.GetStoragePool
                var updatedDisks = new List<object>();
                var diskNamesToReturn = (task.CmdletTaskInfo as InitializeVsanStoragePoolDiskInfo).DisksToReturn;
                // The query runs after the task, so the result reflects the host's state at
                // conversion time, not the task's input.
                var resultDisks = GetVsanStoragePoolDisk(new[] { hostInterop }, diskNamesToReturn, null);
                // A set makes each membership test constant time, and duplicate requested names
                // collapse into one entry.
                var searchNames = new HashSet<string>(diskNamesToReturn);
                
                foreach (var diskInterop in resultDisks)
                {
                    // Match the results with what was updated (which might have been a subset of diskNamesToReturn)
                    if (searchNames.Contains(diskInterop.DiskCanonicalName))
                    {
                        // Example: if disks A and B were requested and the host reports only A,
                        // the result is [A]. Only names that appear in both the request and the
                        // reply are kept.
                        updatedDisks.Add(diskInterop.DiskCanonicalName);
                    }
                }

                // Don;t return the object, return a list of disk names that were updated
                result = updatedDisks;
            }
            else
            {
                result = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same pattern as the storage pool converter, except that DisksToReturn is a single name
        /// here. It is used both as the query filter and as the only entry in the match set, so the
        /// result lists that name once for each matching disk the host reports.
        /// </summary>
        private bool InitializeVsanDirectDiskResultConverter(ViCoreTaskInterop task, TaskInfo info, out object result)
        {
            if (task.CmdletTaskInfo != null && task.CmdletTaskInfo is InitializeVsanDirectDiskInfo)
            {
                var hostInterop = (task.CmdletTaskInfo as InitializeVsanDirectDiskInfo).VMHost as VMHostInterop;
                var diskNames = (task.CmdletTaskInfo as InitializeVsanDirectDiskInfo).DisksToReturn;
                // The only input the task uses is HostSystem inside this class
                if (hostInterop == null)
                {
                    result = null;
                    return false;
                }

                var updatedDisks = new List<object>();
                var diskNameToReturn = (task.CmdletTaskInfo as InitializeVsanDirectDiskInfo).DisksToReturn;
                var resultDisks = GetVsanDirectDisk(new[] { hostInterop }, new [] {diskNameToReturn});
                // The set holds just the one requested name, so only disks with exactly that
                // canonical name are kept.
                var searchNames = new HashSet<string>{ diskNameToReturn };
                
                foreach (var diskInterop in resultDisks)
                {
                    // Match the results with what was updated (which might have been a subset of diskNamesToReturn)
                    if (searchNames.Contains(diskInterop.DiskCanonicalName))
                    {
                        updatedDisks.Add(diskInterop.DiskCanonicalName);
                    }
                }

                // Don;t return the object, return a list of disk names that were updated
                result = updatedDisks;
            }
            else
            {
                result = null;
                return false;
            }

            return true;
        }
        #endregion
    }
}
