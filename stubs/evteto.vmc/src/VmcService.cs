// Stand-in for the maker's VMC service: organizations, SDDCs with clusters and hosts, SDDC groups,
// site recovery, AWS accounts and their subnets, outposts, kept in memory and seeded from vmc-seed.json.
// A change runs as a task: the call starts it, and the task runs to its end by itself a second
// later, applying the change, or sooner when it is looked up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using evteto.vmc.model;
using Draas = evteto.vmc.draas.model;
using EdrsPolicy = evteto.model.EdrsPolicy;

namespace evteto.vmc.standin
{
   public enum TaskKind { Inventory, Draas, Autoscaler }

   public class VmcService
   {
      private static VmcService _instance;
      private static readonly object _lock = new object();

      /// <summary>The seed file, beside this assembly unless a caller points elsewhere.</summary>
      public static string SeedFile = Path.Combine(Path.GetDirectoryName(typeof(VmcService).Assembly.Location), "vmc-seed.json");

      public static VmcService Instance { get { lock (_lock) { return _instance ??= new VmcService(JsonNode.Parse(File.ReadAllText(SeedFile))); } } }

      /// <summary>Drops every change; the next call reads the seed file again.</summary>
      public static void Reset() { lock (_lock) { _instance = null; } }

      internal readonly List<(string Token, string User, string Org)> ApiTokens;
      internal readonly List<(string Id, string Secret, string Org)> Apps;
      internal readonly List<Organization> Orgs = new List<Organization>();
      internal readonly List<Sddc> Sddcs = new List<Sddc>();
      internal readonly List<(string Org, JsonObject Summary)> Outposts = new List<(string, JsonObject)>();
      internal readonly List<(string Org, string Id, string Name, List<string> Members)> SddcGroups = new List<(string, string, string, List<string>)>();
      private readonly Dictionary<string, Draas.SiteRecovery> _siteRecoveries = new Dictionary<string, Draas.SiteRecovery>();
      private readonly Dictionary<string, EdrsPolicy> _edrsPolicies = new Dictionary<string, EdrsPolicy>();
      private readonly List<(string Org, AwsCustomerConnectedAccount Account, JsonArray Vpcs)> _accounts = new List<(string, AwsCustomerConnectedAccount, JsonArray)>();
      private readonly List<(string Org, TaskKind Kind, VmcTask Task, Action Complete)> _tasks = new List<(string, TaskKind, VmcTask, Action)>();
      private int _hostCounter;

      private VmcService(JsonNode seed)
      {
         ApiTokens = seed["csp"]["api_tokens"].AsArray().Select(t => ((string)t["token"], (string)t["user"], (string)t["org"])).ToList();
         Apps = seed["csp"]["apps"].AsArray().Select(t => ((string)t["id"], (string)t["secret"], (string)t["org"])).ToList();
         var now = DateTime.UtcNow;
         foreach (var o in seed["orgs"].AsArray())
         {
            var org = (string)o["id"];
            Orgs.Add(new Organization { id = org, display_name = (string)o["display_name"], created = now, updated = now,
               user_id = "seed", user_name = "seed", updated_by_user_id = "seed", updated_by_user_name = "seed",
               properties = new OrgProperties { values = o["properties"].AsObject().ToDictionary(p => p.Key, p => (string)p.Value) } });
            foreach (var a in o["aws_accounts"].AsArray())
               _accounts.Add((org, new AwsCustomerConnectedAccount { id = (string)a["id"], account_number = (string)a["account_number"],
                  user_name = (string)a["user_name"], cf_stack_name = (string)a["cf_stack_name"], state = "ACTIVE" }, a["vpcs"].AsArray()));
            foreach (var s in o["sddcs"].AsArray())
            {
               var sddc = NewSddc(org, (string)s["id"], (string)s["name"], (string)s["region"], "seed", "READY", (string)s["size"], (string)s["deployment_type"]);
               foreach (var c in s["clusters"].AsArray())
                  AddCluster(sddc, (string)c["id"], (int)c["hosts"], "READY", null);
               if ((bool?)s["site_recovery"] == true) ActivateSiteRecovery(sddc, null, "seed");
            }
            Outposts.AddRange(o["outposts"].AsArray().Select(p => (org, p.AsObject())));
            foreach (var g in o["sddc_groups"].AsArray())
               SddcGroups.Add((org, (string)g["id"], (string)g["name"], g["members"].AsArray().Select(m => (string)m).ToList()));
         }
      }

      internal static KeyNotFoundException NotFound(string what, string id) => new KeyNotFoundException($"{what} '{id}' was not found.");

      private static string NewId() => Guid.NewGuid().ToString();

      internal T Locked<T>(Func<T> call) { lock (this) { return call(); } }

      #region Inventory

      internal Organization Org(string org) => Orgs.FirstOrDefault(o => o.id == org) ?? throw NotFound("Organization", org);

      private int OrgLimit(string org, string name, int fallback) =>
         Org(org).properties.values.TryGetValue(name, out var v) && int.TryParse(v, out var n) ? n : fallback;

      internal Sddc Sddc(string org, string id) =>
         Sddcs.FirstOrDefault(s => s.org_id == Org(org).id && s.id == id && s.sddc_state != "DELETED") ?? throw NotFound("SDDC", id);

      private static Cluster Cluster(Sddc sddc, string id) =>
         sddc.resource_config.clusters.FirstOrDefault(c => c.cluster_id == id) ?? throw NotFound("Cluster", id);

      private Sddc NewSddc(string org, string id, string name, string region, string user, string state, string size, string deploymentType)
      {
         var now = DateTime.UtcNow;
         var sddc = new Sddc { id = id, name = name, org_id = org, provider = "AWS", sddc_state = state, sddc_access_state = "ENABLED",
            account_link_state = "DELAYED", sddc_type = "DEFAULT", created = now, updated = now, user_id = user, user_name = user,
            updated_by_user_id = user, updated_by_user_name = user,
            resource_config = new AwsSddcResourceConfig { region = region, deployment_type = deploymentType ?? "SINGLE_AZ",
               sddc_manifest = new SddcManifest { vmc_version = "1.24" }, sddc_size = new SddcSize { vc_size = size ?? "medium" },
               esx_hosts = new List<AwsEsxHost>(), clusters = new List<Cluster>(), cloud_username = "cloudadmin@vmc.local",
               cloud_password = Guid.NewGuid().ToString("N").Substring(0, 12), vc_url = $"https://vcenter.sddc-{id}.vmc.local/",
               nsx_api_public_endpoint_url = $"https://nsx.sddc-{id}.vmc.local/orgs/{org}/sddcs/{id}/sks-nsxt-manager" } };
         Sddcs.Add(sddc);
         return sddc;
      }

      private Cluster AddCluster(Sddc sddc, string id, int hosts, string state, long? cpuCores)
      {
         var clusters = sddc.resource_config.clusters;
         var cluster = new Cluster { cluster_id = id, cluster_name = "Cluster-" + (clusters.Count + 1), cluster_state = state,
            host_cpu_cores_count = cpuCores ?? 36, esx_host_list = new List<AwsEsxHost>() };
         clusters.Add(cluster);
         AddHosts(sddc, cluster, hosts, state);
         return cluster;
      }

      private List<AwsEsxHost> AddHosts(Sddc sddc, Cluster cluster, int count, string state)
      {
         var hosts = Enumerable.Range(0, count).Select(i => new AwsEsxHost { esx_id = NewId(), esx_state = state,
            hostname = $"esx-{++_hostCounter}.sddc-{sddc.id}.vmc.local" }).ToList();
         cluster.esx_host_list.AddRange(hosts);
         sddc.resource_config.esx_hosts.AddRange(hosts);
         return hosts;
      }

      private static void RemoveHosts(Sddc sddc, Cluster cluster, IEnumerable<AwsEsxHost> hosts)
      {
         foreach (var host in hosts.ToList())
         {
            cluster.esx_host_list.Remove(host);
            sddc.resource_config.esx_hosts.Remove(host);
         }
      }

      private static void SetState(IEnumerable<AwsEsxHost> hosts, string state)
      {
         foreach (var host in hosts) host.esx_state = state;
      }

      private void CheckHostCount(string org, long hosts)
      {
         int min = OrgLimit(org, "minHostsPerSddc", 1), max = OrgLimit(org, "maxHostsPerSddc", 16);
         if (hosts < min || hosts > max) throw new InvalidOperationException($"The number of hosts must be between {min} and {max}.");
      }

      public List<Organization> ListOrgs() => Locked(() => Orgs.ToList());

      public List<Sddc> ListSddcs(string org, bool includeDeleted) => Locked(() =>
         Sddcs.Where(s => s.org_id == Org(org).id && (includeDeleted || s.sddc_state != "DELETED")).ToList());

      public Task CreateSddc(string org, AwsSddcConfig config, string user) => Locked(() =>
      {
         Org(org);
         if (Sddcs.Any(s => s.org_id == org && s.name == config.name && s.sddc_state != "DELETED"))
            throw new InvalidOperationException($"An SDDC named '{config.name}' already exists.");
         if (Sddcs.Count(s => s.org_id == org && s.sddc_state != "DELETED") >= OrgLimit(org, "sddcLimit", int.MaxValue))
            throw new InvalidOperationException("The organization has reached its SDDC limit.");
         CheckHostCount(org, config.num_hosts);
         var multiAz = config.deployment_type == "MultiAZ";
         var sddc = NewSddc(org, NewId(), config.name, config.region, user, "DEPLOYING", config.size?.ToLowerInvariant(), multiAz ? "MULTI_AZ" : "SINGLE_AZ");
         sddc.provider = config.provider ?? "AWS";
         sddc.sddc_type = config.sddc_type ?? "DEFAULT";
         sddc.account_link_state = config.account_link_sddc_config == null ? "DELAYED" : "ACTIVE";
         if (config.outpost_id != null) sddc.resource_config.outpost_config = new OutpostConfig { outpost_id =
            (string)Outposts.FirstOrDefault(p => p.Org == org && (string)p.Summary["aws_outpost_id"] == config.outpost_id).Summary?["vmc_outpost_id"] ?? throw NotFound("Outpost", config.outpost_id) };
         var cluster = AddCluster(sddc, NewId(), (int)config.num_hosts, "DEPLOYING", null);
         var type = multiAz ? "MULTI-AZ-SDDC-PROVISION" : "SDDC-PROVISION";
         return NewTask<Task>(org, TaskKind.Inventory, type, sddc.id, null, user, () =>
         {
            sddc.sddc_state = cluster.cluster_state = "READY";
            SetState(cluster.esx_host_list, "READY");
         });
      });

      public Task DeleteSddc(string org, string id, string user) => Locked(() =>
      {
         var sddc = Sddc(org, id);
         sddc.sddc_state = "DELETING";
         return NewTask<Task>(org, TaskKind.Inventory, "SDDC-DELETE", id, null, user, () =>
         {
            Touch(sddc, user).sddc_state = "DELETED";
            SddcGroups.ForEach(g => g.Members.Remove(id));
         });
      });

      private static Sddc Touch(Sddc sddc, string user)
      {
         sddc.updated = DateTime.UtcNow;
         sddc.updated_by_user_id = sddc.updated_by_user_name = user;
         return sddc;
      }

      public Sddc RenameSddc(string org, string id, string name, string user) => Locked(() =>
      {
         var sddc = Touch(Sddc(org, id), user);
         sddc.name = name;
         return sddc;
      });

      public Task CreateCluster(string org, string sddcId, ClusterConfig config, string user) => Locked(() =>
      {
         var sddc = Sddc(org, sddcId);
         if (sddc.resource_config.clusters.Count >= OrgLimit(org, "maxClustersPerSDDC", int.MaxValue))
            throw new InvalidOperationException("The SDDC has reached its cluster limit.");
         CheckHostCount(org, config.num_hosts);
         var cluster = AddCluster(sddc, NewId(), (int)config.num_hosts, "DEPLOYING", config.host_cpu_cores_count);
         return NewTask<Task>(org, TaskKind.Inventory, "CLUSTER-CREATE", cluster.cluster_id, new DynamicStructure().With("clusterId", cluster.cluster_id), user, () =>
         {
            cluster.cluster_state = "READY";
            SetState(cluster.esx_host_list, "READY");
         });
      });

      public Task DeleteCluster(string org, string sddcId, string clusterId, string user) => Locked(() =>
      {
         var sddc = Sddc(org, sddcId);
         var cluster = Cluster(sddc, clusterId);
         if (sddc.resource_config.clusters[0] == cluster) throw new InvalidOperationException("The primary cluster of an SDDC cannot be removed.");
         cluster.cluster_state = "DELETING";
         return NewTask<Task>(org, TaskKind.Inventory, "CLUSTER-DELETE", clusterId, new DynamicStructure().With("clusterId", clusterId), user, () =>
         {
            RemoveHosts(sddc, cluster, cluster.esx_host_list);
            sddc.resource_config.clusters.Remove(cluster);
         });
      });

      public Task AddRemoveHosts(string org, string sddcId, EsxConfig config, string action, string user) => Locked(() =>
      {
         var sddc = Sddc(org, sddcId);
         var cluster = config.cluster_id == null ? sddc.resource_config.clusters[0] : Cluster(sddc, config.cluster_id);
         var hosts = cluster.esx_host_list;
         if (action != "add" && action != "remove") throw new ArgumentException($"Unknown action '{action}'.");
         CheckHostCount(org, action == "add" ? hosts.Count + config.num_hosts : hosts.Count - config.num_hosts);
         var parameters = new DynamicStructure().With("clusterId", cluster.cluster_id).With("esxCount", config.num_hosts.ToString());
         if (action == "add")
         {
            var added = AddHosts(sddc, cluster, (int)config.num_hosts, "PROVISIONING");
            return NewTask<Task>(org, TaskKind.Inventory, "ESX-PROVISION", sddcId, parameters, user, () => SetState(added, "READY"));
         }
         var removed = hosts.Skip(hosts.Count - (int)config.num_hosts).ToList();
         SetState(removed, "DELETING");
         return NewTask<Task>(org, TaskKind.Inventory, "ESX-DELETE", sddcId, parameters, user, () => RemoveHosts(sddc, cluster, removed));
      });

      public evteto.model.Task ScaleUp(string org, string sddcId, string user) => Locked(() =>
      {
         var size = Sddc(org, sddcId).resource_config.sddc_size;
         if (size.vc_size == "large") throw new InvalidOperationException("The SDDC is already large.");
         return NewTask<evteto.model.Task>(org, TaskKind.Autoscaler, "SDDC-SIZE-SCALING", sddcId, null, user, () => size.vc_size = "large");
      });

      public EdrsPolicy GetEdrsPolicy(string org, string sddcId, string clusterId) => Locked(() =>
      {
         Cluster(Sddc(org, sddcId), clusterId);
         return _edrsPolicies.TryGetValue(clusterId, out var policy) ? policy : new EdrsPolicy { enable_edrs = true, policy_type = "cost",
            min_hosts = OrgLimit(org, "minHostsPerSddc", 1), max_hosts = OrgLimit(org, "maxHostsPerSddc", 16) };
      });

      public evteto.model.Task SetEdrsPolicy(string org, string sddcId, string clusterId, EdrsPolicy policy, string user) => Locked(() =>
      {
         var current = GetEdrsPolicy(org, sddcId, clusterId);
         var merged = new EdrsPolicy { enable_edrs = policy.enable_edrs ?? current.enable_edrs, policy_type = policy.policy_type ?? current.policy_type,
            min_hosts = policy.min_hosts ?? current.min_hosts, max_hosts = policy.max_hosts ?? current.max_hosts,
            edrs_policy_options_overrides = policy.edrs_policy_options_overrides ?? current.edrs_policy_options_overrides };
         if (merged.min_hosts > merged.max_hosts) throw new InvalidOperationException("The minimum host count is larger than the maximum.");
         return NewTask<evteto.model.Task>(org, TaskKind.Autoscaler, "UPDATE-EDRS-POLICY", clusterId, new DynamicStructure().With("cluster-id", clusterId), user,
            () => _edrsPolicies[clusterId] = merged);
      });

      #endregion

      #region AWS accounts

      public List<AwsCustomerConnectedAccount> ListAccounts(string org) => Locked(() =>
         _accounts.Where(a => a.Org == Org(org).id).Select(a => a.Account).ToList());

      private static string Region(string region) => region?.Replace('-', '_').ToUpperInvariant();

      public AwsCompatibleSubnets CompatibleSubnets(string org, string accountId, string region) => Locked(() =>
      {
         var account = _accounts.FirstOrDefault(a => a.Org == Org(org).id && a.Account.id == accountId);
         if (account.Account == null) throw NotFound("AWS account", accountId);
         return new AwsCompatibleSubnets { vpc_map = account.Vpcs.Where(v => Region((string)v["region"]) == Region(region))
            .ToDictionary(v => (string)v["vpc_id"], v => new VpcInfoSubnets { vpc_id = (string)v["vpc_id"], cidr_block = (string)v["cidr_block"],
               description = (string)v["description"], subnets = v["subnets"].AsArray().Select(s => new SubnetInfo { subnet_id = (string)s["subnet_id"],
                  subnet_cidr_block = (string)s["subnet_cidr_block"], compatible = (bool?)s["compatible"] }).ToList() }) };
      });

      #endregion

      #region Site recovery

      public Draas.SiteRecovery GetSiteRecovery(string org, string sddcId) => Locked(() =>
      {
         var sddc = Sddcs.FirstOrDefault(s => s.org_id == Org(org).id && s.id == sddcId) ?? throw NotFound("SDDC", sddcId);
         if (!_siteRecoveries.TryGetValue(sddcId, out var recovery))
            _siteRecoveries[sddcId] = recovery = new Draas.SiteRecovery { id = sddcId, site_recovery_state = "DEACTIVATED", version = 1,
               created = sddc.created, updated = sddc.created, user_id = sddc.user_id, user_name = sddc.user_name,
               updated_by_user_id = sddc.user_id, updated_by_user_name = sddc.user_name, srm_nodes = new List<Draas.SrmNode>() };
         return recovery;
      });

      private Draas.SiteRecovery Touch(Draas.SiteRecovery recovery, string user)
      {
         recovery.updated = DateTime.UtcNow;
         recovery.updated_by_user_id = recovery.updated_by_user_name = user;
         recovery.version++;
         return recovery;
      }

      private Draas.SrmNode NewSrmNode(Sddc sddc, string suffix, string state)
      {
         var n = GetSiteRecovery(sddc.org_id, sddc.id).srm_nodes.Count + 1;
         return new Draas.SrmNode { id = NewId(), type = "SRM", state = state, hostname = $"srm-{n}.sddc-{sddc.id}.vmc.local",
            ip_address = $"10.2.224.{10 + n}", vm_moref_id = $"vm-{100 + n}", srm_extension_key_suffix = suffix,
            srm_extension_key = suffix == null ? "com.evteto.vcDr" : "com.evteto.vcDr-" + suffix };
      }

      private void ActivateSiteRecovery(Sddc sddc, string suffix, string user)
      {
         var recovery = Touch(GetSiteRecovery(sddc.org_id, sddc.id), user);
         recovery.site_recovery_state = "ACTIVATED";
         recovery.draas_h5_url = $"https://vr.sddc-{sddc.id}.vmc.local/dr";
         recovery.vr_node = new Draas.SiteRecoveryNode { id = NewId(), type = "VRMS", state = "READY", hostname = $"vr.sddc-{sddc.id}.vmc.local",
            ip_address = "10.2.224.10", vm_moref_id = "vm-100" };
         recovery.srm_nodes.Add(NewSrmNode(sddc, suffix, "READY"));
      }

      public Draas.Task Activate(string org, string sddcId, string suffix, string user) => Locked(() =>
      {
         var sddc = Sddc(org, sddcId);
         var recovery = GetSiteRecovery(org, sddcId);
         if (recovery.site_recovery_state != "DEACTIVATED") throw new InvalidOperationException($"Site recovery is {recovery.site_recovery_state} on SDDC '{sddc.name}'.");
         recovery.site_recovery_state = "ACTIVATING";
         return NewTask<Draas.Task>(org, TaskKind.Draas, "SITE-RECOVERY-ACTIVATE", sddcId, null, user, () => ActivateSiteRecovery(sddc, suffix, user));
      });

      public Draas.Task Deactivate(string org, string sddcId, string user) => Locked(() =>
      {
         var recovery = GetSiteRecovery(org, sddcId);
         if (recovery.site_recovery_state != "ACTIVATED") throw new InvalidOperationException($"Site recovery is {recovery.site_recovery_state}.");
         recovery.site_recovery_state = "DEACTIVATING";
         return NewTask<Draas.Task>(org, TaskKind.Draas, "SITE-RECOVERY-DEACTIVATE", sddcId, null, user, () =>
         {
            Touch(recovery, user).site_recovery_state = "DEACTIVATED";
            recovery.vr_node = null;
            recovery.draas_h5_url = null;
            recovery.srm_nodes.Clear();
         });
      });

      public Draas.Task AddSrmNode(string org, string sddcId, string suffix, string user) => Locked(() =>
      {
         var recovery = GetSiteRecovery(org, sddcId);
         if (recovery.site_recovery_state != "ACTIVATED") throw new InvalidOperationException("Site recovery is not activated on the SDDC.");
         if (recovery.srm_nodes.Any(n => n.srm_extension_key_suffix == suffix)) throw new InvalidOperationException($"An SRM instance with the extension key suffix '{suffix}' exists.");
         var node = NewSrmNode(Sddc(org, sddcId), suffix, "DEPLOYING");
         recovery.srm_nodes.Add(node);
         return NewTask<Draas.Task>(org, TaskKind.Draas, "SRM-PROVISION", node.id, new DynamicStructure().With("sddcId", sddcId), user, () => node.state = "READY");
      });

      public Draas.Task RemoveSrmNode(string org, string sddcId, string nodeId, string user) => Locked(() =>
      {
         var nodes = GetSiteRecovery(org, sddcId).srm_nodes;
         var node = nodes.FirstOrDefault(n => n.id == nodeId) ?? throw NotFound("SRM instance", nodeId);
         if (nodes[0] == node) throw new InvalidOperationException("The first SRM instance goes only when site recovery is deactivated.");
         node.state = "DELETING";
         return NewTask<Draas.Task>(org, TaskKind.Draas, "SRM-DELETE", nodeId, new DynamicStructure().With("sddcId", sddcId), user, () => nodes.Remove(node));
      });

      #endregion

      #region Tasks

      private T NewTask<T>(string org, TaskKind kind, string type, string resourceId, DynamicStructure parameters, string user, Action complete) where T : VmcTask, new()
      {
         var task = new T { id = NewId(), task_type = type, status = "STARTED", progress_percent = 0, created = DateTime.UtcNow,
            start_time = DateTime.UtcNow, resource_id = resourceId, user_id = user, user_name = user, @params = parameters ?? new DynamicStructure() };
         var entry = (org, kind, (VmcTask)task, complete);
         _tasks.Add(entry);
         System.Threading.Tasks.Task.Delay(1000).ContinueWith(_ => { lock (this) Run(entry); });
         return task;
      }

      /// <summary>Runs a started task to its end, applying its change.</summary>
      private static void Run((string Org, TaskKind Kind, VmcTask Task, Action Complete) t)
      {
         if (t.Task.status != "STARTED") return;
         try
         {
            t.Complete();
            t.Task.status = "FINISHED";
            t.Task.progress_percent = 100;
         }
         catch (Exception e)
         {
            t.Task.status = "FAILED";
            t.Task.error_message = e.Message;
         }
         t.Task.end_time = DateTime.UtcNow;
      }

      /// <summary>Looks tasks up and completes each started one it finds.</summary>
      private List<VmcTask> Find(string org, TaskKind kind, Func<VmcTask, bool> match)
      {
         var found = _tasks.Where(t => t.Org == Org(org).id && t.Kind == kind && match(t.Task)).ToList();
         found.ForEach(Run);
         return found.Select(t => t.Task).ToList();
      }

      /// <summary>Reads the filters the module sends: "(id eq X) or (id eq Y)" or "(created gt TIME)".</summary>
      public List<T> ListTasks<T>(string org, TaskKind kind, string filter) where T : VmcTask => Locked(() =>
      {
         var ids = Regex.Matches(filter ?? "", @"\(id eq ([^)\s]+)\)").Select(m => m.Groups[1].Value).ToList();
         var after = Regex.Match(filter ?? "", @"\(created gt ([^)\s]+)\)");
         var since = after.Success ? DateTimeOffset.Parse(after.Groups[1].Value) : DateTimeOffset.MinValue;
         return Find(org, kind, t => ids.Count > 0 ? ids.Contains(t.id) : t.created > since).Cast<T>().ToList();
      });

      /// <summary>An autoscaler task by id, or null when there is none.</summary>
      public evteto.model.Task GetTask(string org, string id) => Locked(() => (evteto.model.Task)Find(org, TaskKind.Autoscaler, t => t.id == id).FirstOrDefault());

      public Task CancelTask(string org, string id) => Locked(() =>
      {
         var entry = _tasks.FirstOrDefault(t => t.Org == Org(org).id && t.Task.id == id);
         if (entry.Task == null) throw NotFound("Task", id);
         if (entry.Task.status == "STARTED")
         {
            entry.Task.status = "CANCELED";
            entry.Task.end_time = DateTime.UtcNow;
         }
         return entry.Task as Task;
      });

      #endregion
   }
}
