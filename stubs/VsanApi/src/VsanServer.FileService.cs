// Stand-in for the vSAN health service's file service (domains, shares, snapshots, OVFs), HCI mesh sources, remote
// datastores and iSCSI target service settings of the VI server: part of VsanServer (see VsanServer.cs). State is kept
// per server and cluster; changes run as tasks. A remote vCenter is the VI server stand-in of that host name, reached with the credentials its source was given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Vim = EvteTo.Vim;

namespace VsanApi
{
   internal partial class VsanServer
   {
      /// <summary>The file service of a cluster: its domains, shares and share snapshots.</summary>
      private class FileService
      {
         public List<VsanFileServiceDomain> Domains = new List<VsanFileServiceDomain>();
         public List<VsanFileShare> Shares = new List<VsanFileShare>();
         public List<VsanFileShareSnapshot> Snapshots = new List<VsanFileShareSnapshot>();
      }

      /// <summary>The file service OVFs each server has downloaded, by server.</summary>
      private static readonly Dictionary<string, List<VsanFileServiceOvfSpec>> Ovfs = new Dictionary<string, List<VsanFileServiceOvfSpec>>();

      private VsanFileServiceDomain[] VsanClusterQueryFsDomains(Vim.VimClient c, VsanClusterQueryFsDomainsRequestType r) => Of(c, r.cluster).Files.Domains
         .Where(d => (r.querySpec?.uuids == null || r.querySpec.uuids.Contains(d.uuid)) && (r.querySpec?.names == null || r.querySpec.names.Contains(d.config.name))).ToArray();

      private ManagedObjectReference VsanClusterCreateFsDomain(Vim.VimClient c, VsanClusterCreateFsDomainRequestType r) => ChangeTask(c, r.cluster, "VsanClusterCreateFsDomain", settings =>
      {
         var files = settings.Files;
         if (files.Domains.Any(d => d.config.name == r.domainConfig.name))
            throw new Vim.VimException($"The file service domain '{r.domainConfig.name}' already exists.");
         files.Domains.Add(new VsanFileServiceDomain { uuid = Guid.NewGuid().ToString(), config = r.domainConfig });
         return null;
      });

      /// <summary>Takes the parts of the domain's config that the new one gives; its shares follow a new name.</summary>
      private ManagedObjectReference VsanClusterReconfigureFsDomain(Vim.VimClient c, VsanClusterReconfigureFsDomainRequestType r) => ChangeTask(c, r.cluster, "VsanClusterReconfigureFsDomain", settings =>
      {
         var files = settings.Files;
         var domain = Domain(files, r.domainUuid);
         var (old, spec) = (domain.config, r.domainConfig);
         if (spec.name != null && spec.name != old.name && files.Domains.Any(d => d.config.name == spec.name))
            throw new Vim.VimException($"The file service domain '{spec.name}' already exists.");
         foreach (var s in files.Shares.Where(s => s.config.domainName == old.name))
            s.config.domainName = spec.name ?? old.name;
         (old.name, old.fileServerIpConfig, old.dnsServerAddresses, old.dnsSuffixes) = (spec.name ?? old.name, spec.fileServerIpConfig ?? old.fileServerIpConfig, spec.dnsServerAddresses ?? old.dnsServerAddresses, spec.dnsSuffixes ?? old.dnsSuffixes);
         return null;
      });

      /// <summary>Removes a domain that holds no share.</summary>
      private ManagedObjectReference VsanClusterRemoveFsDomain(Vim.VimClient c, VsanClusterRemoveFsDomainRequestType r) => ChangeTask(c, r.cluster, "VsanClusterRemoveFsDomain", settings =>
      {
         var files = settings.Files;
         var domain = Domain(files, r.domainUuid);
         if (files.Shares.Any(s => s.config.domainName == domain.config.name))
            throw new Vim.VimException($"The file service domain '{domain.config.name}' still has file shares.");
         return files.Domains.Remove(domain);
      });

      private FileShareQueryResult VsanClusterQueryFileShares(Vim.VimClient c, VsanClusterQueryFileSharesRequestType r)
      {
         var q = r.querySpec;
         var shares = Of(c, r.cluster).Files.Shares.Where(s => (q?.domainName == null || s.config.domainName == q.domainName) && (q?.uuids == null || q.uuids.Contains(s.uuid)) && (q?.names == null || q.names.Contains(s.config.name))).ToArray();
         return new FileShareQueryResult { fileShares = shares, totalShareCount = shares.Length, totalShareCountSpecified = true };
      }

      /// <summary>Adds a share of a new name to an existing domain, served by the cluster's first host at the domain's primary address.</summary>
      private ManagedObjectReference VsanCreateFileShare(Vim.VimClient c, VsanCreateFileShareRequestType r) => ChangeTask(c, r.cluster, "VsanCreateFileShare", settings =>
      {
         var files = settings.Files;
         var domain = files.Domains.FirstOrDefault(d => d.config.name == r.config.domainName) ?? throw new Vim.VimException($"The file service domain '{r.config.domainName}' does not exist.");
         if (files.Shares.Any(s => s.config.name == r.config.name))
            throw new Vim.VimException($"The file share '{r.config.name}' already exists.");
         var server = domain.config.fileServerIpConfig?.FirstOrDefault(i => i.isPrimary) ?? domain.config.fileServerIpConfig?.FirstOrDefault();
         files.Shares.Add(new VsanFileShare
         {
            uuid = Guid.NewGuid().ToString(), config = r.config,
            runtime = new VsanFileShareRuntimeInfo
            {
               hostname = Host(c, Cluster(c, r.cluster).Host[0]).Name, address = server?.ipAddress, fileServerFQDN = server?.fqdn, managedBy = "vSAN", usedCapacitySpecified = true,
               vsanObjectUuids = new[] { Guid.NewGuid().ToString() }, accessPoints = new[] { new KeyValue { key = "NFSv4.1", value = $"{server?.fqdn}:/vsanfs/{r.config.name}" } }
            }
         });
         return null;
      });

      /// <summary>Takes the name, quotas, permissions and policy the config gives, adds its labels and drops the deleted label keys.</summary>
      private ManagedObjectReference VsanReconfigureFileShare(Vim.VimClient c, VsanReconfigureFileShareRequestType r) => ChangeTask(c, r.cluster, "VsanReconfigureFileShare", settings =>
      {
         var files = settings.Files;
         var (share, spec) = (Share(files, r.shareUuid), r.config);
         if (spec.name != null && spec.name != share.config.name && files.Shares.Any(s => s.config.name == spec.name))
            throw new Vim.VimException($"The file share '{spec.name}' already exists.");
         var old = share.config;
         (old.name, old.quota, old.softQuota, old.permission, old.storagePolicy) = (spec.name ?? old.name, spec.quota ?? old.quota, spec.softQuota ?? old.softQuota, spec.permission ?? old.permission, spec.storagePolicy ?? old.storagePolicy);
         old.labels = (old.labels ?? new KeyValue[0]).Where(l => spec.labels?.Any(n => n.key == l.key) != true && r.deleteLabelKeys?.Contains(l.key) != true).Concat(spec.labels ?? new KeyValue[0]).ToArray();
         return null;
      });

      /// <summary>Removes the share; one with snapshots only when forced, and its snapshots with it.</summary>
      private ManagedObjectReference VsanClusterRemoveShare(Vim.VimClient c, VsanClusterRemoveShareRequestType r) => ChangeTask(c, r.cluster, "VsanClusterRemoveShare", settings =>
      {
         var files = settings.Files;
         var share = Share(files, r.shareUuid);
         if (!r.force && files.Snapshots.Any(s => s.config.shareUuid == share.uuid))
            throw new Vim.VimException($"The file share '{share.config.name}' has snapshots.");
         files.Snapshots.RemoveAll(s => s.config.shareUuid == share.uuid);
         return files.Shares.Remove(share);
      });

      private ManagedObjectReference VsanClusterCreateShareSnapshot(Vim.VimClient c, VsanClusterCreateShareSnapshotRequestType r) => ChangeTask(c, r.cluster, "VsanClusterCreateShareSnapshot", settings =>
      {
         var files = settings.Files;
         var share = Share(files, r.config.shareUuid);
         if (files.Snapshots.Any(s => s.config.shareUuid == share.uuid && s.config.name == r.config.name))
            throw new Vim.VimException($"The file share '{share.config.name}' already has a snapshot '{r.config.name}'.");
         files.Snapshots.Add(new VsanFileShareSnapshot { config = r.config, creationTime = DateTime.UtcNow, creationTimeSpecified = true, usedCapacity = share.runtime.usedCapacity, usedCapacitySpecified = true });
         return null;
      });

      /// <summary>The share's snapshots of the names asked, taken within the time range given.</summary>
      private VsanFileShareSnapshotQueryResult VsanClusterQueryShareSnapshots(Vim.VimClient c, VsanClusterQueryShareSnapshotsRequestType r)
      {
         var q = r.querySpec;
         var snapshots = Of(c, r.cluster).Files.Snapshots.Where(s => s.config.shareUuid == q.shareUuid && (q.snapshotNames == null || q.snapshotNames.Contains(s.config.name))
            && (!q.startTimeSpecified || s.creationTime >= q.startTime) && (!q.endTimeSpecified || s.creationTime <= q.endTime)).ToArray();
         return new VsanFileShareSnapshotQueryResult { snapshots = snapshots, totalCount = snapshots.Length, totalCountSpecified = true };
      }

      private ManagedObjectReference VsanClusterRemoveShareSnapshot(Vim.VimClient c, VsanClusterRemoveShareSnapshotRequestType r) => ChangeTask(c, r.cluster, "VsanClusterRemoveShareSnapshot", settings =>
      {
         var files = settings.Files;
         return files.Snapshots.Remove(files.Snapshots.FirstOrDefault(s => s.config.shareUuid == r.shareUuid && s.config.name == r.snapshotName)
            ?? throw new Vim.VimException($"The file share '{Share(files, r.shareUuid).config.name}' has no snapshot '{r.snapshotName}'."));
      });

      private VsanFileServiceOvfSpec[] VsanQueryFileServiceOvfs(Vim.VimClient c, VsanQueryFileServiceOvfsRequestType r) =>
         Ovfs.TryGetValue(new Uri(_factory.Url).Authority, out var ovfs) ? ovfs.ToArray() : new VsanFileServiceOvfSpec[0];

      /// <summary>The file service OVF for the cluster: the one the VI server serves beside its API (VimService.Serve), at the address the connection reaches it on.</summary>
      private string VsanFindOvfDownloadUrl(Vim.VimClient c, VsanFindOvfDownloadUrlRequestType r)
      {
         Cluster(c, r.cluster);
         return new Uri(new Uri(_factory.Url), "/ovf/vsanFileService.ovf").ToString();
      }

      /// <summary>
      /// Downloads the OVF descriptor at the URL (http or a file path) as a task of the root folder and keeps the version it names;
      /// the task fails when the descriptor can't be read or names no version.
      /// </summary>
      private ManagedObjectReference VsanDownloadFileServiceOvf(Vim.VimClient c, VsanDownloadFileServiceOvfRequestType r)
      {
         var key = new Uri(_factory.Url).Authority;
         return RunTask(c, Server(c).Content.RootFolder, "VsanDownloadFileServiceOvf", () =>
         {
            string version;
            try
            {
               var uri = new Uri(r.downloadUrl);
               var text = uri.IsFile ? System.IO.File.ReadAllText(uri.LocalPath) : new System.Net.Http.HttpClient().GetStringAsync(uri).Result;
               version = XDocument.Parse(text).Descendants().FirstOrDefault(e => e.Name.LocalName == "Version")?.Value ?? throw new Vim.VimException($"The OVF at {r.downloadUrl} names no version.");
            }
            catch (Exception e) when (!(e is Vim.VimException))
            {
               throw new Vim.VimException($"The OVF at {r.downloadUrl} cannot be downloaded: {e.Message}");
            }
            var ovfs = Ovfs.TryGetValue(key, out var list) ? list : Ovfs[key] = new List<VsanFileServiceOvfSpec>();
            ovfs.RemoveAll(o => o.version == version);
            ovfs.Add(new VsanFileServiceOvfSpec { version = version, updateTime = DateTime.UtcNow, updateTimeSpecified = true });
            return null;
         });
      }

      /// <summary>The HCI mesh datastore sources (remote vCenters with the credentials they were added with) of each server.</summary>
      private static readonly Dictionary<string, List<(VsanHciMeshDatastoreSource Source, string User, string Password)>> MeshSources = new Dictionary<string, List<(VsanHciMeshDatastoreSource, string, string)>>();

      private List<(VsanHciMeshDatastoreSource Source, string User, string Password)> Sources()
      {
         var key = new Uri(_factory.Url).Authority;
         return MeshSources.TryGetValue(key, out var sources) ? sources : MeshSources[key] = new List<(VsanHciMeshDatastoreSource, string, string)>();
      }

      private VsanHciMeshDatastoreSource[] VsanQueryDatastoreSource(Vim.VimClient c, VsanQueryDatastoreSourceRequestType r) =>
         Sources().Select(s => s.Source).Where(s => r.vcHosts == null || r.vcHosts.Contains(s.vcInfo.vcHost)).ToArray();

      /// <summary>Adds a remote vCenter that takes the given credentials and whose certificate is the one given, as a task of the root folder.</summary>
      private ManagedObjectReference VsanCreateDatastoreSource(Vim.VimClient c, VsanCreateDatastoreSourceRequestType r)
      {
         var info = (VsanRemoteVcInfoStandalone)r.datastoreSource.vcInfo;
         if (Sources().Any(s => s.Source.vcInfo.vcHost == info.vcHost))
            throw new Vim.VimException($"The vCenter {info.vcHost} is already a datastore source.");
         if (info.cert != Cert(info.vcHost))
            throw new Vim.VimException($"The certificate given for {info.vcHost} is not its certificate.");
         Remote(info.vcHost, info.user, info.password).Logout();
         Sources().Add((new VsanHciMeshDatastoreSource { vcInfo = new VsanRemoteVcInfo { vcHost = info.vcHost, linkType = info.linkType } }, info.user, info.password));
         return RunTask(c, Server(c).Content.RootFolder, "VsanCreateDatastoreSource", () => null);
      }

      /// <summary>Removes a source, given its credentials, whose datastores no cluster mounts.</summary>
      private ManagedObjectReference VsanDestroyDatastoreSource(Vim.VimClient c, VsanDestroyDatastoreSourceRequestType r)
      {
         var info = (VsanRemoteVcInfoStandalone)r.datastoreSource.vcInfo;
         var source = Sources().FirstOrDefault(s => s.Source.vcInfo.vcHost == info.vcHost);
         if (source.Source == null)
            throw new Vim.VimException($"The vCenter {info.vcHost} is not a datastore source.");
         Remote(info.vcHost, info.user, info.password).Logout();
         if (ServerSettings().Any(s => s.Config.xvcDatastoreConfig?.xvcDatastores?.Any(d => d.ownerVc == info.vcHost) == true))
            throw new Vim.VimException($"Datastores of the vCenter {info.vcHost} are still mounted.");
         Sources().Remove(source);
         return RunTask(c, Server(c).Content.RootFolder, "VsanDestroyDatastoreSource", () => null);
      }

      /// <summary>
      /// Answers the "providerVcenter" model for the vCenters given (each untrusted until its certificate is given) and the
      /// "datastore" model with the vSAN datastores of the sources and of the vCenters given.
      /// </summary>
      private VsanXvcQueryResultSet[] VsanQueryHciMeshDatastores(Vim.VimClient c, VsanQueryHciMeshDatastoresRequestType r)
      {
         var extra = r.extraVcInfos?.OfType<VsanRemoteVcInfoStandalone>().Select(v => (v.vcHost, v.user, v.password)) ?? new (string, string, string)[0];
         return r.querySpecs.Select(q => q.objectModel == "providerVcenter"
            ? Xvc(new[] { "vcHost", "linkType", "version", "trusted", "error" }, extra.Select(v => new object[] { v.vcHost, "standalone", RemoteServer(v.vcHost).Content.About.Version, false,
               $"VsanSslVerifyCertFault: the certificate of {v.vcHost} is not trusted {{{Cert(v.vcHost)}}}" }))
            : Xvc(new[] { "moId", "name", "providerVcenter", "type" }, Sources().Select(s => (s.Source.vcInfo.vcHost, s.User, s.Password)).Concat(extra).SelectMany(v =>
            {
               var remote = Remote(v.vcHost, v.Item2, v.Item3);
               var found = remote.FindEntityViews(typeof(Vim.Datastore), null, null, null).Cast<Vim.Datastore>().Where(d => d.Summary.Type == "vsan").Select(d => new object[] { d.MoRef.Value, d.Name, v.vcHost, "vsan" }).ToArray();
               remote.Logout();
               return found;
            }))).ToArray();
      }

      /// <summary>
      /// The parts of a reconfiguration served here: the iSCSI target service (its settings, with the server's defaults, and VIP configs
      /// taken into the cluster's config, its home object made when it is turned on); remote vSAN datastores of other clusters, mounted on the cluster's hosts;
      /// cross-vCenter datastores, which must be vSAN datastores of a source.
      /// </summary>
      private void Reconfigure(Vim.VimClient c, Vim.ClusterComputeResource cluster, VimVsanReconfigSpec spec)
      {
         if (spec.iscsiSpec != null)
         {
            var (settings, iscsi) = (Of(cluster), spec.iscsiSpec);
            var config = settings.Config;
            var old = config.iscsiConfig as VsanIscsiTargetServiceSpec ?? new VsanIscsiTargetServiceSpec();
            var defaults = iscsi.defaultConfig ?? old.defaultConfig ?? new VsanIscsiTargetServiceDefaultConfigSpec();
            (defaults.networkInterface, defaults.port, defaults.portSpecified) = (defaults.networkInterface ?? "vmk0", defaults.portSpecified ? defaults.port : 3260, true);
            defaults.iscsiTargetAuthSpec ??= new VsanIscsiTargetAuthSpec { authType = "NoAuth" };
            config.iscsiConfig = new VsanIscsiTargetServiceSpec
            {
               enabled = iscsi.enabledSpecified ? iscsi.enabled : old.enabled, enabledSpecified = true, defaultConfig = defaults,
               vipConfigs = iscsi.vipConfigs ?? old.vipConfigs, homeObjectStoragePolicy = iscsi.homeObjectStoragePolicy ?? old.homeObjectStoragePolicy
            };
            if (config.iscsiConfig.enabled && (settings.HomeObject == null || iscsi.homeObjectStoragePolicy != null))
               settings.HomeObject = IscsiObject(iscsi.homeObjectStoragePolicy ?? old.homeObjectStoragePolicy);
         }
         if (spec.datastoreConfig is VsanAdvancedDatastoreConfig remote)
            Server(c).MountRemoteVsan(cluster.MoRef, (remote.remoteDatastores ?? new ManagedObjectReference[0]).Select(Ref).ToArray());
         foreach (var d in spec.xvcDatastoreConfig?.xvcDatastores ?? new VsanXVCDatastoreInfo[0])
         {
            var source = Sources().FirstOrDefault(s => s.Source.vcInfo.vcHost == d.ownerVc);
            var owner = source.Source == null ? null : Remote(d.ownerVc, source.User, source.Password);
            var ds = owner?.GetView(Ref(d.datastore), null) as Vim.Datastore;
            owner?.Logout();
            if (ds?.Summary.Type != "vsan")
               throw new Vim.VimException($"{d.datastore?.Value} of {d.ownerVc} is not a vSAN datastore of a datastore source.");
         }
      }

      private VsanObjectInformation VsanVitGetHomeObject(Vim.VimClient c, VsanVitGetHomeObjectRequestType r) =>
         Of(c, r.cluster).HomeObject ?? throw new Vim.VimException("The iSCSI target service is not enabled on the cluster.");

      private static VsanXvcQueryResultSet Xvc(string[] properties, IEnumerable<object[]> items)
      {
         var rows = items.Select(i => new VsanXvcResultItem { propertyValues = i.Select(v => new VsanXvcQueryPropertyValue { value = v }).ToArray() }).ToArray();
         return new VsanXvcQueryResultSet { properties = properties, resultItems = rows, totalCount = rows.Length, totalCountSpecified = true };
      }

      /// <summary>A session on the VI server stand-in of the host name.</summary>
      private static Vim.VimClientImpl Remote(string vcHost, string user, string password)
      {
         var remote = new Vim.VimClientImpl();
         remote.Login($"https://{vcHost}/sdk", user, password);
         return remote;
      }

      /// <summary>The certificate of the vCenter of the host name: its subject and the server's instance.</summary>
      private static string Cert(string vcHost) => $"CN={vcHost}, OU={RemoteServer(vcHost).Content.About.InstanceUuid}";

      private static Vim.VimService RemoteServer(string vcHost) => Vim.VimService.Get(new Uri($"https://{vcHost}/sdk").Authority);

      private static VsanFileServiceDomain Domain(FileService files, string uuid) =>
         files.Domains.FirstOrDefault(d => d.uuid == uuid) ?? throw new Vim.VimException($"The file service domain '{uuid}' does not exist.");

      private static VsanFileShare Share(FileService files, string uuid) =>
         files.Shares.FirstOrDefault(s => s.uuid == uuid) ?? throw new Vim.VimException($"The file share '{uuid}' does not exist.");
   }
}
