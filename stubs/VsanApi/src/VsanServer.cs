// Stand-in for the vSAN health service of the VI server: served in process behind the WCF binding
// (ClientFactory.RegisterInProcess) for the VsanApi port type (the urn:vsan namespace the versions file names). Each call checks the session against
// the VI server stand-in of the URL's host, reads clusters, hosts and disks from that server's state,
// keeps the vSAN service's own settings per cluster, and runs its changes as tasks of that server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml.Linq;
using EvteTo.Binding.Wcf;
using Vim = EvteTo.Vim;

namespace VsanApi
{
   internal partial class VsanServer : DispatchProxy
   {
      /// <summary>Disk format version of the disks the VI stand-in claims.</summary>
      private const int FormatVersion = 15;

      /// <summary>Settings the vSAN service keeps for a cluster, by server host and cluster id.</summary>
      private class Settings
      {
         public VsanConfigInfoEx Config = new VsanConfigInfoEx { dataEfficiencyConfig = new VsanDataEfficiencyConfig(), perfsvcConfig = new VsanPerfsvcConfig() };
         public int HealthCheckInterval = 60;
         public string PreferredFaultDomain;
         public VsanObjectInformation StatsObject;
         public DateTime HclDbLastUpdate = DateTime.UtcNow;
         public bool Rebalancing;
         public List<VsanClusterCreateVmHealthTestResult> CreateVmTests = new List<VsanClusterCreateVmHealthTestResult>();
         public List<VsanClusterNetworkLoadTestResult> NetworkTests = new List<VsanClusterNetworkLoadTestResult>();
         public List<VsanIscsiTarget> Targets = new List<VsanIscsiTarget>();
         public List<VsanIscsiLUN> Luns = new List<VsanIscsiLUN>();
         public List<VsanIscsiInitiatorGroup> Groups = new List<VsanIscsiInitiatorGroup>();
         public List<string> SilentChecks = new List<string>();
         public List<VsanClusterVmdkLoadTestResult> LoadTests = new List<VsanClusterVmdkLoadTestResult>();
         public ClusterPowerContext Power = new ClusterPowerContext { currentClusterPowerStatus = "clusterPoweredOn" };
         public VsanObjectInformation HomeObject;
         public FileService Files = new FileService();
      }

      private static readonly Dictionary<string, Settings> ClusterSettings = new Dictionary<string, Settings>();

      private ClientFactory _factory;

      [ModuleInitializer]
      internal static void Register()
      {
         ClientFactory.RegisterInProcess<VsanhealthPortType>(factory =>
         {
            var proxy = Create<VsanhealthPortType, VsanServer>();
            ((VsanServer)(object)proxy)._factory = factory;
            return proxy;
         });
      }

      /// <summary>Runs the operation of the method's name on the request's body and wraps the answer in the method's response type.</summary>
      protected override object Invoke(MethodInfo method, object[] args)
      {
         var handler = typeof(VsanServer).GetMethod(method.Name, BindingFlags.NonPublic | BindingFlags.Instance);
         if (handler == null || !IsOperation(handler))
            throw new FaultException($"The operation {method.Name} is not supported by the vSAN service stand-in.");
         var body = args[0].GetType().GetFields()[0].GetValue(args[0]);
         try
         {
            var client = new Vim.VimClientImpl();
            client.ConnectToSession(_factory.Url, _factory.SessionSecret);
            lock (ClusterSettings)
               return Wrap(method.ReturnType, handler.Invoke(this, new[] { client, body }));
         }
         catch (Exception e) when ((e as TargetInvocationException)?.InnerException is Vim.VimException || e is Vim.VimException)
         {
            // The fault carries a vSAN fault detail, its message as the fault message's text, as the server's faults do.
            var message = (e.InnerException ?? e).Message;
            throw new FaultException<XElement>(new XElement("VsanFaultFault", new XElement("faultMessage", new XElement("key"), new XElement("message", message))), new FaultReason(message));
         }
      }

      private VsanCapability[] VsanGetCapabilities(Vim.VimClient c, VsanGetCapabilitiesRequestType r)
      {
         var served = typeof(VsanServer).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Where(IsOperation).Select(m => m.Name.ToLowerInvariant()).Append("iscsitargets").ToArray();
         return (r.targets ?? new ManagedObjectReference[] { null }).Select(t => new VsanCapability { target = t, capabilities = served }).ToArray();
      }

      private VsanConfigInfoEx VsanClusterGetConfig(Vim.VimClient c, VsanClusterGetConfigRequestType r)
      {
         var vsan = ((Vim.ClusterConfigInfoEx)Cluster(c, r.cluster).ConfigurationEx).VsanConfigInfo;
         var config = Of(c, r.cluster).Config;
         (config.enabled, config.enabledSpecified, config.defaultConfig) = (vsan.Enabled == true, true, (VsanClusterConfigInfoHostDefaultInfo)Bind(vsan.DefaultConfig, typeof(VsanClusterConfigInfoHostDefaultInfo)));
         (config.vsanEsaEnabled, config.vsanEsaEnabledSpecified) = (vsan.VsanEsaEnabled == true, vsan.VsanEsaEnabled != null);
         return config;
      }

      /// <summary>Takes the parts the spec sets into the cluster's settings; enabling and host defaults go to the VI server, whose task is answered.</summary>
      private ManagedObjectReference VsanClusterReconfig(Vim.VimClient c, VsanClusterReconfigRequestType r)
      {
         var cluster = Cluster(c, r.cluster);
         var config = Of(c, r.cluster).Config;
         Reconfigure(c, cluster, r.vsanReconfigSpec);
         foreach (var p in typeof(VimVsanReconfigSpec).GetProperties().Where(p => !p.PropertyType.IsValueType && p.GetValue(r.vsanReconfigSpec) != null))
            typeof(VsanConfigInfoEx).GetProperty(p.Name)?.SetValue(config, p.GetValue(r.vsanReconfigSpec));
         var enable = r.vsanReconfigSpec.vsanClusterConfig;
         var spec = new Vim.ClusterConfigSpecEx
         {
            VsanConfig = enable == null ? null : new Vim.VsanClusterConfigInfo
            {
               Enabled = enable.enabledSpecified ? enable.enabled : (bool?)null,
               VsanEsaEnabled = enable.vsanEsaEnabledSpecified ? enable.vsanEsaEnabled : (bool?)null,
               DefaultConfig = new Vim.VsanClusterConfigInfoHostDefaultInfo { AutoClaimStorage = enable.defaultConfig?.autoClaimStorageSpecified == true ? enable.defaultConfig.autoClaimStorage : (bool?)null }
            }
         };
         return Bind(cluster.ReconfigureComputeResource_Task(spec, r.vsanReconfigSpec.modify), typeof(ManagedObjectReference)) as ManagedObjectReference;
      }

      private VimVsanHostDiskMapInfoEx[] QueryDiskMappings(Vim.VimClient c, QueryDiskMappingsRequestType r)
      {
         var host = Host(c, Ref(r.host));
         var cluster = c.GetView(host.Parent, null) as Vim.ClusterComputeResource;
         var efficiency = cluster != null ? Of(cluster).Config.dataEfficiencyConfig : null;
         return host.Config.VsanHostConfig.StorageInfo.DiskMapping.Select(m => new VimVsanHostDiskMapInfoEx
         {
            mapping = (VsanHostDiskMapping)Bind(m, typeof(VsanHostDiskMapping)),
            isMounted = host.Runtime.ConnectionState == Vim.HostSystemConnectionState.connected,
            isAllFlash = m.NonSsd.All(d => d.Ssd == true),
            isDataEfficiency = efficiency?.dedupEnabled == true, isDataEfficiencySpecified = efficiency != null, dataEfficiencyConfig = efficiency
         }).ToArray();
      }

      /// <summary>Claims the disks through the host's vSAN system: a new disk group for a cache disk, else the capacity disks join the host's first disk group of that type.</summary>
      private ManagedObjectReference InitializeDiskMappings(Vim.VimClient c, InitializeDiskMappingsRequestType r)
      {
         var host = Host(c, Ref(r.spec?.host));
         if (r.spec.creationType == DirectDiskType)
            return ChangeTask(c, host.MoRef, "InitializeDiskMappings", () => r.spec.capacityDisks.Select(d => Claim(host, d.canonicalName, DirectDiskType)).ToArray());
         var allFlash = r.spec.creationType == "allFlash";
         if (r.spec.creationType != "hybrid" && !allFlash)
            throw new Vim.VimException($"The disk claim type {r.spec.creationType} is not supported.");
         var cache = r.spec.cacheDisks?.FirstOrDefault()?.canonicalName
            ?? host.Config.VsanHostConfig.StorageInfo.DiskMapping.FirstOrDefault(m => m.NonSsd.All(d => d.Ssd == true) == allFlash)?.Ssd.CanonicalName
            ?? throw new Vim.VimException($"The host {host.Name} has no {r.spec.creationType} disk group to add the disks to.");
         var mapping = new Vim.VsanHostDiskMapping
         {
            Ssd = new Vim.HostScsiDisk { CanonicalName = cache },
            NonSsd = (r.spec.capacityDisks ?? new HostScsiDisk[0]).Select(d => new Vim.HostScsiDisk { CanonicalName = d.canonicalName }).ToArray()
         };
         var vsanSystem = new Vim.HostVsanSystem(c, host.ConfigManager.VsanSystem);
         return Bind(vsanSystem.InitializeDisks_Task(new[] { mapping }), typeof(ManagedObjectReference)) as ManagedObjectReference;
      }

      /// <summary>Capacity of the cluster: the capacity disks of its hosts' disk groups and storage pools; each copy (component) of a vSAN object on them uses the object's size.</summary>
      private VsanSpaceUsage VsanQuerySpaceUsage(Vim.VimClient c, VsanQuerySpaceUsageRequestType r)
      {
         var total = Cluster(c, r.cluster).Host.Sum(h => Server(c).VsanCapacity(Host(c, h)));
         var types = Objects(c, r.cluster).Where(o => o.Components.Length > 0).GroupBy(o => o.Type).Select(g => Space(g.Key, g.Sum(o => o.Size), Used(g))).ToArray();
         var used = types.Sum(t => t.usedB);
         return new VsanSpaceUsage
         {
            totalCapacityB = total, freeCapacityB = total - used, freeCapacityBSpecified = true, spaceOverview = Space(null, types.Sum(t => t.primaryCapacityB), used),
            spaceDetail = new VsanSpaceUsageDetailResult { spaceUsageByObjectType = types }, effectiveSpaceUsage = new VsanEffectiveSpaceUsage { totalUsableB = total, freeUsableB = total - used }
         };
      }

      /// <summary>Space of objects: one copy of each is primary data, the other copies overhead.</summary>
      private static VsanObjectSpaceSummary Space(string type, long primary, long used) =>
         new VsanObjectSpaceSummary { objType = type, primaryCapacityB = primary, primaryCapacityBSpecified = true, usedB = used, usedBSpecified = true, overheadB = used - primary, overheadBSpecified = true };

      /// <summary>Space the objects use: their size for each copy (component).</summary>
      private static long Used(IEnumerable<Vim.VimService.VsanDomObject> objects) => objects.Sum(o => o.Size * o.Components.Length);

      private VsanClusterHclInfo VsanVcClusterGetHclInfo(Vim.VimClient c, VsanVcClusterGetHclInfoRequestType r)
      {
         var hosts = Cluster(c, r.cluster).Host;
         return new VsanClusterHclInfo
         {
            hclDbLastUpdate = Of(c, r.cluster).HclDbLastUpdate, hclDbLastUpdateSpecified = true, hclDbAgeHealth = "green",
            hostResults = r.includeHostsResult ? hosts.Select(h => new VsanHostHclInfo { hostname = Host(c, h).Name, hclChecked = true, host = (ManagedObjectReference)Bind(h, typeof(ManagedObjectReference)) }).ToArray() : null
         };
      }

      private int VsanHealthQueryVsanClusterHealthCheckInterval(Vim.VimClient c, VsanHealthQueryVsanClusterHealthCheckIntervalRequestType r) => Of(c, r.cluster).HealthCheckInterval;

      private object VsanHealthSetVsanClusterHealthCheckInterval(Vim.VimClient c, VsanHealthSetVsanClusterHealthCheckIntervalRequestType r)
      {
         if (r.vsanClusterHealthCheckInterval != 0 && (r.vsanClusterHealthCheckInterval < 15 || r.vsanClusterHealthCheckInterval > 1440))
            throw new Vim.VimException("The health check interval must be 0 (off) or between 15 and 1440 minutes.");
         Of(c, r.cluster).HealthCheckInterval = r.vsanClusterHealthCheckInterval;
         return null;
      }

      private VimClusterVSANPreferredFaultDomainInfo VSANVcGetPreferredFaultDomain(Vim.VimClient c, VSANVcGetPreferredFaultDomainRequestType r)
      {
         var name = Of(c, r.cluster).PreferredFaultDomain;
         return new VimClusterVSANPreferredFaultDomainInfo { preferredFaultDomainName = FaultDomains(c, r.cluster).Contains(name) ? name : null };
      }

      /// <summary>Sets the preferred fault domain, one the cluster's hosts are given, as a task of the cluster.</summary>
      private ManagedObjectReference VSANVcSetPreferredFaultDomain(Vim.VimClient c, VSANVcSetPreferredFaultDomainRequestType r)
      {
         return RunTask(c, Ref(r.cluster), "VSANVcSetPreferredFaultDomain", () =>
         {
            if (!FaultDomains(c, r.cluster).Contains(r.preferredFd))
               throw new Vim.VimException($"The fault domain '{r.preferredFd}' does not exist in the cluster.");
            return Of(c, r.cluster).PreferredFaultDomain = r.preferredFd;
         });
      }

      /// <summary>The stand-in's clusters have no witness hosts.</summary>
      private VimClusterVSANWitnessHostInfo[] VSANVcGetWitnessHosts(Vim.VimClient c, VSANVcGetWitnessHostsRequestType r)
      {
         Cluster(c, r.cluster);
         return new VimClusterVSANWitnessHostInfo[0];
      }

      private bool VSANVcIsWitnessHost(Vim.VimClient c, VSANVcIsWitnessHostRequestType r)
      {
         Host(c, Ref(r.host));
         // This stub always answers false, whatever host is named, while vSAN answers true for the
         // witness host of a stretched or two-node cluster.
         return false;
      }

      private VsanObjectInformation VsanPerfQueryStatsObjectInformation(Vim.VimClient c, VsanPerfQueryStatsObjectInformationRequestType r) => Of(c, r.cluster).StatsObject ?? new VsanObjectInformation();

      private string VsanPerfCreateStatsObject(Vim.VimClient c, VsanPerfCreateStatsObjectRequestType r)
      {
         var settings = Of(c, r.cluster);
         if (settings.StatsObject != null)
            throw new Vim.VimException("The performance service is already enabled on the cluster.");
         settings.StatsObject = new VsanObjectInformation { vsanObjectUuid = Guid.NewGuid().ToString(), directoryName = ".vsan.stats", vsanHealth = "healthy", spbmProfileUuid = (r.profile as VirtualMachineDefinedProfileSpec)?.profileId };
         settings.Config.perfsvcConfig = new VsanPerfsvcConfig { enabled = true, profile = r.profile };
         return settings.StatsObject.vsanObjectUuid;
      }

      private bool VsanPerfDeleteStatsObject(Vim.VimClient c, VsanPerfDeleteStatsObjectRequestType r)
      {
         var settings = Of(c, r.cluster);
         var existed = settings.StatsObject != null;
         (settings.StatsObject, settings.Config.perfsvcConfig) = (null, new VsanPerfsvcConfig());
         return existed;
      }

      private int RetrieveSupportedVsanFormatVersion(Vim.VimClient c, RetrieveSupportedVsanFormatVersionRequestType r)
      {
         Cluster(c, r.cluster);
         return FormatVersion;
      }

      /// <summary>Supported when every claimed disk of the cluster's hosts can be brought to the supported format; each disk that cannot is an issue.</summary>
      private VsanDiskFormatConversionCheckResult PerformVsanUpgradePreflightCheckEx(Vim.VimClient c, PerformVsanUpgradePreflightCheckExRequestType r)
      {
         var issues = Cluster(c, r.cluster).Host.SelectMany(h => Host(c, h).Config.StorageDevice.ScsiLun.OfType<Vim.HostScsiDisk>()).Where(d => d.VsanDiskInfo?.FormatVersion > FormatVersion)
            .Select(d => new VsanUpgradeSystemPreflightCheckIssue { msg = $"The disk {d.CanonicalName} has format version {d.VsanDiskInfo.FormatVersion}, newer than {FormatVersion}." }).ToArray();
         return new VsanDiskFormatConversionCheckResult { isSupported = issues.Length == 0, targetVersion = FormatVersion, targetVersionSpecified = true, issues = issues };
      }

      private VsanIscsiTarget[] VsanVitGetIscsiTargets(Vim.VimClient c, VsanVitGetIscsiTargetsRequestType r) => Of(c, r.cluster).Targets.ToArray();

      private VsanIscsiTarget VsanVitGetIscsiTarget(Vim.VimClient c, VsanVitGetIscsiTargetRequestType r) => Target(Of(c, r.cluster), r.targetAlias);

      /// <summary>Adds a target of a new alias, its IQN given or made from the alias, owned by the cluster's first host (named by its reference's type and value), as a task of the cluster.</summary>
      private ManagedObjectReference VsanVitAddIscsiTarget(Vim.VimClient c, VsanVitAddIscsiTargetRequestType r) => ChangeTask(c, r.cluster, "VsanVitAddIscsiTarget", s =>
      {
         var (spec, owner) = (r.targetSpec, Cluster(c, r.cluster).Host[0]);
         if (s.Targets.Any(t => t.alias == spec.alias || spec.iqn != null && t.iqn == spec.iqn))
            throw new Vim.VimException($"An iSCSI target with the alias '{spec.alias}' or IQN '{spec.iqn}' already exists.");
         s.Targets.Add(new VsanIscsiTarget
         {
            alias = spec.alias, iqn = spec.iqn ?? "iqn.1998-01.com.evteto:" + spec.alias, authSpec = spec.authSpec ?? new VsanIscsiTargetAuthSpec { authType = "NoAuth" },
            port = spec.portSpecified ? spec.port : 3260, portSpecified = true, networkInterface = spec.networkInterface ?? "vmk0",
            lunCountSpecified = true, ioOwnerHost = "ManagedObjectReference:" + owner.Type + ":" + owner.Value, objectInformation = IscsiObject(spec.storagePolicy), initiators = new string[0], initiatorGroups = new string[0]
         });
         return spec.alias;
      });

      /// <summary>Changes the target's alias (newAlias) and the other settings the spec gives.</summary>
      private ManagedObjectReference VsanVitEditIscsiTarget(Vim.VimClient c, VsanVitEditIscsiTargetRequestType r) => ChangeTask(c, r.cluster, "VsanVitEditIscsiTarget", s =>
      {
         var (spec, target) = (r.targetSpec, Target(s, r.targetSpec.alias));
         if (spec.newAlias != null && spec.newAlias != target.alias && s.Targets.Any(t => t.alias == spec.newAlias))
            throw new Vim.VimException($"An iSCSI target with the alias '{spec.newAlias}' already exists.");
         foreach (var l in s.Luns.Where(l => l.targetAlias == target.alias))
            l.targetAlias = spec.newAlias ?? target.alias;
         foreach (var t in s.Groups.SelectMany(g => g.targets).Where(t => t.alias == target.alias))
            t.alias = spec.newAlias ?? target.alias;
         (target.alias, target.authSpec, target.networkInterface) = (spec.newAlias ?? target.alias, spec.authSpec ?? target.authSpec, spec.networkInterface ?? target.networkInterface);
         target.port = spec.portSpecified ? spec.port : target.port;
         target.objectInformation = spec.storagePolicy != null ? IscsiObject(spec.storagePolicy) : target.objectInformation;
         return target.alias;
      });

      /// <summary>Removes a target that no LUN is on and no initiator group holds.</summary>
      private ManagedObjectReference VsanVitRemoveIscsiTarget(Vim.VimClient c, VsanVitRemoveIscsiTargetRequestType r) => ChangeTask(c, r.cluster, "VsanVitRemoveIscsiTarget", s =>
      {
         var target = Target(s, r.targetAlias);
         if (target.lunCount > 0 || target.initiatorGroups.Length > 0)
            throw new Vim.VimException($"The iSCSI target '{target.alias}' still has LUNs or initiator groups.");
         return s.Targets.Remove(target);
      });

      private void VsanVitAddIscsiInitiatorsToTarget(Vim.VimClient c, VsanVitAddIscsiInitiatorsToTargetRequestType r) { var t = Target(Of(c, r.cluster), r.targetAlias); t.initiators = t.initiators.Union(r.initiatorNames).ToArray(); }

      private void VsanVitRemoveIscsiInitiatorsFromTarget(Vim.VimClient c, VsanVitRemoveIscsiInitiatorsFromTargetRequestType r) { var t = Target(Of(c, r.cluster), r.targetAlias); t.initiators = t.initiators.Except(r.initiatorNames).ToArray(); }

      private VsanIscsiLUN[] VsanVitGetIscsiLUNs(Vim.VimClient c, VsanVitGetIscsiLUNsRequestType r) =>
         Of(c, r.cluster).Luns.Where(l => r.targetAliases == null || r.targetAliases.Contains(l.targetAlias)).ToArray();

      private VsanIscsiLUN VsanVitGetIscsiLUN(Vim.VimClient c, VsanVitGetIscsiLUNRequestType r) => Lun(Of(c, r.cluster), r.targetAlias, r.lunId);

      /// <summary>Adds a LUN to the target, its id given or the target's lowest free one.</summary>
      private ManagedObjectReference VsanVitAddIscsiLUN(Vim.VimClient c, VsanVitAddIscsiLUNRequestType r) => ChangeTask(c, r.cluster, "VsanVitAddIscsiLUN", s =>
      {
         var target = Target(s, r.targetAlias);
         var ids = s.Luns.Where(l => l.targetAlias == target.alias).Select(l => l.lunId).ToList();
         var id = r.lunSpec.lunIdSpecified ? r.lunSpec.lunId : Enumerable.Range(0, 256).First(i => !ids.Contains(i));
         if (ids.Contains(id))
            throw new Vim.VimException($"The iSCSI target '{target.alias}' already has a LUN with the id {id}.");
         s.Luns.Add(new VsanIscsiLUN { targetAlias = target.alias, lunId = id, lunIdSpecified = true, alias = r.lunSpec.alias, lunSize = r.lunSpec.lunSize, status = "Online", uuid = Guid.NewGuid().ToString(), objectInformation = IscsiObject(r.lunSpec.storagePolicy) });
         target.lunCount = ids.Count + 1;
         return id;
      });

      /// <summary>Changes the LUN's id (newLunId), alias, size (never down), status and policy as the spec gives.</summary>
      private ManagedObjectReference VsanVitEditIscsiLUN(Vim.VimClient c, VsanVitEditIscsiLUNRequestType r) => ChangeTask(c, r.cluster, "VsanVitEditIscsiLUN", s =>
      {
         var (spec, lun) = (r.lunSpec, Lun(s, r.targetAlias, r.lunSpec.lunId));
         if (spec.newLunIdSpecified && spec.newLunId != lun.lunId && s.Luns.Any(l => l.targetAlias == lun.targetAlias && l.lunId == spec.newLunId))
            throw new Vim.VimException($"The iSCSI target '{lun.targetAlias}' already has a LUN with the id {spec.newLunId}.");
         if (spec.lunSize != 0 && spec.lunSize < lun.lunSize)
            throw new Vim.VimException($"The LUN {lun.lunId} cannot shrink from {lun.lunSize} to {spec.lunSize} bytes.");
         (lun.lunId, lun.alias, lun.lunSize, lun.status) = (spec.newLunIdSpecified ? spec.newLunId : lun.lunId, spec.alias ?? lun.alias, spec.lunSize != 0 ? spec.lunSize : lun.lunSize, spec.status ?? lun.status);
         lun.objectInformation = spec.storagePolicy != null ? IscsiObject(spec.storagePolicy) : lun.objectInformation;
         return lun.lunId;
      });

      private ManagedObjectReference VsanVitRemoveIscsiLUN(Vim.VimClient c, VsanVitRemoveIscsiLUNRequestType r) => ChangeTask(c, r.cluster, "VsanVitRemoveIscsiLUN", s =>
      {
         var lun = Lun(s, r.targetAlias, r.lunId);
         Target(s, r.targetAlias).lunCount--;
         return s.Luns.Remove(lun);
      });

      private VsanIscsiInitiatorGroup[] VsanVitGetIscsiInitiatorGroups(Vim.VimClient c, VsanVitGetIscsiInitiatorGroupsRequestType r) => Of(c, r.cluster).Groups.ToArray();

      private VsanIscsiInitiatorGroup VsanVitGetIscsiInitiatorGroup(Vim.VimClient c, VsanVitGetIscsiInitiatorGroupRequestType r) => Group(Of(c, r.cluster), r.initiatorGroupName);

      private void VsanVitAddIscsiInitiatorGroup(Vim.VimClient c, VsanVitAddIscsiInitiatorGroupRequestType r)
      {
         var s = Of(c, r.cluster);
         if (s.Groups.Any(g => g.name == r.initiatorGroupName))
            throw new Vim.VimException($"The initiator group '{r.initiatorGroupName}' already exists.");
         s.Groups.Add(new VsanIscsiInitiatorGroup { name = r.initiatorGroupName, initiators = new string[0], targets = new VsanIscsiTargetBasicInfo[0] });
      }

      /// <summary>Removes a group that no target is associated with.</summary>
      private void VsanVitRemoveIscsiInitiatorGroup(Vim.VimClient c, VsanVitRemoveIscsiInitiatorGroupRequestType r)
      {
         var s = Of(c, r.cluster);
         var group = Group(s, r.initiatorGroupName);
         if (group.targets.Length > 0)
            throw new Vim.VimException($"The initiator group '{group.name}' is still associated with iSCSI targets.");
         s.Groups.Remove(group);
      }

      private void VsanVitAddIscsiInitiatorsToGroup(Vim.VimClient c, VsanVitAddIscsiInitiatorsToGroupRequestType r) { var g = Group(Of(c, r.cluster), r.initiatorGroupName); g.initiators = g.initiators.Union(r.initiatorNames).ToArray(); }

      private void VsanVitRemoveIscsiInitiatorsFromGroup(Vim.VimClient c, VsanVitRemoveIscsiInitiatorsFromGroupRequestType r) { var g = Group(Of(c, r.cluster), r.initiatorGroupName); g.initiators = g.initiators.Except(r.initiatorNames).ToArray(); }

      private void VsanVitAddIscsiTargetToGroup(Vim.VimClient c, VsanVitAddIscsiTargetToGroupRequestType r)
      {
         var s = Of(c, r.cluster);
         var (group, target) = (Group(s, r.initiatorGroupName), Target(s, r.targetAlias));
         if (group.targets.Any(t => t.alias == target.alias))
            throw new Vim.VimException($"The iSCSI target '{target.alias}' is already associated with the initiator group '{group.name}'.");
         group.targets = group.targets.Append(new VsanIscsiTargetBasicInfo { alias = target.alias, iqn = target.iqn }).ToArray();
         target.initiatorGroups = target.initiatorGroups.Append(group.name).ToArray();
      }

      private void VsanVitRemoveIscsiTargetFromGroup(Vim.VimClient c, VsanVitRemoveIscsiTargetFromGroupRequestType r)
      {
         var s = Of(c, r.cluster);
         var (group, target) = (Group(s, r.initiatorGroupName), Target(s, r.targetAlias));
         if (!group.targets.Any(t => t.alias == target.alias))
            throw new Vim.VimException($"The iSCSI target '{target.alias}' is not associated with the initiator group '{group.name}'.");
         group.targets = group.targets.Where(t => t.alias != target.alias).ToArray();
         target.initiatorGroups = target.initiatorGroups.Where(n => n != group.name).ToArray();
      }

      /// <summary>Makes a change of the cluster's settings (a refused one is a fault of the call) and answers it as a finished task of the cluster.</summary>
      private ManagedObjectReference ChangeTask(Vim.VimClient c, ManagedObjectReference cluster, string name, Func<Settings, object> work) => ChangeTask(c, Ref(cluster), name, () => work(Of(c, cluster)));

      private static ManagedObjectReference ChangeTask(Vim.VimClient c, Vim.ManagedObjectReference entity, string name, Action work) => ChangeTask(c, entity, name, () => { work(); return null; });

      /// <summary>Makes a change (a refused one is a fault of the call) and answers it as a finished task of the entity.</summary>
      private static ManagedObjectReference ChangeTask(Vim.VimClient c, Vim.ManagedObjectReference entity, string name, Func<object> work)
      {
         var result = work();
         return RunTask(c, entity, name, () => result);
      }

      /// <summary>Runs the work as a task of the entity on the VI server (a refused one fails the task) and answers the task.</summary>
      private static ManagedObjectReference RunTask(Vim.VimClient c, Vim.ManagedObjectReference entity, string name, Func<object> work) =>
         (ManagedObjectReference)Bind(Server(c).RunTask(entity, name, work), typeof(ManagedObjectReference));

      private static VsanObjectInformation IscsiObject(VirtualMachineProfileSpec policy) => new VsanObjectInformation
      {
         vsanObjectUuid = Guid.NewGuid().ToString(), vsanHealth = "healthy", spbmProfileUuid = (policy as VirtualMachineDefinedProfileSpec)?.profileId,
         spbmComplianceResult = new VsanStorageComplianceResult { complianceStatus = "compliant" }
      };

      private static VsanIscsiTarget Target(Settings s, string alias) =>
         s.Targets.FirstOrDefault(t => t.alias == alias) ?? throw new Vim.VimException($"The iSCSI target '{alias}' does not exist.");

      private static VsanIscsiLUN Lun(Settings s, string alias, int id) =>
         s.Luns.FirstOrDefault(l => l.targetAlias == alias && l.lunId == id) ?? throw new Vim.VimException($"The iSCSI target '{alias}' has no LUN with the id {id}.");

      private static VsanIscsiInitiatorGroup Group(Settings s, string name) =>
         s.Groups.FirstOrDefault(g => g.name == name) ?? throw new Vim.VimException($"The initiator group '{name}' does not exist.");

      /// <summary>Each host of the cluster is red when not connected, yellow in maintenance mode, else green; the cluster takes its worst host's status.</summary>
      private VsanClusterHealthSummary VsanQueryVcClusterHealthSummary(Vim.VimClient c, VsanQueryVcClusterHealthSummaryRequestType r)
      {
         var hosts = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).Select(h => new VsanHostHealthSystemStatusResult
         {
            hostname = h.Name,
            status = h.Runtime.ConnectionState != Vim.HostSystemConnectionState.connected ? "red" : h.Runtime.InMaintenanceMode ? "yellow" : "green",
            issues = h.Runtime.InMaintenanceMode ? new[] { "The host is in maintenance mode." } : new string[0]
         }).ToArray();
         var overall = new[] { "red", "yellow", "green" }.First(s => s == "green" || hosts.Any(h => h.status == s));
         return new VsanClusterHealthSummary
         {
            overallHealth = overall, overallHealthDescription = $"{hosts.Count(h => h.status != "green")} of {hosts.Length} hosts have issues.", timestamp = DateTime.UtcNow, timestampSpecified = true,
            clusterStatus = new VsanClusterHealthSystemStatusResult { status = overall, goalState = "installed", untrackedHosts = new string[0], trackedHostsStatus = hosts }
         };
      }

      private static Vim.ClusterComputeResource VsanCluster(Vim.VimClient c, ManagedObjectReference cluster) =>
         Cluster(c, cluster) is var cl && ((Vim.ClusterConfigInfoEx)cl.ConfigurationEx).VsanConfigInfo.Enabled == true ? cl : throw new Vim.VimException($"vSAN is not enabled on the cluster {cl.Name}.");

      private ManagedObjectReference VsanRebalanceCluster(Vim.VimClient c, VsanRebalanceClusterRequestType r) => Rebalance(c, r.cluster, true);

      private ManagedObjectReference VsanStopRebalanceCluster(Vim.VimClient c, VsanStopRebalanceClusterRequestType r) => Rebalance(c, r.cluster, false);

      /// <summary>Starts or stops the rebalance of a vSAN cluster as a task of the cluster.</summary>
      private ManagedObjectReference Rebalance(Vim.VimClient c, ManagedObjectReference cluster, bool start)
      {
         VsanCluster(c, cluster);
         var settings = Of(c, cluster);
         return RunTask(c, Ref(cluster), start ? "VsanRebalanceCluster" : "VsanStopRebalanceCluster", () => settings.Rebalancing = start);
      }

      /// <summary>
      /// Nothing is downloaded in this stub; only the update time of this server's clusters moves,
      /// while vSAN fetches the HCL database from the web.
      /// </summary>
      private bool VsanVcUpdateHclDbFromWeb(Vim.VimClient c, VsanVcUpdateHclDbFromWebRequestType r) => UpdateHclDb(c);

      /// <summary>Takes an uploaded HCL database: base64 of gzip data.</summary>
      private bool VsanVcUploadHclDb(Vim.VimClient c, VsanVcUploadHclDbRequestType r)
      {
         try
         {
            // The upload is decompressed only to check its form and is then dropped, so its
            // content never changes any answer here, while vSAN loads the uploaded database and
            // checks the hosts against it.
            new System.IO.Compression.GZipStream(new System.IO.MemoryStream(Convert.FromBase64String(r.db)), System.IO.Compression.CompressionMode.Decompress).CopyTo(System.IO.Stream.Null);
         }
         catch (Exception e) when (e is FormatException || e is System.IO.InvalidDataException)
         {
            throw new Vim.VimException("The HCL database is not base64 of gzip data.");
         }
         return UpdateHclDb(c);
      }

      /// <summary>The HCL database is one for the server: every cluster of it gets the new update time.</summary>
      private bool UpdateHclDb(Vim.VimClient c)
      {
         foreach (var s in ServerSettings())
            s.HclDbLastUpdate = DateTime.UtcNow;
         return true;
      }

      /// <summary>As a task of the vSAN cluster: brings the claimed disks of its hosts to the supported format and takes the spec's data efficiency and encryption settings.</summary>
      private ManagedObjectReference PerformVsanUpgradeEx(Vim.VimClient c, PerformVsanUpgradeExRequestType r)
      {
         var disks = VsanCluster(c, r.cluster).Host.SelectMany(h => Host(c, h).Config.StorageDevice.ScsiLun.OfType<Vim.HostScsiDisk>()).Where(d => d.VsanDiskInfo != null).ToArray();
         var config = Of(c, r.cluster).Config;
         return RunTask(c, Ref(r.cluster), "PerformVsanUpgradeEx", () =>
         {
            foreach (var d in disks) d.VsanDiskInfo.FormatVersion = FormatVersion;
            config.dataEfficiencyConfig = r.spec?.dataEfficiencyConfig ?? config.dataEfficiencyConfig;
            config.dataEncryptionConfig = r.spec?.dataEncryptionConfig ?? config.dataEncryptionConfig;
            return null;
         });
      }

      /// <summary>A test VM can be created on each connected host out of maintenance mode; the result joins the cluster's history, newest first.</summary>
      private VsanClusterCreateVmHealthTestResult VsanQueryVcClusterCreateVmHealthTest(Vim.VimClient c, VsanQueryVcClusterCreateVmHealthTestRequestType r)
      {
         // This stub creates or deletes no VM; each host's outcome follows only from Usable, while
         // vSAN's test creates and removes a test VM on each host.
         var hosts = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).Select(h => new VsanHostCreateVmHealthTestResult
         {
            hostname = h.Name, state = Usable(h) ? "success" : "failure",
            fault = Usable(h) ? null : new LocalizedMethodFault { fault = new MethodFault { faultMessage = new[] { new LocalizableMessage { message = "The host is not connected or is in maintenance mode." } } } }
         }).ToArray();
         var result = new VsanClusterCreateVmHealthTestResult { hostResults = hosts, clusterResult = TestResult(hosts.Count(h => h.state != "success"), hosts.Length) };
         Of(c, r.cluster).CreateVmTests.Insert(0, result);
         return result;
      }

      private VsanClusterCreateVmHealthTestResult[] VsanQueryVcClusterCreateVmHealthHistoryTest(Vim.VimClient c, VsanQueryVcClusterCreateVmHealthHistoryTestRequestType r) => Of(c, r.cluster).CreateVmTests.ToArray();

      /// <summary>The usable hosts share a 10 Gb/s link to each other; the others carry nothing. The result joins the cluster's history, newest first.</summary>
      private VsanClusterNetworkLoadTestResult VsanQueryVcClusterNetworkPerfTest(Vim.VimClient c, VsanQueryVcClusterNetworkPerfTestRequestType r)
      {
         var hosts = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).ToArray();
         var peers = Math.Max(1, hosts.Count(Usable) - 1);
         // This stub sends no traffic; the 10 Gb/s is split among the other usable hosts, so 4
         // usable hosts give 10_000_000_000 / 3 = 3_333_333_333 b/s each. vSAN's test measures
         // traffic it runs between the hosts.
         var results = hosts.Select((h, i) => new VsanNetworkLoadTestResult { hostname = h.Name, status = Usable(h) ? "green" : "red", client = i == 0, bandwidthBps = Usable(h) ? 10_000_000_000 / peers : 0 }).ToArray();
         var result = new VsanClusterNetworkLoadTestResult { hostResults = results, clusterResult = TestResult(results.Count(h => h.status != "green"), results.Length) };
         Of(c, r.cluster).NetworkTests.Insert(0, result);
         return result;
      }

      private VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTest(Vim.VimClient c, VsanQueryVcClusterNetworkPerfHistoryTestRequestType r) => Of(c, r.cluster).NetworkTests.ToArray();

      private static bool Usable(Vim.HostSystem h) => h.Runtime.ConnectionState == Vim.HostSystemConnectionState.connected && !h.Runtime.InMaintenanceMode;

      private static VsanClusterProactiveTestResult TestResult(int failed, int hosts) => new VsanClusterProactiveTestResult
      {
         overallStatus = failed == 0 ? "green" : "red", overallStatusDescription = $"{failed} of {hosts} hosts failed the test.", timestamp = DateTime.UtcNow
      };

      /// <summary>
      /// Queues the cluster's objects for repair as a task of the cluster, its result the UUIDs given; the task fails where vSAN is off.
      /// The stand-in places each object's copies by the claimed disks (VimService.VsanObjects), so a repair changes none.
      /// </summary>
      private ManagedObjectReference VsanHealthRepairClusterObjectsImmediate(Vim.VimClient c, VsanHealthRepairClusterObjectsImmediateRequestType r)
      {
         Cluster(c, r.cluster);
         return RunTask(c, Ref(r.cluster), "VsanHealthRepairClusterObjectsImmediate", () =>
         {
            VsanCluster(c, r.cluster);
            return r.uuids ?? new string[0];
         });
      }

      /// <summary>The operations served: methods taking the client and a request body.</summary>
      private static bool IsOperation(MethodInfo m) => m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType.Name.EndsWith("RequestType");

      private Settings Of(Vim.VimClient c, ManagedObjectReference cluster) => Of(Cluster(c, cluster));

      private Settings Of(Vim.ClusterComputeResource cluster)
      {
         var key = new Uri(_factory.Url).Authority + "/" + cluster.MoRef.Value;
         return ClusterSettings.TryGetValue(key, out var settings) ? settings : ClusterSettings[key] = new Settings();
      }

      /// <summary>The settings of this server's clusters.</summary>
      private IEnumerable<Settings> ServerSettings()
      {
         var prefix = new Uri(_factory.Url).Authority + "/";
         return ClusterSettings.Where(s => s.Key.StartsWith(prefix)).Select(s => s.Value);
      }

      /// <summary>Names of the fault domains the cluster's hosts are given.</summary>
      private static string[] FaultDomains(Vim.VimClient c, ManagedObjectReference cluster) =>
         Cluster(c, cluster).Host.Select(h => Host(c, h).Config.VsanHostConfig.FaultDomainInfo?.Name).Where(n => !string.IsNullOrEmpty(n)).ToArray();

      private static Vim.ClusterComputeResource Cluster(Vim.VimClient c, ManagedObjectReference moRef) =>
         c.GetView(Ref(moRef), null) as Vim.ClusterComputeResource ?? throw new Vim.VimException($"'{moRef?.Value}' is not a cluster.");

      private static Vim.HostSystem Host(Vim.VimClient c, Vim.ManagedObjectReference moRef) =>
         c.GetView(moRef, null) as Vim.HostSystem ?? throw new Vim.VimException("The object is not a host.");

      private static Vim.ManagedObjectReference Ref(ManagedObjectReference moRef) =>
         moRef == null ? throw new Vim.VimException("A managed object reference is required.") : new Vim.ManagedObjectReference { Type = moRef.type, Value = moRef.Value };

      /// <summary>Puts the answer into the response message type, down through its single member of each wrapper.</summary>
      private static object Wrap(Type type, object value)
      {
         if (!type.Name.EndsWith("Response") && !type.Name.EndsWith("Response1") && !type.Name.EndsWith("ResponseType"))
            return value;
         var message = Activator.CreateInstance(type);
         var field = type.GetFields().FirstOrDefault();
         field?.SetValue(message, Wrap(field.FieldType, value));
         return message;
      }

      /// <summary>Copies a VI server object into the binding type of the same name (or the given type), property by property, setting the Specified flags.</summary>
      private static object Bind(object value, Type type)
      {
         if (value == null || type.IsInstanceOfType(value))
            return value;
         if (type.IsArray)
         {
            var source = (Array)value;
            var array = Array.CreateInstance(type.GetElementType(), source.Length);
            for (var i = 0; i < source.Length; i++)
               array.SetValue(Bind(source.GetValue(i), type.GetElementType()), i);
            return array;
         }
         if (type == typeof(string) || type.IsPrimitive || type.IsEnum)
            return type == typeof(string) ? value.ToString() : type.IsEnum ? Enum.Parse(type, value.ToString()) : Convert.ChangeType(value, type);
         var named = typeof(VsanServer).Assembly.GetType("VsanApi." + value.GetType().Name);
         var target = Activator.CreateInstance(named != null && type.IsAssignableFrom(named) ? named : type);
         foreach (var p in target.GetType().GetProperties().Where(p => p.CanWrite))
         {
            var v = value.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(value);
            if (v == null)
               continue;
            p.SetValue(target, Bind(v, p.PropertyType));
            target.GetType().GetProperty(p.Name + "Specified")?.SetValue(target, true);
         }
         return target;
      }
   }
}
