namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Linq;
    using EvteTo.Vim;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
    using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
    using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
    using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
    using Sdk = EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.Vsan.Views;
    using Storage;
    using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
    using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
    using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Interop.V1.Service;
    using Interop = EvteTo.VimAutomation.ViCore.Interop.V1;
    using Types = EvteTo.VimAutomation.ViCore.Types;
    using System.Management.Automation;
    using EvteTo.VimAutomation.Storage.Impl.V1.Task;
    using EvteTo.VimAutomation.ViCore.Util10Ps;
    using System;
    using VsanStoragePoolDisk = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk;
    using RemoteVsanServerClusterConfig = EvteTo.VimAutomation.Storage.Types.V1.Vsan.RemoteVsanServerClusterConfig;

    /// <summary>
    /// VsanServiceImpl class for implementing vSAN cmdlets
    /// </summary>
    internal partial class VsanServiceImpl : VsanService
    {
        #region VsanStoragePoolDisk API
        
        /// <summary>
        /// Removes the specified VsanStoragePoolDisk objects from the cluster.
        /// </summary>
        /// <param name="vsanStoragePoolDisks">The StoragePoolDisk objects to be decommissioned.</param>
        /// <param name="purpose">The purpose of this decommission exercise.</param>
        /// <param name="action">The vSAN data migration mode when decomisionning a disk group.</param>
        /// <returns>The result tasks.</returns>
        public List<TaskInterop> RemoveVsanStoragePoolDisk(VsanStoragePoolDisk[] vsanStoragePoolDisks,
            string purpose, VsanDataMigrationMode action)
        {
            // This is checked before any input is touched, so an unsupported server fails without
            // any request being sent.
            ValidateVsanEsaApiSupport();

            // The keys are cluster objects, so grouping depends on disks from the same cluster
            // yielding keys that compare equal.
            var vsanDiskByCluster = new Dictionary<Types.V1.Inventory.Cluster, List<string>>();

            #region convert vsanStoragePoolDisks to vsanDiskByCluster

            try
            {
                for (var i = 0; i < vsanStoragePoolDisks.Length; i++)
                {
                    // A host whose parent is not a cluster yields a null key here, and the
                    // dictionary throws on a null key. The catch below turns that failure, like
                    // any other in this loop, into a server-style error before any task has been
                    // started.
                    var cluster = vsanStoragePoolDisks[i].Host.Parent as ClusterInterop;

                    // No already added vsanStoragePoolDisk exists from this Cluster.
                    var diskUuids = new List<string>();

                    // Check whether there is another already added vsanStoragePoolDisk from this Cluster.
                    if (vsanDiskByCluster.ContainsKey(cluster))
                    {
                        // Take the already existing vsanStoragePoolDisk UUIDs.
                        vsanDiskByCluster.TryGetValue(cluster, out diskUuids);
                        // Remove the entry as it will be recreated with the new diskUuid added to the list.
                        vsanDiskByCluster.Remove(cluster);
                    }

                    // The cast assumes every storage-pool disk wraps a HostScsiDisk that has vSAN
                    // disk info. Anything else throws inside the same try block and is reported as
                    // the same error.
                    var diskUuid = ((HostScsiDisk)vsanStoragePoolDisks[i].ExtensionData).VsanDiskInfo.VsanUuid;
                    diskUuids.Add(diskUuid);

                    // Disks are grouped per cluster so that only one delete request is sent per
                    // cluster. For example, three disks on cluster A and one on cluster B give two
                    // requests, with UUID lists of length 3 and 1.
                    vsanDiskByCluster.Add(cluster, diskUuids);
                }
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException(
                    "Storage_Impl_VsanService_RemoveVsanStoragePoolDisk_Task", e);
            }

            #endregion

            var taskList = new List<Vim.ManagedObjectReference>();
            foreach (var kvp in vsanDiskByCluster)
            {
                Vim.ManagedObjectReference task = null;
                var deleteStoragePoolDiskSpec = new VsanDeleteStoragePoolDiskSpec();

                // Every cluster gets the same migration mode and purpose. Only the UUID list
                // differs between requests.
                var decommissionMode = new Vim.VsanHostDecommissionMode {ObjectAction = GetVsanDecommissionAction(action)};
                var maintenanceSpec = new Vim.HostMaintenanceSpec {VsanMode = decommissionMode, Purpose = purpose};
                deleteStoragePoolDiskSpec.DiskUuids = kvp.Value.ToArray();
                deleteStoragePoolDiskSpec.MaintenanceSpec = maintenanceSpec;

                try
                {
                    // Requests are sent cluster by cluster. If one fails, the exception leaves the
                    // method, so tasks already started for earlier clusters keep running but are
                    // not returned to the caller.
                    task = _diskMgmtService.VsanDeleteStoragePoolDisk(ValidateClusterAndGetView(kvp.Key).MoRef, deleteStoragePoolDiskSpec);
                    taskList.Add(task);
                }
                catch (Vim.VimException ex)
                {
                    throw _client.VIClient.ErrorService.ConvertRawServerException(
                        "Storage_Impl_VsanService_RemoveVsanStoragePoolDisk_Task", ex);
                }
            }

            // Each server task reference is wrapped in a client task. A
            // RemoveVsanStoragePoolDiskInfo is created as its result.
            return taskList.ConvertAll(
                delegate (Vim.ManagedObjectReference input)
                {
                    return Utilities.GetServerTask(_client.VIClient, input, task => { return new RemoveVsanStoragePoolDiskInfo(); });
                });
        }        
        #endregion

        #region add remote datastore API

        /// <summary>
        /// Add remote datastore for a cluster
        /// </summary>
        /// <param name="cluster">VSAN cluster</param>
        /// <param name="remoteDatastores">A list of VsanDatastore proxy objects</param>
        /// <param name="remoteVsanServerClusterConfig">Remote VSAN server cluster information used for remote HCI target configuration for server clusters without vCenter Server.</param>
        /// <returns>returns VsanService.TaskInterop object</returns>
        public TaskInterop AddVsanRemoteDatastore(ClusterInterop cluster, Types.V1.DatastoreManagement.Datastore[] remoteDatastores, RemoteVsanServerClusterConfig remoteVsanServerClusterConfig)
        {
            // Validate the server version is VSAN7.0U1
            if (!_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U1"))
            {
                throw new VimException.ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                    VimException.ErrorCategory.InvalidOperation,
                    String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                        "AddVsanRemoteDatastore", "7.0U1"),
                    VimException.VimExceptionSeverity.NotRecoverable, connectionId: _client.VIClient.ConnectionId);
            }

            var clusterMoRef = cluster.Id.ConvertToMoRef();
            // Validation runs before the config is read, so an invalid cluster fails before any
            // server read or change.
            ValidateClusterAndGetView(cluster);

            var config = _clusterConfigService.VsanClusterGetConfig(clusterMoRef);
            // If there is no config, or its datastore config is not the advanced type, the work
            // starts from an empty advanced config, so there are no earlier remotes to keep.
            var vsanAdvancedDatastoreConfig = config?.DatastoreConfig as VsanAdvancedDatastoreConfig ?? new VsanAdvancedDatastoreConfig();

            Vim.ManagedObjectReference[] remotes = new Vim.ManagedObjectReference[remoteDatastores.Length];
            for (int i = 0; i < remoteDatastores.Length; ++i)
            {
                remotes[i] = new Vim.ManagedObjectReference(remoteDatastores[i].Id);
            }

            Vim.ManagedObjectReference[] oldRemotes = vsanAdvancedDatastoreConfig.RemoteDatastores;
            // The spec carries the whole remote list, so the existing remotes are combined with
            // the new ones rather than sent alone.
            remotes = combineRemoteDatastore(oldRemotes, remotes);

            vsanAdvancedDatastoreConfig.RemoteDatastores = remotes;

            var spec = new VimVsanReconfigSpec();
            spec.DatastoreConfig = vsanAdvancedDatastoreConfig;
            // The remote server-cluster settings go into the same reconfigure spec, so they are
            // applied in the same server task as the datastore list.
            ConfigureRemoteVsanServerClusterInfo(remoteVsanServerClusterConfig, spec);
            
            try
            {
                Vim.ManagedObjectReference task = _clusterConfigService.VsanClusterReconfig(clusterMoRef, spec);
                return Utilities.GetServerTask(_client.VIClient, task, task =>
                {
                    // The reconfigure task produces no result object.
                    return null;
                });
            }
            catch (FaultException fex)
            {
                // Faults from the reconfigure call are converted using the cluster, so the error
                // names the cluster that failed.
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorAddingRemoteDatastore", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Add xVC datastore for a cluster
        /// </summary>
        /// <param name="cluster">VSAN cluster</param>
        /// <param name="xvcDatastores">A list of xVC datastore info</param>
        public TaskInterop AddVsanRemoteDatastore(ClusterInterop cluster, VsanHCIMeshDatastore[] xvcDatastores)
        {
            // Validate the server version is VSAN8.0U1+
            if (!_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.2"))
            {
                // Cross-management-server datastores need a newer API level than the plain remote
                // datastore overloads.
                throw new VimException.ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                    VimException.ErrorCategory.InvalidOperation,
                    String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                        "AddVsanRemoteDatastore (XVC)", "8.0U1"),
                    VimException.VimExceptionSeverity.NotRecoverable, connectionId: _client.VIClient.ConnectionId);
            }

            var clusterMoRef = cluster.Id.ConvertToMoRef();
            ValidateClusterAndGetView(cluster);

            // Retrieve the cluster's config
            var config = _clusterConfigService.VsanClusterGetConfig(clusterMoRef);
            // A missing config or xVC section starts from an empty xVC config.
            var vsanXVCDatastoreConfig = config?.XvcDatastoreConfig ?? new VsanXVCDatastoreConfig();

            // Retrieve the existing xVC datastore list
            var oldXvcDatastores = vsanXVCDatastoreConfig.XvcDatastores;

            // Combine the new xVC datastore list with the existing list
            var combinedNewXvcDatastores = combineXVCDatastore(oldXvcDatastores, xvcDatastores);

            // Append the combined xVC datastore list to the vSAN config
            vsanXVCDatastoreConfig.XvcDatastores = combinedNewXvcDatastores;

            var spec = new VimVsanReconfigSpec();
            spec.XvcDatastoreConfig = vsanXVCDatastoreConfig;

            try
            {
                // Only the xVC section is set in the spec. The advanced datastore config is not
                // sent by this overload.
                var task = _clusterConfigService.VsanClusterReconfig(clusterMoRef, spec);
                return Utilities.GetServerTask(_client.VIClient, task, task =>
                {
                    return null;
                });
            }
            catch (FaultException fex)
            {
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorAddingXVCDatastore", _client.VIClient.ConnectionId);
            }
        }

        #endregion

        #region remove remote datastore API

        /// <summary>
        /// Remove remote datastore from a cluster
        /// </summary>
        /// <param name="cluster">VSAN cluster</param>
        /// <param name="remoteDatastores">A list of VsanDatastore proxy objects</param>
        public TaskInterop RemoveVsanRemoteDatastore(ClusterInterop cluster, Types.V1.DatastoreManagement.Datastore[] remoteDatastores)
        {
            // Validate the server version is VSAN7.0U1
            if (!_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U1"))
            {
                throw new VimException.ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                    VimException.ErrorCategory.InvalidOperation,
                    String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                        "RemoveVsanRemoteDatastore", "7.0U1"),
                    VimException.VimExceptionSeverity.NotRecoverable, connectionId: _client.VIClient.ConnectionId);
            }

            var clusterMoRef = cluster.Id.ConvertToMoRef();
            ValidateClusterAndGetView(cluster);

            // Only the ids of the given datastores are used to build references. Other proxy
            // properties are ignored.
            Vim.ManagedObjectReference[] remotes = new Vim.ManagedObjectReference[remoteDatastores.Length];
            for (int i = 0; i < remoteDatastores.Length; ++i)
            {
                remotes[i] = new Vim.ManagedObjectReference(remoteDatastores[i].Id);
            }

            var vsanConfigInfoEx = _clusterConfigService.VsanClusterGetConfig(clusterMoRef);
            var vsanAdvancedDatastoreConfig = vsanConfigInfoEx?.DatastoreConfig as VsanAdvancedDatastoreConfig ?? new VsanAdvancedDatastoreConfig();

            Vim.ManagedObjectReference[] oldRemotes = vsanAdvancedDatastoreConfig.RemoteDatastores;
            // The remaining list is computed from the current server list, so only the named
            // datastores are taken out.
            remotes = removeRemoteDatastore(oldRemotes, remotes);

            vsanAdvancedDatastoreConfig.RemoteDatastores = remotes;

            var spec = new VimVsanReconfigSpec();
            spec.DatastoreConfig = vsanAdvancedDatastoreConfig;

            // Server-cluster settings are looked at only when the cluster has such a config and
            // already had remotes. This runs before the reconfigure call, so it happens even if
            // that call later fails.
            if (vsanConfigInfoEx?.ServerClusterConfig != null && oldRemotes != null)
            {
                checkAndRemoveServerClusterConfig(oldRemotes, remoteDatastores);
            }

            try
            {
                Vim.ManagedObjectReference task = _clusterConfigService.VsanClusterReconfig(clusterMoRef, spec);

                return Utilities.GetServerTask(_client.VIClient, task, task =>
                {
                    return null;
                });
            }
            catch (FaultException fex)
            {
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorRemovingRemoteDatastore", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Remove xVC datastore from a cluster
        /// </summary>
        /// <param name="cluster">VSAN cluster</param>
        /// <param name="xvcDatastores">A list of xVC datastore info</param>
        public TaskInterop RemoveVsanRemoteDatastore(ClusterInterop cluster, VsanHCIMeshDatastore[] xvcDatastores)
        {
            // Validate the server version is VSAN8.0U1
            if (!_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.2"))
            {
                throw new VimException.ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                    VimException.ErrorCategory.InvalidOperation,
                    String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                        "RemoveVsanRemoteDatastore (XVC)", "8.0U1"),
                    VimException.VimExceptionSeverity.NotRecoverable, connectionId: _client.VIClient.ConnectionId);
            }

            var clusterMoRef = cluster.Id.ConvertToMoRef();
            ValidateClusterAndGetView(cluster);

            // Retrieve the cluster's config
            var config = _clusterConfigService.VsanClusterGetConfig(clusterMoRef);
            // With no existing xVC config, the removal works on an empty starting list.
            var vsanXVCDatastoreConfig = config?.XvcDatastoreConfig ?? new VsanXVCDatastoreConfig();

            // Retrieve the existing xVC datastore list
            var oldXvcDatastores = vsanXVCDatastoreConfig.XvcDatastores;

            // Remove the specified xVC datastores from the existing list
            var combinedNewXvcDatastores = removeXVCDatastore(oldXvcDatastores, xvcDatastores);

            // Set the resulting xVC datastore list to the vSAN config
            vsanXVCDatastoreConfig.XvcDatastores = combinedNewXvcDatastores;

            var spec = new VimVsanReconfigSpec();
            spec.XvcDatastoreConfig = vsanXVCDatastoreConfig;

            try
            {
                var task = _clusterConfigService.VsanClusterReconfig(clusterMoRef, spec);
                return Utilities.GetServerTask(_client.VIClient, task, task =>
                {
                    return null;
                });
            }
            catch (FaultException fex)
            {
                // Faults are reported with a removal-specific message id, not the one used for
                // adding.
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorRemovingXVCDatastore", _client.VIClient.ConnectionId);
            }
        }

        #endregion

        #region VsanDirectDisk API

        /// <summary>
        /// Removes the specified VsanDirectDisk objects from the cluster based on HostScsiDisk
        /// </summary>
        /// <param name="hostScsiDisks">The hostScsiDisks to be removed.</param>
        /// <param name="cluster">The cluster disknames are related to</param>
        /// <param name="purpose">The purpose of this removal</param>
        /// <param name="action">data migration mode</param>
        /// <returns>TaskInterop object.</returns>
        public List<TaskInterop> RemoveVsanDirectDiskByHostScsiDisk(Vim.HostScsiDisk[] hostScsiDisks, ClusterInterop cluster, string purpose, VsanDataMigrationMode action)
        {
            var taskList = new List<Vim.ManagedObjectReference>();
            Vim.ManagedObjectReference task = null;

            // One maintenance spec covers all disks in the single request.
            var decommissionMode = new Vim.VsanHostDecommissionMode { ObjectAction = GetVsanDecommissionAction(action) };
            var maintenanceSpec = new Vim.HostMaintenanceSpec { VsanMode = decommissionMode, Purpose = purpose };

            try
            {
                // All disks, whatever their host, go out in one call on the given cluster, so
                // exactly one task is returned.
                task = this._diskMgmtService.RemoveDiskEx(
                    ValidateClusterAndGetView(cluster).MoRef,
                    hostScsiDisks,
                    maintenanceSpec);
                taskList.Add(task);
            }
            catch (Vim.VimException ex)
            {
                // Only Vim exceptions are converted here. Other exceptions propagate unchanged.
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_RemoveVsanDirectDisk_Task", ex);
            }

            return taskList.ConvertAll(
                delegate (Vim.ManagedObjectReference input)
                {
                    return Utilities.GetServerTask(_client.VIClient, input, task => { return new RemoveVsanDirectDiskInfo(); });
                });
        }

        /// <summary>
        /// Removes the specified VsanDirectDisk objects from the cluster.
        /// </summary>
        /// <param name="vsanDirectDisks">The direct disks to be removed.</param>
        /// <param name="cluster">The cluster disknames are related to</param>
        /// <param name="purpose">The purpose of this removal</param>
        /// <param name="action">data migration mode</param>
        /// <returns>TaskInterop object.</returns>
        public List<TaskInterop> RemoveVsanDirectDisk(VsanDirectDisk[] vsanDirectDisks, ClusterInterop cluster, string purpose, VsanDataMigrationMode action)
        {
            // The version check runs before any per-host disk query.
            ValidateVsan70u1Support();

            // These two arrays are parallel: entry i of each comes from the same direct disk, and
            // the loop below relies on that pairing.
            string[] diskCanonicalName = Array.ConvertAll(vsanDirectDisks, result => result.DiskCanonicalName);
            Types.V1.Inventory.VMHost[] vmHost = Array.ConvertAll(vsanDirectDisks, result => result.Host);

            var hostScsiDisks = new List<HostScsiDisk>();
            int i = 0;
            foreach (Types.V1.Inventory.VMHost host in vmHost)
            {
                // Gets disks
                var results = GetHostVsanSystem(host.Id).QueryDisksForVsan(new string[] { diskCanonicalName[i] });
                // The index moves forward with each host, keeping the host and disk name matched.
                i++;
                // A query may return zero or several entries, so the final disk count need not
                // equal the input count.
                HostScsiDisk[] hostScsiDisk = Array.ConvertAll(results, result => result.Disk);
                hostScsiDisks.AddRange(hostScsiDisk);
            }

            return RemoveVsanDirectDiskByHostScsiDisk(hostScsiDisks.ToArray(), cluster, purpose, action);
        }       

        /// <summary>
        /// Removes the specified VSAN Disk objects from the cluster.
        /// </summary>
        /// <param name="vsanDisk">The disks to be removed.</param>        
        /// <param name="action">data migration mode</param>
        /// <returns>TaskInterop objects.</returns>
        public IEnumerable<TaskInterop> RemoveVsanDisk(VsanDisk[] vsanDisk, VsanDataMigrationMode action)
        {
            // The same job, one RemoveDisk_Task per disk on its host, stands in VsanServiceImpl.DiskRemoval.cs.
            return RemoveVsanDisk(action, vsanDisk);
        }

        #endregion

        #region VsanFaultDomain API

        /// <summary>
        /// Gets the specified vsan fault domain.
        /// </summary>
        /// <param name="clusters">The clusters.</param>
        /// <param name="vmHost">The vm host.</param>
        /// <param name="names">The names.</param>
        /// <returns>The matching vsan fault domain.</returns>
        public IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomain(ClusterInterop[] clusters, VMHostInterop[] vmHost, string[] names)
        {
            // Only clusters with vSAN enabled are scanned.
            var vsanEnabledClusterViews = GetAllVsanEnableClusterViews(clusters);

            var result = new List<VsanFaultDomainInterop>();
            foreach (var clusterView in vsanEnabledClusterViews)
            {
                try
                {
                    // Only the name and vSAN host config are fetched, which is all the grouping
                    // below reads.
                    var hostViews = ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient, _client.VIClient,
                        new[] { clusterView.MoRef }, new[] { "name", "config.vsanHostConfig" }, null);
                    var faultDomains = new Dictionary<string, List<Types.V1.Inventory.VMHost>>();

                    foreach (var hostView in hostViews)
                    {
                        // A host without vSAN host config or fault domain info belongs to no
                        // fault domain.
                        var faultDomainName = hostView.Config?.VsanHostConfig?.FaultDomainInfo?.Name;

                        // Check if the vSAN enabled host has been assigned to fault domain.
                        if (!string.IsNullOrEmpty(faultDomainName))
                        {
                            List<Types.V1.Inventory.VMHost> curFaultDomain;

                            var vmHostImpl = GetLazyInitVMHostFromView(hostView);

                            // Domains are keyed by name within one cluster. Hosts sharing a name
                            // are collected into a single domain.
                            if (!faultDomains.TryGetValue(faultDomainName, out curFaultDomain))
                            {
                                curFaultDomain = new List<Types.V1.Inventory.VMHost>();
                                faultDomains.Add(faultDomainName, curFaultDomain);
                            }

                            curFaultDomain.Add(vmHostImpl);
                        }
                    }

                    foreach (var entry in faultDomains)
                    {
                        // The domain is built with its member host ids and the lazily created
                        // cluster, one domain per distinct name.
                        var curResult = new VsanFaultDomainImpl(_client, entry.Key, GetLazyInitClusterFromView(clusterView),
                            entry.Value.ConvertAll(h => h.Id).ToArray());

                        result.Add(curResult);
                    }
                }
                catch (Exception) // Catch the exception for the Cluster does not exist.
                {
                    // Any failure for a cluster is reported as cluster not found through
                    // ProcessError instead of being rethrown here. Domains already found for other
                    // clusters are kept.
                    var resourceStr = Resources.Strings.Storage_Impl_VsanServiceImpl_ClusterNotFound;
                    var vimException = new VimException.VimException("Storage_Impl_VsanServiceImpl_ClusterNotFound",
                        VimException.ErrorCategory.NotFound,
                        string.Format(resourceStr, clusterView.Name), VimException.VimExceptionSeverity.NotRecoverable);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }                
            }

            // Filter VsanFaultDomains which have the specified names.
            IEnumerable<VsanFaultDomainInterop> filteredResult = result;
            // The name filter is applied only when names are given. Null or empty means no name
            // filtering.
            if (names.HasValue())
            {
                filteredResult = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(filteredResult, "Name", new List<string>(names), true);
            }

            // Filter VsanFaultDomains which have the specified members(Host).
            if (vmHost.HasValue())
            {
                // The host filter runs after the name filter, so both must match.
                filteredResult = FilterFaultDomainByHost(filteredResult, vmHost);
            }            
            // Results are kept in cluster order, then in the order each domain name first appeared
            // among that cluster's hosts.
            return filteredResult;
        }

        /// <summary>
        /// Gets the specified vsan fault domain with ids filter.
        /// </summary>
        /// <param name="ids">The ids.</param>
        /// <returns>The matching vsan fault domain.</returns>
        public IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomainById(string[] ids)
        {
            // A null array is rejected. An empty array falls through to the empty result below.
            if (ids == null)
            {
                throw new ArgumentNullException("ids");
            }

            // Only ids without wildcard characters are kept. Ids with wildcards are dropped.
            var wildCardIds = ids.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));

            if (!wildCardIds.Any())
            {
                // If no plain ids remain, an empty result is returned without asking the server.
                return new List<VsanFaultDomainInterop>().AsEnumerable();
            }

            // Fault domains of all vSAN clusters are fetched first and then narrowed down by id.
            return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(GetVsanFaultDomain(null, null, null),
                "Id", new List<string>(wildCardIds), true);
        }

        #endregion
    }
}
