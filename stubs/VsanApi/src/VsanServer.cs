// Stand-in for the vSAN health service of the VI server: served in process behind the WCF binding
// (ClientFactory.RegisterInProcess) for the VsanApi_650 port type. Each call checks the session against
// the VI server stand-in of the URL's host, reads clusters, hosts and disks from that server's state,
// keeps the vSAN service's own settings per cluster, and runs its changes as tasks of that server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using EvteTo.Binding.Wcf;
using Vim = EvteTo.Vim;

namespace VsanApi_650
{
   internal class VsanServer : DispatchProxy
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
            throw new FaultException((e.InnerException ?? e).Message);
         }
      }

      private VsanCapability[] VsanGetCapabilities(Vim.VimClient c, VsanGetCapabilitiesRequestType r)
      {
         var served = typeof(VsanServer).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Where(IsOperation).Select(m => m.Name.ToLowerInvariant()).ToArray();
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

      /// <summary>Capacity of the cluster: the capacity disks of its hosts' disk groups.</summary>
      private VsanSpaceUsage VsanQuerySpaceUsage(Vim.VimClient c, VsanQuerySpaceUsageRequestType r)
      {
         var total = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).SelectMany(h => h.Config.VsanHostConfig.StorageInfo.DiskMapping).SelectMany(m => m.NonSsd)
            .Sum(d => d.Capacity.Block * d.Capacity.BlockSize);
         return new VsanSpaceUsage { totalCapacityB = total, freeCapacityB = total, freeCapacityBSpecified = true, spaceOverview = new VsanObjectSpaceSummary() };
      }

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
         var server = (Vim.VimService)((Vim.VimClientImpl)c).VimService;
         return (ManagedObjectReference)Bind(server.RunTask(Ref(r.cluster), "VSANVcSetPreferredFaultDomain", () =>
         {
            if (!FaultDomains(c, r.cluster).Contains(r.preferredFd))
               throw new Vim.VimException($"The fault domain '{r.preferredFd}' does not exist in the cluster.");
            return Of(c, r.cluster).PreferredFaultDomain = r.preferredFd;
         }), typeof(ManagedObjectReference));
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

      /// <summary>The operations served: methods taking the client and a request body.</summary>
      private static bool IsOperation(MethodInfo m) => m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType.Name.EndsWith("RequestType");

      private Settings Of(Vim.VimClient c, ManagedObjectReference cluster) => Of(Cluster(c, cluster));

      private Settings Of(Vim.ClusterComputeResource cluster)
      {
         var key = new Uri(_factory.Url).Host + "/" + cluster.MoRef.Value;
         return ClusterSettings.TryGetValue(key, out var settings) ? settings : ClusterSettings[key] = new Settings();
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
         if (!type.Name.EndsWith("Response") && !type.Name.EndsWith("Response1"))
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
         var named = typeof(VsanServer).Assembly.GetType("VsanApi_650." + value.GetType().Name);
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
