/*
 * Removes vSAN disk groups and single disks from hosts, and lists or creates vSAN fault domains,
 * all through each host's vSAN system or the hosts of a cluster on the server. Disk group removal
 * first sorts the requested groups by host, caching one vSAN system per host, then starts one
 * server removal task per host. Single disk removal looks up each disk by its canonical name and
 * yields one task per disk as the caller enumerates. Fault domains are built by grouping a
 * cluster's hosts by the fault domain name in their vSAN host config, then filtered by name, id or
 * host. Creating a fault domain checks the hosts and the name, uses the listing method to reject a
 * duplicate name, and then hands the work to the cluster reconfiguration helper.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service {
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvteTo.Vim;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
    using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using EvteTo.VimAutomation.Sdk.Util10.Task;
    using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
    using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
    using VM = EvteTo.VimAutomation.ViCore.Types;
    using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
    using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.ViCore.Util10;
    using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
    using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
    using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
    using EvteTo.VimAutomation.ViCore.Util10Ps;

    #endregion

    internal partial class VsanService65Impl : EvteTo.VimAutomation.Storage.Interop.V1.Service.VsanService
    {
        // disks in v65
        public List<TaskInterop> RemoveVsanDiskGroup(VsanDiskGroup[] vsanDiskGroups, VM.V1.Vsan.VsanDataMigrationMode action)
        {
            // A null array is rejected at once. An empty array passes and returns an empty task
            // list, because no host is visited.
            if (vsanDiskGroups == null)
            {
                throw new ArgumentNullException("vsanDiskGroups");
            }

            // One decommission mode, derived from the caller's data migration mode, goes into the
            // single maintenance spec that every host's removal call shares.
            var decommissionMode = new VsanHostDecommissionMode()
            {
                ObjectAction = GetVsanDecommissionAction(action)
            };

            var hostMaintenanceSpec = new HostMaintenanceSpec()
            {
                VsanMode = decommissionMode
            };

            // List of host mapping by HostProxyId
            var hostMappings = new Dictionary<string, List<VsanHostDiskMapping>>();

            // List of host vsanSystem by HostProxyId
            var hostVsanSystems = new Dictionary<string, HostVsanSystem>();

            // Step 1: each group is matched to a host disk mapping whose SSD Uuid equals the
            // group's Uuid. A group with no match is reported as an error through the error
            // service and skipped, and the loop goes on with the rest.
            foreach (var diskGroup in vsanDiskGroups)
            {
                var hostId = diskGroup.VMHost.Id;
                var targetMappingSsdUuid = diskGroup.Uuid;
                HostVsanSystem hostVsanSystem;

                // Get host vsan system for host.
                if (!hostVsanSystems.TryGetValue(hostId, out hostVsanSystem))
                {
                    // If not in our list, retrieve from server.
                    hostVsanSystem = GetHostVsanSystem(hostId);
                    // Only Config is refreshed, since only its storage info disk mappings are
                    // read. The cached system is reused for later groups on the same host and
                    // again for that host's removal call in step 2.
                    hostVsanSystem.UpdateViewData("Config");            // just get the properties we care about.

                    // then cache it
                    hostVsanSystems.Add(hostId, hostVsanSystem);
                }

                // attempt to find the specific disk mapping: 
                VsanHostDiskMapping mapping;
                // A null Config, StorageInfo or DiskMapping counts as "no mapping" and leads to
                // the not-found error below rather than a null reference exception.
                if (hostVsanSystem.Config != null && hostVsanSystem.Config.StorageInfo != null && hostVsanSystem.Config.StorageInfo.DiskMapping != null)
                {
                    // Create a closure to capture the local variables targetMappingSsdUuid
                    mapping = Array.Find(hostVsanSystem.Config.StorageInfo.DiskMapping, delegate(VsanHostDiskMapping mapping2) { return mapping2.Ssd.Uuid == targetMappingSsdUuid; });
                }
                else
                {
                    mapping = null;
                }

                // Add the mapping to the list of mappings to be removed.
                if (mapping != null)
                {
                    // Mappings are gathered per host. For example, two groups on host A and one on
                    // host B give two lists: A with two mappings and B with one.
                    List<VsanHostDiskMapping> hostMapping;
                    if (!hostMappings.TryGetValue(hostId, out hostMapping))
                    {
                        hostMapping = new List<VsanHostDiskMapping>();
                        hostMappings.Add(hostId, hostMapping);
                    }

                    hostMapping.Add(mapping);
                }
                else
                {
                    // handle errors a set of noncritical errors if SilentlyContinue was specificed.
                    var errorHandler = CoreServiceFactory.CoreService.ErrorService;
                    // The error is passed to the error service instead of being thrown, so how it
                    // is handled is left to that service. The message carries the SSD Uuid that
                    // had no match.
                    var vimException =
                        new VimException(
                            "Storage_Impl_VsanService_RemoveVsanDiskGroup_MappingNotFound",
                            ErrorCategory.InvalidArgument, String.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_MappingNotFound, targetMappingSsdUuid),
                            VimExceptionSeverity.Error);
                    errorHandler.ProcessError(vimException);
                }
            }


            var returnTasks = new List<ManagedObjectReference>();

            // Step 2: Issue one call per host with all disk mappings to be removed on the host.
            foreach (var hostMappingKeyPair in hostMappings)
            {
                var hostId = hostMappingKeyPair.Key;
                var mappings = hostMappingKeyPair.Value;
                // A list is created only when a mapping is added to it, so in practice this count
                // is at least one.
                if (mappings.Count > 0)
                {
                    // This lookup cannot miss, because step 1 cached a vSAN system for every host
                    // that received a mapping list.
                    var hostVsanSystem = hostVsanSystems[hostId];

                    try
                    {
                        // One call per host carries all of that host's mappings together with the
                        // shared spec. A server fault on any host ends the method, and tasks
                        // already started on earlier hosts are not returned.
                        var serverTask = hostVsanSystem.RemoveDiskMapping_Task(mappings.ToArray(), spec: hostMaintenanceSpec, timeout: 0);
                        returnTasks.Add(serverTask);
                    }
                    catch (EvteTo.Vim.VimException vimException)
                    {
                        // The raw server fault is turned into the library's exception under this
                        // error id before it leaves the method.
                        throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_RemoveDiskMapping_Task", vimException);
                    }
                }
            }

            // Convert collected server tasks to Cmdlet tasks.
            return returnTasks.ConvertAll(input => GetServerTask(input, task => new RemoveDiskGroupTaskInfo()));
        }

        // RemoveDisk
        public IEnumerable<TaskInterop> RemoveVsanDisk(VsanDisk[] vsanDisk, VM.V1.Vsan.VsanDataMigrationMode action)
        {
            // The spec is built the same way as in RemoveVsanDiskGroup, so both removal paths
            // decommission data by the same migration mode.
            var vsanDecommissionMode = new VsanHostDecommissionMode()
            {
                ObjectAction = GetVsanDecommissionAction(action)
            };

            var spec = new HostMaintenanceSpec()
            {
                VsanMode = vsanDecommissionMode
            };

            // Disks are grouped by the id of the host that owns their disk group, so each host's
            // vSAN system is fetched once rather than once per disk.
            var mapOfDisksByHost = KeyToListMapper<string, VsanDisk, VsanDisk>.CreateMap(vsanDisk, element => element.VsanDiskGroup.VMHost.Id);

            // As an iterator, this method does no work until its result is enumerated. Each
            // removal task starts only when the next item is requested, so stopping early leaves
            // later disks untouched.
            foreach (var hostId in mapOfDisksByHost.InternalDictionary.Keys)
            {
                var hostVsanSystem = GetHostVsanSystem(hostId);

                var disks = mapOfDisksByHost.InternalDictionary[hostId];

                foreach (var disk in disks)
                {
                    VsanHostDiskResult[] diskStatus;
                    try
                    {
                        // The disk is queried by canonical name to get the host SCSI disk objects
                        // that the removal call needs.
                        diskStatus = hostVsanSystem.QueryDisksForVsan(new string[] { disk.CanonicalName });
                    }
                    catch (EvteTo.Vim.VimException vimException)
                    {
                        throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_RemoveVsanDisk_RemoveDisk_Task", vimException);
                    }
                    // Every result's disk is passed on. If the query returns several results, they
                    // are all removed in the one task below.
                    var hostScsiDisks = Array.ConvertAll(diskStatus, input => input.Disk);

                    ManagedObjectReference serverTask;
                    try
                    {
                        // One removal task is started per disk, not per host as in disk group
                        // removal. A fault ends the enumeration after the tasks already yielded.
                        serverTask = hostVsanSystem.RemoveDisk_Task(hostScsiDisks, spec: spec, timeout: 0);
                    }
                    catch (EvteTo.Vim.VimException vimException)
                    {
                        throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_RemoveVsanDisk_RemoveDisk_Task", vimException);
                    }
                    yield return GetServerTask(serverTask, task => new RemoveDiskTaskInfo());
                }
            }
        }

        #region Vsan 65    -  Vsan Fault Domains
        // Function to get fault domains
        public IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomain(
            ClusterInterop[] clusters,
            VMHostInterop[] vmHost,
            string[] names)
        {
            // With no clusters given, the fault domains of every cluster in the inventory are
            // listed.
            if (clusters == null || clusters.Length == 0)
            {
                clusters = _client.VIClient.InventoryService.GetCluster(
                    locations: null,
                    names: null,
                    folderLocations: null,
                    clusters: true,
                    vmHosts: null,
                    vms: null).ToArray();
            }
            List<VsanFaultDomainInterop> faultDomainsInCluster = new List<VsanFaultDomainInterop>();
            foreach (var cluster in clusters)
            {
                // Any exception while handling one cluster, including a missing host below, is
                // reported through the error service as "cluster not found". The loop then moves
                // on to the next cluster.
                try
                {
                    var clusterComputeResourceMor = new ManagedObjectReference((string)cluster.Id);
                    // If fetching the cluster's view fails, control lands in the catch below.
                    _client.StorageVimClient.GetView(clusterComputeResourceMor, null);
                    // The host views of this cluster's hosts are read so that each host's vSAN
                    // fault domain info can be examined.
                    var hostViews = GetHostViews(GetHostViewsByCluster(new[] { cluster }), null);
                    Dictionary<string, List<VM.V1.Inventory.VMHost>> fdNameVsHostsMap = new Dictionary<string, List<VM.V1.Inventory.VMHost>>();
                    foreach (HostSystem hostView in hostViews)
                    {
                        // A host with no vSAN host config, no fault domain info, or an empty fault
                        // domain name belongs to no fault domain and is left out.
                        var faultDomainName = hostView.Config != null && hostView.Config.VsanHostConfig != null && hostView.Config.VsanHostConfig.FaultDomainInfo != null ? hostView.Config.VsanHostConfig.FaultDomainInfo.Name : null;
                        if (!string.IsNullOrEmpty(faultDomainName))
                        {
                            List<VM.V1.Inventory.VMHost> tempHosts;
                            // A host that cannot be resolved throws here, which sends the whole
                            // cluster to the catch and drops its fault domains.
                            var host = _client.VIClient.MoService.GetMoById<VMHostInterop>(MoHelper.ConvertToStringId(hostView.MoRef), throwIfMissing: true);
                            // For example, hosts h1 and h2 named "fd1" and h3 named "fd2" give the
                            // map {fd1: [h1, h2], fd2: [h3]}.
                            if (!fdNameVsHostsMap.TryGetValue(faultDomainName, out tempHosts))
                            {
                                tempHosts = new List<VM.V1.Inventory.VMHost>();
                                fdNameVsHostsMap.Add(faultDomainName, tempHosts);
                            }
                            tempHosts.Add((VM.V1.Inventory.VMHost)host);
                        }
                    }
                    foreach (var fdHostMappingPair in fdNameVsHostsMap)
                    {
                       // One fault domain object is built for each distinct name, holding the
                       // cluster and the ids of its member hosts.
                       var faultDomain = new VsanFaultDomainImpl(
                                this._client,
                                fdHostMappingPair.Key,
                                cluster,
                                fdHostMappingPair.Value.ConvertAll(h => h.Id).ToArray());
                        faultDomainsInCluster.Add(faultDomain);
                    }
                }
                catch (Exception)
                {
                    var errMsg = EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_ClusterNotFound;
                    var vimException = new VimException("Storage_Impl_VsanServiceImpl_ClusterNotFound",
                                                        ErrorCategory.InvalidArgument, String.Format(errMsg, cluster.Name), VimExceptionSeverity.Error);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }

            // Filters apply only after all clusters are gathered. Names must match exactly and
            // case-sensitively.
            IEnumerable<VsanFaultDomainInterop> results = faultDomainsInCluster;
            if (CommonUtil.HasValue(names))
            {
                results = results.FilterStream<VsanFaultDomainInterop>(
                    propertyName: "Name", expectedValues: new List<string>(names), caseSensitive: true);
            }

            if (CommonUtil.HasValue(vmHost))
            {
                // The host filter runs after the name filter, so both conditions narrow the same
                // result.
                results = FilterFaultDomainByHost(results, vmHost);
            }

            return results;
        }
        // Function to get fault domains
        public IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomainById(string[] ids)
        {
            // A null id array is rejected. Otherwise the fault domains of every cluster are
            // listed, and those whose Id matches exactly are kept.
            if (ids == null)
            {
                throw new ArgumentNullException("ids");
            }

            return this.GetVsanFaultDomain(clusters: null, vmHost: null, names: null)
                .FilterStream<VsanFaultDomainInterop>(
                propertyName: "Id", expectedValues: new List<string>(ids), caseSensitive: true);
        }

        // Function to create new fault domain
        public TaskInterop NewVsanFaultDomain(VM.V1.Inventory.VMHost[] vmHosts, string fdName)
        {
            // A null or empty host array is rejected before any server call is made.
            if (CommonUtil.IsEmpty(vmHosts))
            {
                throw new ArgumentNullException("vmHosts");
            }

            // Names longer than 256 characters are rejected. A null name passes this check.
            if (fdName != null && fdName.Length > 256)
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_FaultDomainNameLength",
                                        ErrorCategory.InvalidArgument,
                                        EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FaultDomainNameLength,
                                        VimExceptionSeverity.Error);
            }

            // If any of the selected host is in disconnected state, raise kill process signal
            var selectedDiscoHosts = Array.FindAll(vmHosts, h => h.State == VM.V1.Host.VMHostState.Disconnected);
            // All disconnected hosts are named together in one error, joined by commas, so the
            // caller sees every one at once.
            if (selectedDiscoHosts.Length > 0)
            {
                var errMsg = EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_HostsInDisconnectedState;
                throw new VimException("Storage_Impl_VsanServiceImpl_HostsInDisconnectedState",
                                        ErrorCategory.InvalidArgument,
                                        String.Format(errMsg, string.Join(", ",
                                        Array.ConvertAll(selectedDiscoHosts, h => h.Name))),
                                        VimExceptionSeverity.Error);
            }
            // all hosts in the list are added/moved from the same cluster
            var cluster = vmHosts[0].Parent as VM.V1.Inventory.Cluster;
            // The first host's parent must be a cluster, and every other host must have that same
            // parent, compared with Equals.
            if (cluster == null)
            {
                var errMsg = EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_HostNotInVsanCluster;
                throw new VimException("Storage_Impl_VsanServiceImpl_HostNotInVsanCluster",
                                        ErrorCategory.InvalidArgument,
                                        String.Format(errMsg, vmHosts[0].Name),
                                        VimExceptionSeverity.Error);
            }
            else if (vmHosts.Any(vmHost => !cluster.Equals(vmHost.Parent)))
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_AllHostsNotInSameVsanCluster",
                                        ErrorCategory.InvalidArgument,
                                        EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_AllHostsNotInSameVsanCluster,
                                        VimExceptionSeverity.Error);
            }
            // The cluster is validated here before the duplicate name check queries it.
            ValidateClusterAndGetMoRef(cluster);

            // check cluster has fault domain with same name
            var faultDomainsInCluster = GetVsanFaultDomain(
                clusters: new ClusterInterop[] { cluster as ClusterInterop },
                vmHost: null,
                names: new string[] { fdName });
            // The listing method is reused, filtered to this cluster and name. Because the match
            // is case-sensitive, "FD1" does not clash with "fd1". If listing the cluster fails,
            // the error is only reported, the result is empty, and creation goes ahead.
            if (faultDomainsInCluster != null && faultDomainsInCluster.Any())
            {
                var errMsg = EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster;
                throw new VimException("Storage_Impl_VsanServiceImpl_DuplicateFaultDomainNameInCluster",
                                        ErrorCategory.InvalidArgument,
                                       String.Format(errMsg, fdName, cluster.Name), VimExceptionSeverity.Error);
            }

            // Creation passes no existing fault domains, and the reconfiguration helper's task is
            // returned to the caller as is.
            return ReconfigureClusterFaultDomain(
                vmHosts: vmHosts,
                vsanFaultDomains: null,
                cluster: cluster,
                faultDomainName: fdName,
                task: FaultDomainOperationType.Create);
        }
        #endregion
    }
}
