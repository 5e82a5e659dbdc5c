/*
 * Lists vSAN disks for hosts, clusters or given SCSI LUNs. It covers disks that are eligible for
 * vSAN ESA and disks already held in vSAN storage pools. The constructor resolves the vSAN
 * managed-object views once, by fixed IDs, and keeps them in fields that the query methods share.
 * Each public query first checks the server's vSAN API version. Cluster and LUN inputs are reduced
 * to host lists and passed to the host-based overloads. Results are then filtered on the client by
 * canonical name, by disk type or by the LUNs the caller passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        /// <summary>
        /// Connection the service was built with; it supplies the vSAN view lookup, the Vim client
        /// and the connection ID used in errors.
        /// </summary>
        private readonly StorageClientImpl _client;
        private Vim.TaskManager _vimTaskManager;
        private EvteTo.Vsan.Views.VimClusterVsanVcDiskManagementSystem _diskMgmtService;
        private EvteTo.Vsan.Views.VsanVcClusterConfigSystem _clusterConfigService;
        private EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem _stretchedClusterService;
        private EvteTo.Vsan.Views.VsanVcClusterHealthSystem _healthService;
        private EvteTo.Vsan.Views.VsanUpgradeSystemEx _upgradeSystemService;
        private EvteTo.Vsan.Views.VsanPerformanceManager _perfService;
        private EvteTo.Vsan.Views.VsanSpaceReportSystem _spaceReportSystem;
        private EvteTo.Vsan.Views.VsanIscsiTargetSystem _iscsiTargetSystem;
        private EvteTo.Vsan.Views.VsanObjectSystem _vsanObjectSystem;
        private EvteTo.Vsan.Views.VsanResourceCheckSystem _vsanResourceCheckSystem;
        private EvteTo.Vsan.Views.VsanFileServiceSystem _vsanFileServiceSystem;
        /// <summary>
        /// Constant marker string kept as it stands; its value is not read by any method in this
        /// part of the class.
        /// </summary>
        private const string _getPreferredFaultDomainFixed = "pr1741414fixed";
        private HashSet<string> _supportedPerfEntities;
        private EvteTo.Vsan.Views.VsanAdvancedDatastoreConfig _vsanAdvancedDatastoreConfig;
        private EvteTo.Vsan.Views.VcRemoteVsanServerClusterConfig _vcRemoteVsanServerClusterConfig;
        private EvteTo.Vsan.Views.VsanClusterPowerSystem _vsanClusterPowerSystem;
        private EvteTo.Vsan.Views.VsanRemoteDatastoreSystem _vsanRemoteDatastoreSystem;
        private EvteTo.Vsan.Views.VsanXVCDatastoreConfig _vsanXVCDatastoreConfig;

        #region Constructor

        /// <summary>
        /// _client must be assigned before InitializeManagedObjects runs, because every view lookup
        /// goes through _client.VsanViewService. The task manager view is fetched last, from the
        /// Vim service content.
        /// </summary>
        public VsanServiceImpl(StorageClientImpl client)
        {
            _client = client;
            InitializeManagedObjects();
            var taskMoRef = _client.StorageVimClient.ServiceContent.TaskManager;
            _vimTaskManager = (Vim.TaskManager)_client.StorageVimClient.GetView(taskMoRef, null);
        }

        /// <summary>
        /// Each field gets a view looked up by a fixed string ID and cast to its view type. The
        /// cast throws InvalidCastException if the lookup returns an object of another type.
        /// </summary>
        private void InitializeManagedObjects()
        {
            _diskMgmtService = (EvteTo.Vsan.Views.VimClusterVsanVcDiskManagementSystem)_client.VsanViewService.GetVsanViewById(
                "VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system");
            _clusterConfigService = (EvteTo.Vsan.Views.VsanVcClusterConfigSystem)_client.VsanViewService.GetVsanViewById(
                "VsanVcClusterConfigSystem-vsan-cluster-config-system");
            _stretchedClusterService = (EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem)_client.VsanViewService.GetVsanViewById(
                "VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system");
            _healthService = (EvteTo.Vsan.Views.VsanVcClusterHealthSystem)_client.VsanViewService.GetVsanViewById(
                "VsanVcClusterHealthSystem-vsan-cluster-health-system");
            _perfService = (EvteTo.Vsan.Views.VsanPerformanceManager)_client.VsanViewService.GetVsanViewById(
                "VsanPerformanceManager-vsan-performance-manager");
            _upgradeSystemService = (EvteTo.Vsan.Views.VsanUpgradeSystemEx)_client.VsanViewService.GetVsanViewById(
                "VsanUpgradeSystemEx-vsan-upgrade-systemex");
            _spaceReportSystem = (EvteTo.Vsan.Views.VsanSpaceReportSystem)_client.VsanViewService.GetVsanViewById(
                "VsanSpaceReportSystem-vsan-cluster-space-report-system");
            _iscsiTargetSystem = (EvteTo.Vsan.Views.VsanIscsiTargetSystem)_client.VsanViewService.GetVsanViewById(
                "VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system");
            _vsanObjectSystem = (EvteTo.Vsan.Views.VsanObjectSystem)_client.VsanViewService.GetVsanViewById(
                "VsanObjectSystem-vsan-cluster-object-system");
            _vsanResourceCheckSystem = (EvteTo.Vsan.Views.VsanResourceCheckSystem)_client.VsanViewService.GetVsanViewById(
                "VsanResourceCheckSystem-vsan-cluster-resource-check-system");
            _vsanFileServiceSystem = (EvteTo.Vsan.Views.VsanFileServiceSystem)_client.VsanViewService.GetVsanViewById(
                "VsanFileServiceSystem-vsan-cluster-file-service-system");
            _vsanClusterPowerSystem = (EvteTo.Vsan.Views.VsanClusterPowerSystem)_client.VsanViewService.GetVsanViewById(
                "VsanClusterPowerSystem-vsan-cluster-power-system");
            _vsanRemoteDatastoreSystem = (EvteTo.Vsan.Views.VsanRemoteDatastoreSystem)_client.VsanViewService.GetVsanViewById(
                "VsanRemoteDatastoreSystem-vsan-remote-datastore-system");
        }

        #endregion

        #region Vsan Esa related Get Eligible Disks

        /// <summary>
        /// Queries the health service's HCL info one host at a time, with a spec holding just that
        /// host, so each name list maps back to that host. Results from all hosts are joined in
        /// input order. A host given twice is queried twice and its disks appear twice.
        /// </summary>
        public IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(
            VMHostInterop[] vmhosts)
        {
            ValidateVsanEsaApiSupport();
            var allEligibleDisks = new List<ScsiLunInterop>();
            foreach (var vmhost in vmhosts)
            {
                var queryInfo = constructQueryVsanDiskSpec(new VMHostInterop[] { vmhost });

                // Asks the health service which disks on this host are eligible; the reply is
                // flattened to device names below.
                var vsanClusterHclInfo = _healthService.VsanGetHclInfoForEligibleDisks(queryInfo);

                var eligibleDisks = extractCanonicalNames(vsanClusterHclInfo);

                // Names are resolved to LUN objects on this host only. A host with no eligible
                // disks adds none, since GetScsiLun takes an empty name array as no filter.
                if (eligibleDisks.Length > 0)
                    allEligibleDisks.AddRange(_client.VIClient.StorageService.GetScsiLun(vmhost, null, eligibleDisks, null));
            }

            return allEligibleDisks;
        }

        /// <summary>
        /// Clusters are expanded to their hosts, or to all hosts when clusters is null or empty,
        /// and then the host overload runs. That overload checks the version again.
        /// </summary>
        public IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(
            ClusterInterop[] clusters)
        {
            ValidateVsanEsaApiSupport();
            var vmhosts = getHostsFromCluster(clusters);

            return GetVsanEsaEligibleDisk(vmhosts.ToArray());
        }

        /// <summary>
        /// Returns the caller's own LUN objects that turn out to be eligible, not the LUN objects
        /// fetched from the hosts. Example: given A (host h1, naa.1) and B (h1, naa.2), where only
        /// naa.1 is eligible on h1, the result is [A].
        /// </summary>
        public IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(
            ScsiLunInterop[] scsiLuns)
        {
            ValidateVsanEsaApiSupport();

            // Each host is queried once, even when several of the given LUNs sit on it.
            var vMHostInterops = getHostsFromScsiLuns(scsiLuns);
            var vsanEsaEligibleDisk = GetVsanEsaEligibleDisk(vMHostInterops);
            return filterByScsiLun(vsanEsaEligibleDisk.ToList(), scsiLuns);
        }

        /// <summary>
        /// The HashSet removes repeated hosts using VMHostInterop's own equality. The 'as' cast
        /// adds null for any host object that is not a VMHostInterop.
        /// </summary>
        private VMHostInterop[] getHostsFromScsiLuns(ScsiLunInterop[] scsiLuns)
        {
            HashSet<VMHostInterop> vmhostList = new HashSet<VMHostInterop>();
            foreach (var item in scsiLuns)
            {
                vmhostList.Add(item.VMHost as VMHostInterop);
            }
            return vmhostList.ToArray();
        }

        /// <summary>
        /// Output keeps the order of scsiLuns, and a LUN passed twice is returned twice. A LUN
        /// passes only when its host and its canonical name both match an eligible disk.
        /// </summary>
        private IEnumerable<ScsiLunInterop> filterByScsiLun(List<ScsiLunInterop> allEligibleDisks, ScsiLunInterop[] scsiLuns)
        {
            var filteredDisks = new List<ScsiLunInterop>();

            // Group all eligible disks by host MO
            var disksGroupedByHost = groupEligibleDisksByHost(allEligibleDisks);

            // Return filtered eligible disks
            foreach (var scsiLun in scsiLuns)
            {
                // TryGetValue already covers the ContainsKey test. The name match is an exact,
                // case-sensitive string comparison.
                if (disksGroupedByHost.ContainsKey(scsiLun.VMHost) && disksGroupedByHost.TryGetValue(scsiLun.VMHost, out List<string> value) && value.Contains(scsiLun.CanonicalName))
                {
                    filteredDisks.Add(scsiLun);
                }
            }
            return filteredDisks;
        }

        /// <summary>
        /// Builds a map from host to the canonical names of its eligible disks. Keys use the VMHost
        /// type's equality, so LUNs must report host objects that compare equal for the later
        /// lookup to hit.
        /// </summary>
        private Dictionary<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost, List<string>> groupEligibleDisksByHost(List<ScsiLunInterop> allEligibleDisks)
        {
            var disksGroupedByHost = new Dictionary<EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost, List<string>>();
            foreach (var eligibleDisk in allEligibleDisks)
            {
                // On a repeat host, the existing list is taken out and added back after the
                // append. It is the same list object, so the map ends up with one growing list per
                // host.
                if (!disksGroupedByHost.TryGetValue(eligibleDisk.VMHost, out List<string> value))
                {
                    value = new List<string>();
                }
                else
                {
                    disksGroupedByHost.Remove(eligibleDisk.VMHost);
                }
                value.Add(eligibleDisk.CanonicalName);
                disksGroupedByHost.Add(eligibleDisk.VMHost, value);
            }

            return disksGroupedByHost;
        }

        /// <summary>
        /// Flattens HclInfo, then HostResults, then Controllers, then Disks into a list of device
        /// names. A null or empty level at any depth is skipped, so a null reply yields an empty
        /// array rather than an exception.
        /// </summary>
        private string[] extractCanonicalNames(EvteTo.Vsan.Views.VsanClusterHclInfo vsanClusterHclInfo)
        {
            var eligibleDisks = new List<string>();

            if (vsanClusterHclInfo != null && vsanClusterHclInfo.HostResults != null && vsanClusterHclInfo.HostResults.Length > 0)
            {
                foreach (var hostResult in vsanClusterHclInfo.HostResults)
                {
                    if (hostResult.Controllers != null && hostResult.Controllers.Length > 0)
                    {
                        foreach (var controller in hostResult.Controllers)
                        {
                            if (controller.Disks != null && controller.Disks.Length > 0)
                            {
                                foreach (var disk in controller.Disks)
                                {
                                    eligibleDisks.Add(disk.DeviceName);
                                }
                            }
                        }
                    }
                }
            }

            return eligibleDisks.ToArray();
        }

        /// <summary>
        /// Converts each host ID to a managed object reference, keeping the hosts' order, and sets
        /// them as the query's Hosts. Other fields of the spec are left at their defaults.
        /// </summary>
        private EvteTo.Vsan.Views.VsanHclQuerySpec constructQueryVsanDiskSpec(VMHostInterop[] vmhosts)
        {
            EvteTo.Vsan.Views.VsanHclQuerySpec queryInfo = new EvteTo.Vsan.Views.VsanHclQuerySpec();

            // prepare vSAN HCL query info
            var vsanHclQueryReqSpecArr = new Vim.ManagedObjectReference[vmhosts.Length];

            for (var i = 0; i < vmhosts.Length; i++)
            {
                Vim.ManagedObjectReference vmhostMoRef =
                        Utilities.ConvertToMoRef(vmhosts[i].Id);
                vsanHclQueryReqSpecArr[i] = vmhostMoRef;
            }
            queryInfo.Hosts = vsanHclQueryReqSpecArr;            
            return queryInfo;
        }

        /// <summary>
        /// Throws ViError with InvalidOperation when the server's vSAN API does not report support
        /// for the given version. The feature name and version are formatted into the message. The
        /// two methods below use the same pattern with other version strings.
        /// </summary>
        private void ValidateVsanEsaApiSupport()
        {
            if (!_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.1"))
            {
                throw new ViError(nameof(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported), ErrorCategory.InvalidOperation,
                    string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "vSAN ESA related command lets", "8.0.0.1"),
                    VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
        }

        private void ValidateVsan70u1Support()
        {
            if (!_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U1"))
            {
                throw new ViError(nameof(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported), ErrorCategory.InvalidOperation,
                    string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "vSAN Direct Disk related command lets", "70u1"),
                    VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
        }

        private void ValidateVsan80U1ApiSupport()
        {
            if (!_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.2"))
            {
                throw new ViError(nameof(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported), ErrorCategory.InvalidOperation,
                    string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "Datastore source related features", "8.0 Update 1(8.0.0.2)"),
                    VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
        }

        #endregion

        #region Vsan Esa related Disk Group

        #region Get Vsan Storage Pool Disk

        /// <summary>
        /// Collects the storage-pool disks of each host, tags them with that host, and then filters
        /// the full set. An empty diskCanonicalNames means no name filter, and a null type means no
        /// type filter.
        /// </summary>
        public IEnumerable<VsanStoragePoolDiskInterop> GetVsanStoragePoolDisk(
            VMHostInterop[] vmhosts,
            string[] diskCanonicalNames,
            VsanStoragePoolDiskType? vsanStoragePoolDiskType)
        {
            ValidateVsanEsaApiSupport();

            // Null or empty input falls back to getAllHosts. The cluster overload reaches this
            // branch too when its clusters contain no hosts.
            if (vmhosts == null || vmhosts.Length == 0)
            {
                vmhosts = getAllHosts();
            }

            // If no hosts can be found at all, an ObjectNotFound VimException is thrown rather
            // than an empty result being returned.
            if (vmhosts == null || vmhosts.Length == 0)
            {
                throw new VimException(nameof(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound), ErrorCategory.ObjectNotFound,
                    EvteTo.VimAutomation.Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
            var vsanStoragePoolDisks = new List<VsanStoragePoolDiskInterop>();
            for (var i = 0; i < vmhosts.Length; i++)
            {
                Vim.ManagedObjectReference vmhostMoRef = Utilities.ConvertToMoRef(vmhosts[i].Id);
                // Hosts where the disk management service returns null are skipped without an
                // error.
                var vsanManagedDisksInfo = _diskMgmtService.QueryVsanManagedDisks(vmhostMoRef);

                if (vsanManagedDisksInfo != null)
                {
                    var disksWithHost = convertToVsanStoragePoolDisk(vsanManagedDisksInfo.StoragePools, vmhosts[i]);
                    vsanStoragePoolDisks.AddRange(disksWithHost);
                }
            }
            // The name filter runs before the type filter. Both only narrow the list, so the order
            // does not change the result.
            vsanStoragePoolDisks = filterWithCanonicalNames(diskCanonicalNames, vsanStoragePoolDisks);

            if (vsanStoragePoolDiskType != null)
            {
                vsanStoragePoolDisks = filterWithDiskType(vsanStoragePoolDiskType, vsanStoragePoolDisks);
            }
            return vsanStoragePoolDisks;
        }

        public IEnumerable<VsanStoragePoolDiskInterop> GetVsanStoragePoolDisk(
            ClusterInterop[] clusters,
            string[] diskCanonicalNames,
            VsanStoragePoolDiskType? vsanStoragePoolDiskType)
        {
            ValidateVsanEsaApiSupport();
            var vmhosts = getHostsFromCluster(clusters);

            return GetVsanStoragePoolDisk(vmhosts.ToArray(), diskCanonicalNames, vsanStoragePoolDiskType);
        }

        /// <summary>
        /// Each given cluster is first passed to ValidateClusterAndGetView. Only the vSAN host
        /// config and name properties are fetched for the host views, which keeps the query small.
        /// </summary>
        private List<VMHostInterop> getHostsFromCluster(ClusterInterop[] clusters)
        {
            var clustersList = new List<ClusterInterop>();
            if (clusters != null)
            {
                foreach (var cluster in clusters)
                {
                    ValidateClusterAndGetView(cluster);
                    clustersList.Add(cluster);
                }
            }
            
            var hostViewProperties = new string[]
               {
                    "config.vsanHostConfig",
                     "name"
            };

            IEnumerable<Vim.HostSystem> hostViews = null;
            // clustersList is never null here, so this branch is taken when clusters was null or
            // empty, and then hosts from the whole inventory are returned.
            if (!CommonUtil.HasValue(clustersList))
            {
                hostViews = ViewUtils.GetAllHostViews(_client.StorageVimClient, _client.VIClient, hostViewProperties, null);
            }
            else
            {
                hostViews = ViewUtils.GetHostViewsByClusterIds(
                    _client.StorageVimClient, _client.VIClient, clustersList.ConvertAll(p => EvteTo.VimAutomation.ViCore.Util10.MoHelper.ConvertToViNetMoRef(p.Id)
                    ).ToArray(), hostViewProperties, null);
            }
            var vMHostInteropsList = new List<VMHostInterop>();

            foreach (var hostView in hostViews)
            {
                // Each Vim host view is wrapped into a VMHostInterop for the host-based overloads.
                var host = GetLazyInitVMHostFromView(hostView);
                vMHostInteropsList.Add(host);
            }
            return vMHostInteropsList;
        }

        /// <summary>
        /// Keeps disks whose canonical name exactly equals one of the given names, in their
        /// original order. A null or empty name array returns the list unchanged.
        /// </summary>
        private List<VsanStoragePoolDiskInterop> filterWithCanonicalNames(string[] diskCanonicalNames, List<VsanStoragePoolDiskInterop> vsanStoragePoolDisks)
        {
            if (diskCanonicalNames != null && diskCanonicalNames.Length > 0)
            {
                return vsanStoragePoolDisks.FindAll(x => diskCanonicalNames.Contains(x.DiskCanonicalName));
            }
            else
            {
                return vsanStoragePoolDisks;
            }
        }

        /// <summary>
        /// Same name filter as above, for vSAN direct disks.
        /// </summary>
        private List<VsanDirectDiskInterop> filterWithCanonicalNames(string[] diskCanonicalNames, List<VsanDirectDiskInterop> vsanStoragePoolDisks)
        {
            if (diskCanonicalNames != null && diskCanonicalNames.Length > 0)
            {
                return vsanStoragePoolDisks.FindAll(x => diskCanonicalNames.Contains(x.DiskCanonicalName));
            }
            else
            {
                return vsanStoragePoolDisks;
            }
        }

        /// <summary>
        /// Compares against a nullable type. GetVsanStoragePoolDisk calls it only with a non-null
        /// value, so disks of the other types are dropped.
        /// </summary>
        private List<VsanStoragePoolDiskInterop> filterWithDiskType(VsanStoragePoolDiskType? vsanStoragePoolDiskType, List<VsanStoragePoolDiskInterop> vsanStoragePoolDisks)
        {
            return vsanStoragePoolDisks.FindAll(x => x.DiskType == vsanStoragePoolDiskType);
        }

        #endregion


        #endregion
    }
}
