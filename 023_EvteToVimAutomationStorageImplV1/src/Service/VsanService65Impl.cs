/*
 * Provides vSAN disk-group operations for a storage client: listing disk groups by cluster, by id
 * or by host, creating a disk group, and adding one capacity disk to an existing group. The
 * constructor opens a channel to the vSAN endpoint derived from the vSphere service URL, builds
 * fixed managed object references for the vSAN subsystems, loads cluster-level capabilities and
 * fetches a task manager view, and later calls rely on that state. Listing fetches host views,
 * skips hosts without vSAN enabled, asks the disk management system for each remaining host's disk
 * mappings and turns each mapping into a disk group object. Creation checks the requested disks
 * against the host's eligibility results, picks the hybrid or all-flash type, sends an
 * initialize-disk-mappings request and wraps the returned server task. Fault exceptions from the
 * channel are converted into client errors that name the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.Vim;
using ViInventory = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using ViTask = EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using VsanApi = VsanApi_650; 
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using VsanConfig = VsanApi_650;
using VsanHealth = VsanApi_650;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VInventory = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanService65Impl : VsanService
    {
        private readonly StorageClientImpl _client;
        private EvteTo.Vim.TaskManager _vimTaskManager;
        /// <summary>
        /// Single channel to the vSAN service, created once in the constructor and used for every
        /// vSAN request in this class.
        /// </summary>
        private readonly VsanApi.VsanhealthPortType _vsanHealthServiceProxy;

        /// <summary>
        /// These references are built once from fixed identifiers in InitializeManagedObjects and
        /// passed as the _this target of vSAN requests; this file sends its requests only through
        /// _diskMgmtService.
        /// </summary>
        private VsanApi.ManagedObjectReference _diskMgmtService;
        private VsanApi.ManagedObjectReference _clusterConfigService;
        private VsanApi.ManagedObjectReference _stretchedClusterService;
        private VsanApi.ManagedObjectReference _healthService;
        private VsanApi.ManagedObjectReference _upgradeSystemService;
        private VsanApi.ManagedObjectReference _perfService;
        private VsanApi.ManagedObjectReference _spaceReportSystem;
        private VsanApi.ManagedObjectReference _iscsiTargetSystem;
        private VsanApi.ManagedObjectReference _vsanSystemEx;

        /// <summary>
        /// Holds the capability strings reported for the cluster level, plus the local marker below
        /// when the connection supports API 6.5; as a HashSet it drops duplicate capabilities.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<string> _vsanCapabilities;

        /// <summary>
        /// Local marker string added to the capability set alongside the server-reported
        /// capabilities; it does not come from the server.
        /// </summary>
        private const string _getPreferredFaultDomainFixed = "pr1741414fixed";

        public VsanService65Impl(StorageClientImpl client)
        {
            // Must be assigned first, because CreateClientChannel and the object references read
            // the client's vSphere connection.
            _client = client;

            // The channel has to exist before the capability query below, which is sent through
            // it.
            _vsanHealthServiceProxy = CreateClientChannel();

            InitializeManagedObjects();

            var vsanCapabilitySystemMoRef = ConvertToMoRefProxy("VsanCapabilitySystem-vsan-vc-capability-system");

            // A null targets list asks for capabilities without naming specific targets; the loop
            // below keeps only the entries whose target is null.
            var vsanCapabilities = _vsanHealthServiceProxy.VsanGetCapabilities(
                new VsanApi.VsanGetCapabilitiesRequest(new VsanApi.VsanGetCapabilitiesRequestType
                {
                    _this = vsanCapabilitySystemMoRef,
                    targets = null // we don't specifically need target level capabilities now  
                })).VsanGetCapabilitiesResponse1;

            // we don't really care about the targets' capabilities in the moment, lets get us something we can 
            // consume easily and we'll see what we need to do with it. 
            // null target indicates cluster level capabilities, which is what we want now.

            _vsanCapabilities = new System.Collections.Generic.HashSet<string>();
            foreach (var vsanCapability in vsanCapabilities)
            {
                if (null == vsanCapability.target)
                {
                    foreach (var capability in vsanCapability.capabilities)
                    {
                        _vsanCapabilities.Add(capability);
                    }
                    // Checked inside the null-target branch, so the marker is added only when the
                    // response contains a cluster-level entry and the connection reports support
                    // for API 6.5.
                    if (client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
                    {
                        _vsanCapabilities.Add(_getPreferredFaultDomainFixed);
                    }
                }
            }

            var taskManagerRef = _client.StorageVimClient.ServiceContent.TaskManager;
            // The task manager view is fetched through the storage vSphere client and cast to the
            // Vim task manager type; it is the last step, after the vSAN channel is set up.
            _vimTaskManager = (EvteTo.Vim.TaskManager)_client.StorageVimClient.GetView(taskManagerRef, null);
        }

        private VsanApi.VsanhealthPortType CreateClientChannel()
        {
            // The vSAN endpoint path depends on the server type: a VirtualCenter connection uses
            // /vsanHealth, anything else uses /vsan.
            var apiType = _client.StorageVimClient.ServiceContent.About.ApiType;
            var servicePath = apiType == "VirtualCenter" ? "/vsanHealth" : "/vsan";
            // Derived from the vSphere SDK URL by swapping the path, so a URL ending in /sdk
            // becomes one ending in /vsanHealth on VirtualCenter. String.Replace swaps every
            // occurrence of /sdk, not only the last.
            var serviceUrl = _client.StorageVimClient.ServiceUrl.Replace("/sdk", servicePath);
            // The channel reuses the existing session secret, so vSAN calls run in the same
            // session as the vSphere connection.
            var proxyObject = _client.CreateClientChannel<VsanApi.VsanhealthPortType>(
                serviceUrl, null, _client.StorageVimClient.SessionSecret);
            return proxyObject;
        }

        private void InitializeManagedObjects()
        {
            // Each reference is built only from a fixed identifier string; no request is sent
            // here, so a wrong identifier shows up only when a later request uses that reference.
            _diskMgmtService = ConvertToMoRefProxy(
                "VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system");
            _clusterConfigService = ConvertToMoRefProxy(
                "VsanVcClusterConfigSystem-vsan-cluster-config-system");
            _stretchedClusterService = ConvertToMoRefProxy(
                "VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system");
            _healthService = ConvertToMoRefProxy(
                "VsanVcClusterHealthSystem-vsan-cluster-health-system");
            _perfService = ConvertToMoRefProxy(
                "VsanPerformanceManager-vsan-performance-manager");            
            _upgradeSystemService = ConvertToMoRefProxy(
                "VsanUpgradeSystemEx-vsan-upgrade-systemex");

            _spaceReportSystem = ConvertToMoRefProxy("VsanSpaceReportSystem-vsan-cluster-space-report-system");

            _iscsiTargetSystem = ConvertToMoRefProxy("VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system");

            _vsanSystemEx = ConvertToMoRefProxy("VsanSystemEx-vsanSystemEx");
        }

        /// <summary>
        /// Returns every vSAN disk group on the selected hosts, optionally filtered by name. A null
        /// clusters array means all hosts are searched; a null or empty nameList means no name
        /// filter.
        /// </summary>
        public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroup(ClusterInterop[] clusters, string[] nameList)
        {
            List<VsanDiskGroupInterop> vsanDiskGroupList = new List<VsanDiskGroupInterop>();
            List<ClusterInterop> vsanClusterList = new List<ClusterInterop>();

            if (clusters != null)
            {
                foreach (var cluster in clusters)
                {
                    // This will validate the cluster, and throw exception if invalid.
                    ValidateClusterAndGetMoRef(cluster);
                    // Only clusters that passed validation reach the list, and any invalid cluster
                    // aborts the whole call before a host is queried.
                    vsanClusterList.Add(cluster);
                }
            }
  
            // When validated clusters are present, only their hosts are fetched; otherwise the
            // host view spec covers all hosts.
            ObjectSpec[] hostFilterSpec = vsanClusterList.HasValue() ?
                GetHostViewsByCluster(vsanClusterList.ToArray()) :
                GetAllHostViewsSpec();
            
            IEnumerable<HostSystem> hostView = GetHostViews(hostFilterSpec, null);

            foreach (HostSystem eachHost in hostView)
            {
                // Hosts that do not have vSAN enabled are skipped, so they never produce disk
                // groups or vSAN requests.
                if (eachHost.Config.VsanHostConfig.Enabled == true)
                {
                    // The vSAN proxy has its own generated ManagedObjectReference type, so the
                    // vSphere host reference is copied field by field into it.
                    var hostMoRef = new VsanApi.ManagedObjectReference
                    {
                        type = eachHost.MoRef.Type,
                        Value = eachHost.MoRef.Value
                    };

                    var mappingRequest = new VsanHealth.QueryDiskMappingsRequest(
                        new VsanHealth.QueryDiskMappingsRequestType()
                        {
                            _this = _diskMgmtService,
                            host = hostMoRef
                        });

                    // One QueryDiskMappings round trip per vSAN-enabled host; each entry in the
                    // response describes one disk group.
                    var hostDiskMappingsResponse = _vsanHealthServiceProxy.QueryDiskMappings(mappingRequest);
                    var vsanDisks = hostDiskMappingsResponse.QueryDiskMappingsResponse1;

                    var hostMoId = eachHost.MoRef.ConvertToStringId();
                    // The host object is fetched once per host and shared by all disk groups built
                    // from that host's mappings.
                    var hostInterop = _client.VIClient.MoService.GetMoById<VInventory.VMHostInterop>(hostMoId, true);
                    
                    // Each Boject contains list of devices that make up single VSAN disk group.
                    foreach (var diskMapInfo in vsanDisks)
                    {
                        // The proxy's mapping type is converted to the vSphere VsanHostDiskMapping
                        // type that ConvertMappingToVsanDiskGroup expects.
                        var diskMapping = (VsanHostDiskMapping)VIConvert.ToVim(diskMapInfo.mapping);
                        var diskGroupInterop = ConvertMappingToVsanDiskGroup(
                            hostInterop, diskMapping, diskMapInfo.isAllFlash, diskMapInfo.isMounted);
                        vsanDiskGroupList.Add(diskGroupInterop);
                    }
                }
            }

            IEnumerable<VsanDiskGroupInterop> result;
            // The name filter runs only after all groups from all hosts are collected, so it does
            // not reduce the number of vSAN requests.
            if (nameList.HasValue())
            {
                result = Utilities.Where(vsanDiskGroupList, diskGroup =>
                    nameList.MatchAny(diskGroup.Name));
            }
            else
            {
                result = vsanDiskGroupList;
            }

            return result;
        }

        /// <summary>
        /// Finds disk groups by id by listing every disk group on all hosts and filtering the
        /// result on its Id property.
        /// </summary>
        public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupById(string[] id)
        {
            if (id == null)
            {
                throw new System.ArgumentNullException("id");
            }

            // Passing null for both arguments selects all hosts with no name filter; the given ids
            // are then matched against each group's Id.
            return GetVsanDiskGroup(null, null).FilterStream("Id", new List<string>(id), true);
        }

        /// <summary>
        /// Lists disk groups on the given hosts, keeping only those for which CanonicalNameFilter
        /// accepts the disk mapping. A null vmhosts array is rejected, while a host that cannot be
        /// found is reported through the error service inside the loop.
        /// </summary>
        public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupByVMHost(VMHostInterop[] vmhosts, string[] canonicalName)
        {
            if (vmhosts == null)
            {
                throw new System.ArgumentNullException("vmhosts");
            }

            List<VsanDiskGroupInterop> vsanDiskGroupList = new List<VsanDiskGroupInterop>();

			// All host views are fetched in one call for the given ids, and each host is matched
			// against that result below.
			ObjectSpec[] hostFilterSpec = GetHostViewsByHostIds(
				Array.ConvertAll(vmhosts, p => p.Id).ToList());

            IEnumerable<HostSystem> hostView = GetHostViews(hostFilterSpec, null);

            foreach (VMHostInterop vmhost in vmhosts)
            {
                try
                {
                    // null check already done.
                    HostSystem eachHost = hostView.First(p => p.MoRef.ToString() == vmhost.Id);

                    if (eachHost.Config.VsanHostConfig.Enabled == true)
                    {
                        var hostMoRef = new VsanApi.ManagedObjectReference
                        {
                            type = eachHost.MoRef.Type,
                            Value = eachHost.MoRef.Value
                        };

                        var mappingRequest = new VsanHealth.QueryDiskMappingsRequest(
                            new VsanHealth.QueryDiskMappingsRequestType()
                            {
                                _this = _diskMgmtService,
                                host = hostMoRef
                            });

                        var hostDiskMappingsResponse = _vsanHealthServiceProxy.QueryDiskMappings(mappingRequest);

                        // Each Object contains list of devices that make up single VSAN disk group.
                        foreach (var diskMapInfo in hostDiskMappingsResponse.QueryDiskMappingsResponse1)
                        {
                            var diskMapping = (VsanHostDiskMapping)VIConvert.ToVim(diskMapInfo.mapping);
                            // The canonical name filter is applied per mapping before conversion,
                            // so mappings it rejects are never converted.
                            if (CanonicalNameFilter(canonicalName, diskMapping))
                            {
                                // The caller's own host object is used here, unlike
                                // GetVsanDiskGroup, which fetches the host object by id.
                                var diskGroupInterop = ConvertMappingToVsanDiskGroup(
                                                                        vmhost, diskMapping,
                                                                        diskMapInfo.isAllFlash,
                                                                        diskMapInfo.isMounted);
                                vsanDiskGroupList.Add(diskGroupInterop);
                            }
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    string errorMessage = Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound;
                    VimException ex = new VimException(
                       "Storage_Impl_VsanServiceImpl_VMHostNotFound", ErrorCategory.InvalidArgument,
                       string.Format(errorMessage, vmhost.Name), VimExceptionSeverity.Terminating, null, null, null, null);
                    // The host-not-found error goes to the error service instead of being thrown
                    // from this catch block.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                }
                catch (FaultException e)
                {
                    // A vSAN service fault is converted into a client error that names the host
                    // and is thrown, so no disk groups are returned from this call.
                    throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, vmhost, "Storage_Impl_VsanServiceImpl_ErrorFetchingDiskGroup", _client.VIClient.ConnectionId);
                }
            }

            return vsanDiskGroupList;
        }

        /// <summary>
        /// Creates a disk group on the host from one SSD cache disk and one or more capacity disks,
        /// and returns a task that tracks the server operation.
        /// </summary>
        public ViTask.TaskInterop NewVsanDiskGroup(VInventory.VMHostInterop host,
                                                       string solidStateDiskCanonicalName,
                                                       string[] hardDiskCanonicalName)
        {
            // First disk is SSD disk and the rest are HDD or SSD disks.
            VsanConfig.VimVsanHostDiskMappingCreationSpec vsanSpec;

            #region build the request

            HostScsiDisk solidStateDisk;
            HostScsiDisk[] capacityDisks;
            // Throws when the cache disk is missing or not an SSD, or when any capacity disk name
            // has no eligibility result.
            ValidateAndGetHostScsiDisk(host, solidStateDiskCanonicalName,
                                       hardDiskCanonicalName, out solidStateDisk, out capacityDisks);

            // Backend don't actually check for creationType but ignore it instead. So we have 
            // to convert ourselves to make a good console message
            bool diskOnAcceptedDiskGroupState = true;
            // Capacity disks decide the group type: all SSD gives all-flash, all non-SSD gives
            // hybrid, and a mix is rejected. For example, two SSD capacity disks leave the flag
            // false, which becomes "allFlash" below.
            if (capacityDisks.All(d => d.Ssd == true))
            {
                diskOnAcceptedDiskGroupState = false;
            }
            else if (capacityDisks.All(d => d.Ssd == false))
            {
                diskOnAcceptedDiskGroupState = true;
            }
            else
            {
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_HybridCapacityDisks",
                    ErrorCategory.InvalidArgument,
                    Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_HybridCapacityDisks,
                    VimExceptionSeverity.Terminating, null, null, null, _client.VIClient.ConnectionId);
            }

            vsanSpec = new VsanConfig.VimVsanHostDiskMappingCreationSpec();

            // The host view is fetched only to get its managed object reference for the vSAN spec.
            var vmhostView = (HostSystem)_client.StorageVimClient.GetView(
                    new EvteTo.Vim.ManagedObjectReference(host.Id), null);

            var hostMoRef = new VsanApi.ManagedObjectReference
            {
                type = vmhostView.MoRef.Type,
                Value = vmhostView.MoRef.Value
            };

            // The cache disk goes into the spec as a one-element array, separate from the capacity
            // disks.
            vsanSpec.cacheDisks = ConvertHostScsiDisk(new HostScsiDisk[] { solidStateDisk });
            vsanSpec.capacityDisks = ConvertHostScsiDisk(capacityDisks);
            vsanSpec.host = hostMoRef;
            // A true flag maps to "hybrid" and false to "allFlash"; the flag is set by the disk
            // classification above.
            vsanSpec.creationType = diskOnAcceptedDiskGroupState ? "hybrid" : "allFlash";

            #endregion

            // The host is fetched before the request is sent and is captured by the task info
            // callback below.
            var updatedHost = _client.VIClient.MoService.GetMoById<VInventory.VMHostInterop>(host.Id, true);
            try
            {
                // run request
                var request = new VsanConfig.InitializeDiskMappingsRequest(
                    new VsanConfig.InitializeDiskMappingsRequestType()
                    {
                        _this = _diskMgmtService,
                        spec = vsanSpec
                    });

                var initializeDiskMappingsResponse = _vsanHealthServiceProxy.InitializeDiskMappings(request);
                // The response holds a vSAN-proxy task reference, which is copied into a vSphere
                // reference so GetServerTask can follow the task.
                var taskMoRef = initializeDiskMappingsResponse.InitializeDiskMappingsResponse.returnval;

                // Returns the VSAN Disk group task.
                var viServerTask = new Vim.ManagedObjectReference
                {
                    Type = taskMoRef.type,
                    Value = taskMoRef.Value
                };
                return GetServerTask(viServerTask, new CmdletTaskInfoProvider(task => new InitializeDiskGroupTaskInfo(updatedHost)));
            }
            catch (FaultException e)
            {
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, host, "Storage_Impl_VsanServiceImpl_ErrorCreatingDiskGroup", _client.VIClient.ConnectionId);
            }
        }

        #region Private Methods
        /// <summary>
        /// Checks the requested disks in one eligibility query and returns them as host SCSI disks.
        /// The cache disk must be present and be an SSD, and every capacity name must match a
        /// result.
        /// </summary>
        private void ValidateAndGetHostScsiDisk(ViInventory.VMHost host, string cacheDiskCanonicalName, string[] capacityDiskCanonicalNames,
            out HostScsiDisk cacheDisk, out HostScsiDisk[] capacityDisks)
        {
            var hostVsanSystem = GetHostVsanSystem(host.Id);
            // The cache disk name goes first and the capacity names follow, so a single query
            // covers every requested disk.
            var scsiDiskCanonicalNames = new List<string>() { cacheDiskCanonicalName };
            if (capacityDiskCanonicalNames.HasValue())
            {
                scsiDiskCanonicalNames.AddRange(capacityDiskCanonicalNames);
            }

            var availableDisks = QueryDisksForVsanEligibility(hostVsanSystem, scsiDiskCanonicalNames);
            // Finds the cache disk by exact canonical name match in the eligibility results; a
            // missing result means the disk is not available on this host.
            var cacheDiskResult = Array.Find<VsanHostDiskResult>(availableDisks, delegate(VsanHostDiskResult result)
            {
                return result.Disk.CanonicalName == cacheDiskCanonicalName;
            });

            if (cacheDiskResult == null)
            {
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_SsdNotFound",
                    ErrorCategory.InvalidArgument,
                    string.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_SsdNotFound,
                    cacheDiskCanonicalName, host.Name),
                    VimExceptionSeverity.Terminating, null, null, null, _client.VIClient.ConnectionId);
            }

            // The comparison with true rejects any cache disk not reported as an SSD.
            if (cacheDiskResult.Disk.Ssd != true)
            {
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_CacheDiskNotSsd",
                    ErrorCategory.InvalidArgument,
                    string.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_CacheDiskNotSsd,
                    cacheDiskCanonicalName, host.Name),
                    VimExceptionSeverity.Terminating, null, null, null, _client.VIClient.ConnectionId);
            }

            var dataDisks = Array.FindAll<VsanHostDiskResult>(availableDisks, delegate(VsanHostDiskResult result)
            {
                return Utilities.Contains(capacityDiskCanonicalNames, result.Disk.CanonicalName);
            });

            // A count mismatch means at least one capacity name had no matching result. For
            // example, names "a" and "b" with only "a" returned give 1 against 2 and throw.
            if (dataDisks.Length != capacityDiskCanonicalNames.Length)
            {
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_DataDiskNotFound",
                    ErrorCategory.InvalidArgument,
                    string.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_DataDiskNotFound,
                    host.Name), VimExceptionSeverity.Terminating, null, null, null, _client.VIClient.ConnectionId);
            }

            // Only the disk objects are returned; the rest of each eligibility result is dropped.
            cacheDisk = cacheDiskResult.Disk;
            capacityDisks = Array.ConvertAll<VsanHostDiskResult, HostScsiDisk>(dataDisks,
                delegate(VsanHostDiskResult d)
                {
                    return d.Disk;
                });
        }
        #endregion

        /// <summary>
        /// Adds one capacity disk to an existing disk group and returns a task for the server
        /// operation. It checks that the group still exists on the host and that the disk's SSD
        /// flag fits the group type before sending the request.
        /// </summary>
        public ViTask.TaskInterop NewVsanDisk(VsanDiskGroup diskGroup, string canonicalName)
        {
            var hostVsanSystem = GetHostVsanSystem(diskGroup.VMHost.Id);
            try
            {
                // The host vSAN system view is refreshed with config.storageInfo so the disk
                // mapping check below sees the host's current groups.
                hostVsanSystem.UpdateViewData(new string[] { "config.storageInfo" });
            }
            catch (EvteTo.Vim.VimException e)
            {
                // A server error during the refresh is converted and thrown, so the call stops
                // before any eligibility query.
                throw _client.VIClient.ErrorService.ConvertRawServerException(
                        "Storage_Impl_VsanService_NewVsanDisk_UpdateViewData", e);
            }

            var availableDisks = QueryDisksForVsanEligibility(hostVsanSystem,
                                        new List<string>() { canonicalName });

            // Only one canonical name was queried, and its first result is the disk to add.
            var diskToAdd = availableDisks[0].Disk;

            // Verify the disk group still exists
            if (hostVsanSystem.Config.StorageInfo.DiskMapping == null)
            {
                string error = Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound",
                    ErrorCategory.InvalidArgument, string.Format(error, diskGroup.Name, diskGroup.VMHost.Name),
                    VimExceptionSeverity.Terminating, null, null, null, null);
            }

            // The group is identified by the UUID of its SSD cache disk; if no current mapping has
            // that SSD UUID, the group is reported as not found.
            if (Array.Find<VsanHostDiskMapping>(hostVsanSystem.Config.StorageInfo.DiskMapping,
                delegate(VsanHostDiskMapping mapping) { return mapping.Ssd.Uuid == diskGroup.Uuid; }) == null)
            {
                string error = Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound;
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound",
                    ErrorCategory.InvalidArgument, string.Format(error, diskGroup.Name, diskGroup.VMHost.Name),
                    VimExceptionSeverity.Terminating, null, null, null, null);
            }

            var vmhostView = (HostSystem)_client.StorageVimClient.GetView(
                    new EvteTo.Vim.ManagedObjectReference(diskGroup.VMHost.Id), null);

            var hostMoRef = new VsanApi.ManagedObjectReference
            {
                type = vmhostView.MoRef.Type,
                Value = vmhostView.MoRef.Value
            };

            // Check if the provided disk type is compatiable with disk group type
            if (diskToAdd.Ssd != true)
            {
                if (diskGroup.DiskGroupType == VsanDiskGroupType.AllFlash)
                {
                    string error = Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_CannotAddHddToAllFlashDiskGroup;
                    throw new VimException(
                        "Storage_Impl_VsanServiceImpl_CannotAddHddToAllFlashDiskGroup",
                        ErrorCategory.InvalidArgument, string.Format(error, diskGroup.Name, diskGroup.VMHost.Name),
                        VimExceptionSeverity.Terminating, null, null, null, null);
                }
            }
            else
            {
                if (diskGroup.DiskGroupType == VsanDiskGroupType.Hybrid)
                {
                    string error = Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_CannotAddSsdToHybridDiskGroup;
                    throw new VimException(
                            "Storage_Impl_VsanServiceImpl_CannotAddSsdToHybridDiskGroup",
                            ErrorCategory.InvalidArgument, string.Format(error, diskGroup.Name, diskGroup.VMHost.Name),
                            VimExceptionSeverity.Terminating, null, null, null, null);
                }
            }

            // Here true means all-flash, the opposite of the flag in NewVsanDiskGroup; AllFlash
            // gives "allFlash" and any other type gives "hybrid".
            var diskOnAcceptedDiskGroupState = (diskGroup.DiskGroupType == VsanDiskGroupType.AllFlash) ? true : false;

            // The spec holds only the new capacity disk and the host, with no cache disk.
            var vsanSpec = new VsanConfig.VimVsanHostDiskMappingCreationSpec()
            {
                capacityDisks = ConvertHostScsiDisk(new EvteTo.Vim.HostScsiDisk[] { diskToAdd }),
                host = hostMoRef,
                creationType = diskOnAcceptedDiskGroupState ? "allFlash" : "hybrid"
            };
            var updatedHost = _client.VIClient.MoService.GetMoById<VInventory.VMHostInterop>(diskGroup.VMHost.Id, true);
            try
            {
                // run request
                var request = new VsanConfig.InitializeDiskMappingsRequest(
                    new VsanConfig.InitializeDiskMappingsRequestType()
                    {
                        _this = _diskMgmtService,
                        spec = vsanSpec
                    });

                var initializeDiskMappingsResponse = _vsanHealthServiceProxy.InitializeDiskMappings(request);
                var taskMoRef = initializeDiskMappingsResponse.InitializeDiskMappingsResponse.returnval;

                // Returns the VSAN Disk group task.
                var viServerTask = new Vim.ManagedObjectReference
                {
                    Type = taskMoRef.type,
                    Value = taskMoRef.Value
                };
                // The task info carries the refreshed host and the added disk.
                return GetServerTask(viServerTask, new CmdletTaskInfoProvider(task => new InitializeDiskTaskInfo(updatedHost, diskToAdd)));
            }
            catch (FaultException e)
            {
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, diskGroup.VMHost, "Storage_Impl_VsanServiceImpl_ErrorCreatingVsandisk", _client.VIClient.ConnectionId);
            }
        }
    }
}
