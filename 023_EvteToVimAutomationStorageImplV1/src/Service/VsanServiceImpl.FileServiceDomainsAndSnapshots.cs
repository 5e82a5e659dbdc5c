/*
 * Manages vSAN file service domains, the file service OVF and file share snapshots on clusters by
 * turning cmdlet-level inputs into view objects and calls on _vsanFileServiceSystem. Most public
 * methods first run a version check through VerifyFileServiceSupported or
 * VerifyFileShareSnapshotSupported. They then resolve the target cluster to its managed object
 * reference and issue the server call. Finally they either wrap the returned task reference with
 * Utilities.GetServerTask or convert query results into Impl objects. Server faults are converted
 * to ViError objects, which some methods throw and others hand to the error service so that a loop
 * can go on. Domain create and update share ConstructVsanFileServiceDomainConfig, and lookups by
 * id or name go through GetVsanFileServiceDomain and CommonUtil.FilterStream.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{

    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Management.Automation;
    using EvteTo.Vim;
    using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using ViewUtil = EvteTo.VimAutomation.Storage.Impl.V1.Utils.ViewUtils;
    using ProxyObjectHelper = EvteTo.VimAutomation.Storage.Impl.V1.Utils.VsanProxyObjectHelper;
    using CommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;
    using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
    using CoreService = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
    using CommonUtilities = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
    using Task = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
    using Utilities = EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities;
    using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
    using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
    using ClusterComputeResource = EvteTo.Vim.ClusterComputeResource;
    using VsanFileServiceDomain = EvteTo.Vsan.Views.VsanFileServiceDomain;
    using VsanFileShareSnapshotConfig = EvteTo.Vsan.Views.VsanFileShareSnapshotConfig;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
    using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService;
    using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
    using EvteTo.VimAutomation.Storage.Impl.Resources;
    using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Interop.V1;
    using EvteTo.VimAutomation.ViCore.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Types.V1;
    using VsanFileServiceDomainConfig = EvteTo.Vsan.Views.VsanFileServiceDomainConfig;
    using EvteTo.VimAutomation.Storage.Interop.V1.Service;

    internal partial class VsanServiceImpl : VsanService
    {
        /// <summary>
        /// Builds the server-side domain config from caller inputs. Each IP entry is copied field
        /// by field into a new VsanFileServiceIpConfig, while the DNS address and suffix arrays are
        /// placed on the config exactly as given, including null.
        /// </summary>
        private VsanFileServiceDomainConfig ConstructVsanFileServiceDomainConfig(
            string name,
            VsanFileServerIPConfig[] vsanFileServerIpConfig,
            string[] DnsServerAddress,
            string[] DnsSuffix)
        {
            // Stays null when no IP configs are passed, so the config then carries a null
            // FileServerIpConfig; an empty input array instead yields an empty array.
            EvteTo.Vsan.Views.VsanFileServiceIpConfig[] datanetIpConfig = null;
            if (vsanFileServerIpConfig != null)
            {
                datanetIpConfig = vsanFileServerIpConfig.Select(
                    p =>
                    new EvteTo.Vsan.Views.VsanFileServiceIpConfig
                    {
                        Gateway = p.Gateway,
                        IpAddress = p.IpAddress,
                        IsPrimary = p.IsPrimary,
                        SubnetMask = p.SubnetMask,
                        Fqdn = p.Fqdn,
                    }).ToArray();
            }

            var config =
                new VsanFileServiceDomainConfig
                {
                    Name = name,
                    FileServerIpConfig = datanetIpConfig,
                    DnsServerAddresses = DnsServerAddress,
                    DnsSuffixes = DnsSuffix,
                };
            return config;
        }

        /// <summary>
        /// returns the enumeration of the File Services OVF that vSAN is aware of.
        /// </summary>
        public IEnumerable<VsanFileServiceOvfInfoInterop> GetVsanFileServiceOvfInfo()
        {
            // The same job, with the file service check, stands in VsanServiceImpl.EffectiveCapacityAndEvacuation.cs.
            return QueryFileServiceOvfSpec();
        }

        /// <summary>
        /// Add File Services OVF to the cluster(s)
        /// </summary>
        public IEnumerable<Task> AddVsanFileServiceOvf(ClusterInterop[] clusters, string[] urls)
        {
            // Runs the file service check before any URL lookup or download starts.
            VerifyFileServiceSupported();

            var tasksToReturn = new List<Task>();
            // A set, so a URL given twice or reported by several clusters is downloaded only once;
            // for example, three clusters that all report the same URL lead to a single download.
            var urlsToQuery = new HashSet<string>();

            // Determine whether urls are present.
            if (urls != null && urls.Length != 0)
            {
                // Explicit URLs take priority: when any are given, the clusters argument is not
                // consulted at all.
                foreach (var url in urls)
                {
                    urlsToQuery.Add(url);
                }
            }
            else
            {
                // urls not provided, find them.
                ClusterComputeResource[] VsanEnableClusters = GetAllVsanEnableClusterViews(clusters).ToArray();

                // Construct 'urlsToQuery' as the list of unique URLs to be downloaded.
                foreach (var cluster in VsanEnableClusters)
                {
                    // A failure on one cluster is reported through the error service and the loop
                    // moves on, so the remaining clusters still contribute their URLs.
                    try
                    {
                        string url = _vsanFileServiceSystem.VsanFindOvfDownloadUrl(cluster.MoRef);
                        urlsToQuery.Add(url);
                    }
                    catch (FaultException e)
                    {
                        // The fault conversion takes an inventory cluster object, so the view is
                        // turned into one first.
                        var lazyInitCluster = GetLazyInitClusterFromView(cluster);
                        var viError = ProxyObjectHelper.ConvertFaultExceptionToViError(
                            e,
                            lazyInitCluster,
                            "Storage_Impl_VsanServiceImpl_ErrorFileServiceFindOvfDownloadUrl",
                            _client.VIClient.ConnectionId);
                        CoreService.CoreService.ErrorService.ProcessError(viError);
                    }
                }
            }

            // Download once per URL (per vCenter Server).
            foreach (var url in urlsToQuery)
            {
                // Download the OVF
                try
                {
                    // Starts the download on the server and gets back a task reference for it.
                    ManagedObjectReference taskMoRef = _vsanFileServiceSystem.VsanDownloadFileServiceOvf(url);
                    string error;
                    // Waits on the server task; on failure the task's error text comes back in
                    // error and becomes the message of the ViError below.
                    bool success = WaitForTask(taskMoRef, out error, null);

                    if (!success)
                    {
                        VimException.ViError viError = new VimException.ViError(
                            "Storage_Impl_VsanServiceImpl_ErrorFileServiceDownloadOvfFromUrl",
                            VimException.ErrorCategory.InvalidOperation,
                            error,
                            VimException.VimExceptionSeverity.Error,
                            null,
                            null,
                            null,
                            _client.VIClient.ConnectionId);
                        CoreService.CoreService.ErrorService.ProcessError(viError);
                    }
                }
                catch (FaultException)
                {
                    // Faults raised while starting the download are reported with the URL in the
                    // message, and the loop continues with the next URL.
                    VimException.ViError viError = new VimException.ViError(
                        "Storage_Impl_VsanServiceImpl_ErrorFileServiceDownloadOvfFromUrl",
                        VimException.ErrorCategory.InvalidArgument,
                        String.Format(Strings.Storage_Impl_VsanServiceImpl_FileServiceDownloadOvfError, url),
                        VimException.VimExceptionSeverity.Error,
                        null,
                        null,
                        null,
                        _client.VIClient.ConnectionId);
                    CoreService.CoreService.ErrorService.ProcessError(viError);
                }
            }

            return null;
        }


        /// <summary>
        /// Create a new File Services Domain
        /// </summary>
        public Task NewVsanFileServiceDomain(
            Cluster cluster,
            VsanFileServerIPConfigInterop[] vsanFileServerIpConfig,
            string name,
            string[] DnsServerAddress,
            string[] DnsSuffix)
        {
            VerifyFileServiceSupported();

            // Looks up domains with this name on this cluster first; any match means the name is
            // taken, and a ViError is thrown before anything is sent to the server.
            var domain = GetVsanFileServiceDomain(new[] { name }, new[] { cluster });

            if (!CommonUtilities.IsEmpty(domain))
            {
                throw
                    new VimException.ViError(
                        "Storage_Impl_VsanServiceImpl_ErrorNewVsanFileServiceDomain",
                        VimException.ErrorCategory.InvalidArgument,
                        String.Format(Strings.Storage_Impl_VsanServiceImpl_ErrorNewVsanFileServiceDomain, name, cluster.Name),
                        VimException.VimExceptionSeverity.Error,
                        null,
                        null,
                        null,
                        _client.VIClient.ConnectionId);
            }

            var config = ConstructVsanFileServiceDomainConfig(name, vsanFileServerIpConfig, DnsServerAddress, DnsSuffix);
            try
            {
                // ValidateClusterAndGetView turns the cluster into its view so the create call can
                // target its MoRef.
                ManagedObjectReference taskMoRef =
                _vsanFileServiceSystem.VsanClusterCreateFsDomain(
                    config,
                    ValidateClusterAndGetView(cluster).MoRef);

                // The returned task carries a FileServiceDomainTaskInfo built from the cluster and
                // the requested name, tying the result back to the domain being created.
                return Utilities.GetServerTask(_client.VIClient, taskMoRef, (task) => new FileServiceDomainTaskInfo(cluster, FileServiceOperationType.CreateFileServiceDomain, name));
            }
            catch (FaultException e)
            {
                // Faults here are thrown as ViError, unlike the per-URL reporting used when
                // downloading the OVF.
                throw ProxyObjectHelper.ConvertFaultExceptionToViError(
                    e, cluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingFileServiceDomain", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Retrieve the VSAN File Services Domain(s)
        /// </summary>
        public IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomain(string[] names, Cluster[] clusters)
        {
            VerifyFileServiceSupported();

            IEnumerable<ClusterComputeResource> clusterViews = null;

            // With no clusters given, every cluster is queried; otherwise only the clusters whose
            // Ids are passed. In both cases only configurationEx and name are fetched for each
            // view.
            if (CommonUtilities.IsEmpty(clusters))
            {
                clusterViews = ViewUtil.GetAllClusterViews(
                    _client.StorageVimClient,
                    _client.VIClient,
                    new[]
                    {
                        "configurationEx",
                        "name"
                    },
                    null);
            }
            else
            {
                clusterViews = ViewUtil.GetClusterViewsById(
                    _client.StorageVimClient,
                    _client.VIClient,
                    Array.ConvertAll(clusters, p => p.Id).ToList(),
                    new[]
                    {
                        "configurationEx",
                        "name"
                    },
                    null);
            }

            EvteTo.Vsan.Views.VsanFileServiceDomainQuerySpec domainQuerySpec = null;
            // An empty query spec, shared by every cluster in the loop, is sent to the server; any
            // name filtering happens locally below.
            domainQuerySpec = new EvteTo.Vsan.Views.VsanFileServiceDomainQuerySpec();

            var domainList = new List<VsanFileServiceDomainInterop>();
            foreach (var clusterView in clusterViews)
            {
                VsanFileServiceDomain[] fsDomains = null;
                try
                {
                    fsDomains = _vsanFileServiceSystem.VsanClusterQueryFsDomains(
                        domainQuerySpec,
                        clusterView.MoRef);
                }
                catch (FaultException e)
                {
                    // A fault on any cluster is thrown, which ends the whole lookup, so domains
                    // already found on earlier clusters are not returned.
                    throw ProxyObjectHelper.ConvertFaultExceptionToViError(
                        e, GetLazyInitClusterFromView(clusterView), "Storage_Impl_VsanServiceImpl_ErrorFetchingFileServiceDomain", _client.VIClient.ConnectionId);
                }

                // Each view domain becomes a VsanFileServiceDomainImpl holding its Uuid as
                // identity plus its name, IP config, DNS settings and owning cluster.
                var file_domains = fsDomains
                    .Select(p =>
                        (VsanFileServiceDomainInterop)new VsanFileServiceDomainImpl(
                            _client,
                            p.Uuid,
                            p.Config.Name,
                            ProxyObjectHelper.GetVsanFileServiceIpConfig(p.Config.FileServerIpConfig),
                            GetLazyInitClusterFromView(clusterView),
                            p.Config.DnsServerAddresses,
                            p.Config.DnsSuffixes));

                // Name filtering runs only when names has entries; a null or empty array keeps
                // every domain of the cluster.
                if (!CommonUtilities.IsEmpty(names))
                {
                    file_domains = CommonUtil.FilterStream(
                        file_domains,
                        "Name",
                        new List<string>(names),
                        true);
                }
                domainList.AddRange(file_domains);
            }

            return domainList;
        }

        /// <summary>
        /// Retrieve the VSAN File Services Domain(s) By Id
        /// </summary>
        public IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomainById(string[] id)
        {
            // A null array is rejected outright, while an empty one is answered with an empty
            // result below.
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            // Ids containing wildcard characters are dropped, so only literal ids are matched; for
            // example, ["a1", "a*"] leaves just "a1".
            var ids = id.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));
            // If every id was a wildcard pattern or the array was empty, an empty result is
            // returned without querying any cluster.
            if (!ids.Any())
            {
                //Create a NoMatch result
                return new List<VsanFileServiceDomainInterop>().AsEnumerable();
            }
            // Fetches domains from all clusters, then keeps those whose Id is in the remaining
            // list.
            var outObjs = GetVsanFileServiceDomain(null, null);
            return CommonUtil.FilterStream<VsanFileServiceDomainInterop>(outObjs, "Id", new List<string>(ids), true);
        }

        /// <summary>
        /// Update the File Services Domain
        /// </summary>
        public Task SetVsanFileServiceDomain(
            VsanFileServiceDomainInterop vsanFileServiceDomain,
            string name,
            VsanFileServerIPConfigInterop[] fileServerIpConfigs,
            string[] DnsServerAddress,
            string[] DnsSuffix)
        {
            VerifyFileServiceSupported();

            // construct the targeted cluster moref
            var clusterMoRef = ValidateClusterAndGetView(vsanFileServiceDomain.Cluster).MoRef;

            // If the file service domain name is null,keep the old domain name
            var domainName = name ?? vsanFileServiceDomain.Name;
            // IP configs are replaced only when new ones are given; a null or empty array keeps
            // the domain's current configuration, so this path cannot clear them.
            var config_fs = vsanFileServiceDomain.FileServerIPConfig;
            if (!CommonUtilities.IsEmpty(fileServerIpConfigs))
                config_fs = fileServerIpConfigs;

            // If the File service domain DNS Servers List is null or empty, keep the old one.
            if (CommonUtilities.IsEmpty(DnsServerAddress))
                DnsServerAddress = vsanFileServiceDomain.DnsServerAddress;

            // If the File service domain DNS Suffix List is null or empty, keep the old one.
            if (CommonUtilities.IsEmpty(DnsSuffix))
                DnsSuffix = vsanFileServiceDomain.DnsSuffix;

            // The full config is rebuilt with old values filling every gap, so the server receives
            // a complete domain definition rather than only the changed fields.
            var config = ConstructVsanFileServiceDomainConfig(domainName, config_fs, DnsServerAddress, DnsSuffix);

            ManagedObjectReference taskMoRef = null;
            try
            {
                taskMoRef = _vsanFileServiceSystem.VsanClusterReconfigureFsDomain(
                    vsanFileServiceDomain.Id,
                    config,
                    clusterMoRef);
            }
            catch (FaultException e)
            {
                // The fault is passed to the error service instead of being thrown here.
                VimException.ViError viError = ProxyObjectHelper.ConvertFaultExceptionToViError(
                   e,
                   vsanFileServiceDomain.Cluster,
                   "Storage_Impl_VsanServiceImpl_ErrorUpdatingFileServiceDomain",
                   _client.VIClient.ConnectionId);
                CoreService.CoreService.ErrorService.ProcessError(viError);
            }

            // The task info records the name in effect after the update, which is the old name
            // when none was given.
            return Utilities.GetServerTask(_client.VIClient, taskMoRef, (task) => new FileServiceDomainTaskInfo(vsanFileServiceDomain.Cluster, FileServiceOperationType.UpdateFileServiceDomain, domainName));
        }

        /// <summary>
        /// Delete the File Services Domain
        /// </summary>
        public Task RemoveVsanFileServiceDomain(VsanFileServiceDomainInterop vsanFileServiceDomain)
        {
            VerifyFileServiceSupported();

            // construct the targeted cluster moref
            var clusterMoRef = ValidateClusterAndGetView(vsanFileServiceDomain.Cluster).MoRef;

            ManagedObjectReference taskMoRef = null;
            try
            {
                // The domain is removed by its Id on the cluster it belongs to.
                taskMoRef = _vsanFileServiceSystem.VsanClusterRemoveFsDomain(
                        vsanFileServiceDomain.Id,
                        clusterMoRef);
            }
            catch (FaultException e)
            {
                throw ProxyObjectHelper.ConvertFaultExceptionToViError(
                    e,
                    vsanFileServiceDomain.Cluster,
                    "Storage_Impl_VsanServiceImpl_ErrorRemovingFileServiceDomain",
                    _client.VIClient.ConnectionId);
            }

            // The task info uses the domain's current name, read from the object passed in.
            return Utilities.GetServerTask(_client.VIClient, taskMoRef, (task) => new FileServiceDomainTaskInfo(vsanFileServiceDomain.Cluster, FileServiceOperationType.DeleteFileServiceDomain, vsanFileServiceDomain.Name));
        }

        /// <summary>
        /// Check if vSan cluster version supports File Share Snapshot APIs
        /// </summary>
        private void VerifyFileShareSnapshotSupported()
        {
            // Snapshot operations require the connected vSAN to report support for this API
            // version; otherwise a ViError naming the feature and the required release is thrown.
            if (!_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U2"))
            {
                throw
                new VimException.ViError(
                    "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                    VimException.ErrorCategory.InvalidOperation,
                    String.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "FileShareSnapshot", "7.0U2"),
                    VimException.VimExceptionSeverity.Error,
                    null,
                    null,
                    null,
                    _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Create a new File Share Snapshot
        /// </summary>
        public Task NewVsanFileShareSnapshot(
            String name,
            VsanFileShareInterop fileshare)
        {
            VerifyFileShareSnapshotSupported();

            // The target cluster is reached through the share's file service domain, because the
            // snapshot call is made against the cluster.
            Cluster cluster = fileshare.FileServiceDomain.Cluster;
            var clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;
            // The snapshot is tied to its share by the share's Id, sent as the share UUID.
            var config = new VsanFileShareSnapshotConfig { ShareUuid = fileshare.Id, Name = name };

            try
            {
                ManagedObjectReference taskMoRef =
                _vsanFileServiceSystem.VsanClusterCreateShareSnapshot(
                    config,
                    clusterMoRef);

                return Utilities.GetServerTask(_client.VIClient, taskMoRef, (task) => new FileServiceTaskInfo(fileshare, FileServiceOperationType.CreateFileShareSnapshot, name));
            }
            catch (FaultException e)
            {
                throw ProxyObjectHelper.ConvertFaultExceptionToViError(
                    e, cluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingFileShareSnapshot", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Delete the File Share Snapshot.
        /// </summary>
        public Task RemoveVsanFileShareSnapshot(VsanFileShareSnapshotInterop fileShareSnapshot)
        {
            VerifyFileShareSnapshotSupported();

            Cluster cluster = fileShareSnapshot.FileShare.FileServiceDomain.Cluster;
            var clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;

            ManagedObjectReference taskMoRef = null;
            try
            {
                // A snapshot is addressed by its share's Id together with its name, not by an id
                // of its own.
                taskMoRef = _vsanFileServiceSystem.VsanClusterRemoveShareSnapshot(
                        fileShareSnapshot.FileShare.Id,
                        fileShareSnapshot.Name,
                        clusterMoRef);
            }
            catch (FaultException e)
            {
                throw ProxyObjectHelper.ConvertFaultExceptionToViError(
                    e,
                    cluster,
                    "Storage_Impl_VsanServiceImpl_ErrorRemovingFileShareSnapshot",
                    _client.VIClient.ConnectionId);
            }

            // The task info refers to the parent share and the snapshot name.
            return Utilities.GetServerTask(_client.VIClient, taskMoRef, (task) => new FileServiceTaskInfo((VsanFileShareInterop)fileShareSnapshot.FileShare, FileServiceOperationType.DeleteFileShareSnapshot, fileShareSnapshot.Name));
        }

        /// <summary>
        /// Retrieve the File Share Snapshot(s)
        /// </summary>
        public IEnumerable<VsanFileShareSnapshotInterop> GetVsanFileShareSnapshot(
            VsanFileShareInterop[] fileShares,
            String[] names,
            DateTime? start,
            DateTime? end)
        {
            VerifyFileShareSnapshotSupported();

            var snapshots = new List<VsanFileShareSnapshotInterop>();

            // With no shares given, every share returned by GetVsanFileShare is searched.
            if (fileShares == null || fileShares.Length == 0)
                fileShares = GetVsanFileShare(null, null, null).ToArray();

            foreach (var fileShare in fileShares)
            {
                Cluster cluster = fileShare.FileServiceDomain.Cluster;
                // Each share's cluster is resolved on every pass, even when several shares sit on
                // the same cluster.
                var clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;

                // start and end form the time window sent to the server; a null bound is sent as
                // null.
                var querySpec = new EvteTo.Vsan.Views.VsanFileShareSnapshotQuerySpec
                {
                    ShareUuid = fileShare.Id,
                    StartTime = start,
                    EndTime = end,
                };
                EvteTo.Vsan.Views.VsanFileShareSnapshotQueryResult snapshotQueryResult = null;
                try
                {
                    snapshotQueryResult = _vsanFileServiceSystem.VsanClusterQueryShareSnapshots(
                        querySpec,
                        clusterMoRef);
                }
                catch (FaultException e)
                {
                    // Faults for one share are reported and snapshotQueryResult stays null, so
                    // that share adds nothing and the loop goes on with the next share.
                    var viError = ProxyObjectHelper.ConvertFaultExceptionToViError(
                        e,
                        cluster,
                        "Storage_Impl_VsanServiceImpl_ErrorFetchingFileShareSnapshot", _client.VIClient.ConnectionId);
                    CoreService.CoreService.ErrorService.ProcessError(viError);
                }

                if (snapshotQueryResult != null)
                {
                    foreach (var snapshot in snapshotQueryResult.Snapshots)
                    {
                        // The snapshot Id is the share UUID followed directly by the snapshot name
                        // with no separator; for share "abc" and snapshot "daily" the Id is
                        // "abcdaily". A missing UsedCapacity stays null rather than becoming zero.
                        var fileshare_snapshot
                            = new VsanFileShareSnapshotImpl(
                                _client,
                                snapshot.Config.ShareUuid + snapshot.Config.Name,
                                snapshot.Config.Name,
                                fileShare,
                                snapshot.CreationTime,
                                snapshot.UsedCapacity != null ? (decimal)snapshot.UsedCapacity : (decimal?)null);
                        snapshots.Add(fileshare_snapshot);
                    }
                }
            }
            var out_objs = snapshots.AsEnumerable();
            // The name filter runs only when names is not null, and it applies to the snapshots of
            // all shares together.
            if (names != null)
            {
                out_objs = CommonUtil.FilterStream<VsanFileShareSnapshotInterop>(
                    out_objs,
                    "Name",
                    new List<string>(names),
                    true);
            }
            return out_objs;
        }
    }
}
