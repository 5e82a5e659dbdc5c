// Stand-in for the VI server: distributed switches, their port groups and ports, and host networking, computed from the in-memory state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace EvteTo.Vim
{
   public partial class VimService
   {
      private readonly Dictionary<string, DVPortConfigInfo> _portConfig = new Dictionary<string, DVPortConfigInfo>();

      /// <summary>
      /// Every host gets the same fixed network in this stub: four adapters, vmnic0 to vmnic3, with
      /// set MAC addresses, one standard switch on vmnic0 with two port groups, and one VMkernel
      /// adapter. A real host reports its own hardware and configuration.
      /// </summary>
      private static HostNetworkInfo NewNetworkInfo()
      {
         var policy = new HostNetworkPolicy { NicTeaming = new HostNicTeamingPolicy() };
         return new HostNetworkInfo
         {
            Pnic = Enumerable.Range(0, 4).Select(i => new PhysicalNic { Key = "key-vim.host.PhysicalNic-vmnic" + i, Device = "vmnic" + i, Mac = $"00:50:56:00:00:0{i}" }).ToArray(),
            Vswitch = new[] { new HostVirtualSwitch { Name = "vSwitch0", Key = "key-vim.host.VirtualSwitch-vSwitch0", NumPorts = 128, Pnic = new[] { "key-vim.host.PhysicalNic-vmnic0" }, Spec = new HostVirtualSwitchSpec { NumPorts = 128, Bridge = new HostVirtualSwitchBondBridge { NicDevice = new[] { "vmnic0" } }, Policy = policy } } },
            Portgroup = new[] { "Management Network", "VM Network" }.Select(n => new HostPortGroup { Key = "key-vim.host.PortGroup-" + n, Vswitch = "key-vim.host.VirtualSwitch-vSwitch0", Port = new HostPortGroupPort[0], Spec = new HostPortGroupSpec { Name = n, VswitchName = "vSwitch0", Policy = policy } }).ToArray(),
            Vnic = new[] { new HostVirtualNic { Device = "vmk0", Key = "key-vim.host.VirtualNic-vmk0", Portgroup = "Management Network", Spec = new HostVirtualNicSpec { Portgroup = "Management Network", Mac = "00:50:56:00:01:00", Mtu = 1500 } } },
            ConsoleVnic = new HostVirtualNic[0],
            ProxySwitch = new HostProxySwitch[0]
         };
      }

      private HostNetworkInfo NetworkOf(ManagedObjectReference host) => ((HostNetworkSystem)State(((HostSystem)State(host)).ConfigManager.NetworkSystem)).NetworkInfo;

      /// <summary>
      /// changeMode is ignored in this stub, so each change is applied as a modify. A real host
      /// given "replace" also drops whatever configuration the new one leaves out.
      /// </summary>
      private HostNetworkConfigResult UpdateNetworkConfig(HostNetworkSystem system, HostNetworkConfig config, string changeMode)
      {
         var info = system.NetworkInfo;
         foreach (var p in config.ProxySwitch ?? new HostProxySwitchConfig[0])
         {
            var proxy = info.ProxySwitch.FirstOrDefault(x => x.DvsUuid == p.Uuid) ?? throw Fault("The host is not a member of switch " + p.Uuid + ".", new NotFound());
            proxy.Spec = p.Spec ?? proxy.Spec;
            proxy.Pnic = ((proxy.Spec?.Backing as DistributedVirtualSwitchHostMemberPnicBacking)?.PnicSpec ?? new DistributedVirtualSwitchHostMemberPnicSpec[0])
               .Select(n => info.Pnic.FirstOrDefault(x => x.Device == n.PnicDevice)?.Key ?? throw Fault("The host has no adapter " + n.PnicDevice + ".", new NotFound())).ToArray();
         }
         foreach (var v in config.Vswitch ?? new HostVirtualSwitchConfig[0])
         {
            var vswitch = info.Vswitch.FirstOrDefault(x => x.Name == v.Name) ?? throw Fault("The host has no switch " + v.Name + ".", new NotFound());
            vswitch.Spec = v.Spec ?? vswitch.Spec;
            vswitch.Pnic = ((vswitch.Spec.Bridge as HostVirtualSwitchBondBridge)?.NicDevice ?? new string[0]).Select(n => "key-vim.host.PhysicalNic-" + n).ToArray();
         }
         foreach (var g in config.Portgroup ?? new HostPortGroupConfig[0])
         {
            info.Portgroup = info.Portgroup.Where(x => x.Spec.Name != g.Spec.Name).ToArray();
            if (g.ChangeOperation != "remove") info.Portgroup = info.Portgroup.Append(new HostPortGroup { Key = "key-vim.host.PortGroup-" + g.Spec.Name, Vswitch = "key-vim.host.VirtualSwitch-" + g.Spec.VswitchName, Port = new HostPortGroupPort[0], Spec = g.Spec }).ToArray();
         }
         foreach (var n in config.Vnic ?? new HostVirtualNicConfig[0])
         {
            var vnic = info.Vnic.FirstOrDefault(x => x.Device == n.Device);
            if (n.ChangeOperation == "remove") info.Vnic = info.Vnic.Where(x => x != vnic).ToArray();
            else if (vnic == null) info.Vnic = info.Vnic.Append(vnic = new HostVirtualNic { Device = "vmk" + info.Vnic.Length, Key = "key-vim.host.VirtualNic-vmk" + info.Vnic.Length }).ToArray();
            if (vnic != null && n.ChangeOperation != "remove")
            {
               vnic.Spec = n.Spec ?? vnic.Spec;
               vnic.Portgroup = n.Spec?.DistributedVirtualPort != null ? "" : n.Spec?.Portgroup ?? n.Portgroup ?? vnic.Portgroup;
            }
         }
         return new HostNetworkConfigResult { VnicDevice = info.Vnic.Select(v => v.Device).ToArray() };
      }

      private ManagedObjectReference CreateDVS_Task(Folder folder, DVSCreateSpec spec)
      {
         return RunTask(folder, "CreateDVS_Task", () =>
         {
            var c = spec.ConfigSpec;
            if (All<DistributedVirtualSwitch>().Any(d => d.Name == c.Name)) throw Fault("The name '" + c.Name + "' already exists.", new AlreadyExists { Name = c.Name });
            var dvs = Add(new EvtetoDistributedVirtualSwitch(null, Ref("EvtetoDistributedVirtualSwitch", "dvs-")) { Name = c.Name, Parent = folder.MoRef, NetworkResourcePool = new DVSNetworkResourcePool[0], Portgroup = new ManagedObjectReference[0] });
            dvs.Uuid = string.Join(" ", Guid.NewGuid().ToByteArray().Select(b => b.ToString("x2")));
            var product = spec.ProductInfo ?? new DistributedVirtualSwitchProductSpec();
            product.Name ??= "DVS";
            product.Vendor ??= "VI server stand-in";
            product.Version ??= "8.0.3";
            dvs.Config = new EvteToDVSConfigInfo
            {
               Uuid = dvs.Uuid, Name = c.Name, MaxPorts = c.MaxPorts ?? 2147483647, ProductInfo = product, Contact = c.Contact ?? new DVSContactInfo(), Description = c.Description,
               ConfigVersion = "0", CreateTime = DateTime.UtcNow, MaxMtu = (c as EvteToDVSConfigSpec)?.MaxMtu ?? 1500,
               LinkDiscoveryProtocolConfig = (c as EvteToDVSConfigSpec)?.LinkDiscoveryProtocolConfig ?? new LinkDiscoveryProtocolConfig { Protocol = "cdp", Operation = "listen" },
               PvlanConfig = new EvteToDVSPvlanMapEntry[0],
               UplinkPortPolicy = c.UplinkPortPolicy ?? new DVSNameArrayUplinkPortPolicy { UplinkPortName = Enumerable.Range(1, 4).Select(i => "Uplink " + i).ToArray() },
               DefaultPortConfig = c.DefaultPortConfig ?? DefaultPortSetting()
            };
            var uplinks = AddPortgroups(dvs, new[] { new DVPortgroupConfigSpec { Name = c.Name + "-DVUplinks-" + _nextId, NumPorts = 0, Type = "earlyBinding" } });
            dvs.Config.UplinkPortgroup = uplinks;
            Reconfigure(dvs, c);
            return dvs.MoRef;
         });
      }

      private static EvteToDVSPortSetting DefaultPortSetting()
      {
         BoolPolicy Bool(bool v) => new BoolPolicy { Value = v };
         var shaping = new DVSTrafficShapingPolicy { Enabled = Bool(false), AverageBandwidth = new LongPolicy { Value = 100000000 }, PeakBandwidth = new LongPolicy { Value = 100000000 }, BurstSize = new LongPolicy { Value = 104857600 } };
         return new EvteToDVSPortSetting
         {
            Blocked = Bool(false), InShapingPolicy = shaping, OutShapingPolicy = shaping,
            Vlan = new EvtetoDistributedVirtualSwitchVlanIdSpec { VlanId = 0 },
            SecurityPolicy = new DVSSecurityPolicy { AllowPromiscuous = Bool(false), MacChanges = Bool(false), ForgedTransmits = Bool(false) },
            UplinkTeamingPolicy = new EvtetoUplinkPortTeamingPolicy
            {
               Policy = new StringPolicy { Value = "loadbalance_srcid" }, ReversePolicy = Bool(true), NotifySwitches = Bool(true), RollingOrder = Bool(false),
               FailureCriteria = new DVSFailureCriteria { CheckBeacon = Bool(false), CheckSpeed = new StringPolicy { Value = "minimum" }, Speed = new IntPolicy { Value = 10 } },
               UplinkPortOrder = new EvteToUplinkPortOrderPolicy { ActiveUplinkPort = Enumerable.Range(1, 4).Select(i => "Uplink " + i).ToArray(), StandbyUplinkPort = new string[0] }
            },
            LacpPolicy = new EvteToUplinkLacpPolicy { Enable = Bool(false), Mode = new StringPolicy { Value = "passive" } }
         };
      }

      /// <summary>Applies the set members of a configuration spec; a stale configVersion is refused as a real server does.</summary>
      private void Reconfigure(DistributedVirtualSwitch dvs, DVSConfigSpec spec)
      {
         var config = dvs.Config;
         if (spec.ConfigVersion != null && spec.ConfigVersion != config.ConfigVersion) throw Fault("The configuration version " + spec.ConfigVersion + " is out of date.", new InvalidArgument { InvalidProperty = "configVersion" });
         dvs.Name = config.Name = spec.Name ?? config.Name;
         config.MaxPorts = spec.MaxPorts ?? config.MaxPorts;
         config.Contact = spec.Contact ?? config.Contact;
         config.Description = spec.Description ?? config.Description;
         config.UplinkPortPolicy = spec.UplinkPortPolicy ?? config.UplinkPortPolicy;
         config.DefaultPortConfig = Merge(config.DefaultPortConfig, spec.DefaultPortConfig);
         if (spec is EvteToDVSConfigSpec e && config is EvteToDVSConfigInfo i)
         {
            i.MaxMtu = e.MaxMtu ?? i.MaxMtu;
            i.LinkDiscoveryProtocolConfig = e.LinkDiscoveryProtocolConfig ?? i.LinkDiscoveryProtocolConfig;
            foreach (var p in e.PvlanConfigSpec ?? new EvteToDVSPvlanConfigSpec[0])
            {
               var same = i.PvlanConfig.Where(x => x.PrimaryVlanId == p.PvlanEntry.PrimaryVlanId && x.SecondaryVlanId == p.PvlanEntry.SecondaryVlanId).ToArray();
               if (p.Operation == "add" && same.Length > 0) throw Fault("The private VLAN " + p.PvlanEntry.SecondaryVlanId + " already exists.", new AlreadyExists { Name = p.PvlanEntry.SecondaryVlanId.ToString() });
               if (p.Operation != "add" && same.Length == 0) throw Fault("The private VLAN " + p.PvlanEntry.SecondaryVlanId + " does not exist.", new NotFound());
               i.PvlanConfig = i.PvlanConfig.Except(same).Concat(p.Operation == "remove" ? new EvteToDVSPvlanMapEntry[0] : new[] { p.PvlanEntry }).ToArray();
            }
         }
         foreach (var h in spec.Host ?? new DistributedVirtualSwitchHostMemberConfigSpec[0])
         {
            var net = NetworkOf(h.Host);
            var member = net.ProxySwitch.FirstOrDefault(p => p.DvsUuid == dvs.Uuid);
            if (h.Operation == "add" && member != null) throw Fault("The host is already a member of " + dvs.Name + ".", new AlreadyExists { Name = dvs.Name });
            if (h.Operation != "add" && member == null) throw Fault("The host is not a member of " + dvs.Name + ".", new NotFound());
            net.ProxySwitch = net.ProxySwitch.Where(p => p != member).ToArray();
            if (h.Operation == "remove") continue;
            var uplinks = ((DVSNameArrayUplinkPortPolicy)config.UplinkPortPolicy).UplinkPortName;
            member ??= new HostProxySwitch { DvsUuid = dvs.Uuid, DvsName = dvs.Name, Key = dvs.Uuid, NumPorts = 512, Spec = new HostProxySwitchSpec(), UplinkPort = uplinks.Select((u, n) => new KeyValue { Key = (_nextId + n).ToString(), Value = u }).ToArray() };
            member.Spec.Backing = h.Backing ?? member.Spec.Backing;
            member.Pnic = ((member.Spec.Backing as DistributedVirtualSwitchHostMemberPnicBacking)?.PnicSpec ?? new DistributedVirtualSwitchHostMemberPnicSpec[0]).Select(p => "key-vim.host.PhysicalNic-" + p.PnicDevice).ToArray();
            net.ProxySwitch = net.ProxySwitch.Append(member).ToArray();
         }
         config.ConfigVersion = (int.Parse(config.ConfigVersion) + 1).ToString();
         dvs.Summary = new DVSSummary
         {
            Name = dvs.Name, Uuid = dvs.Uuid, ProductInfo = config.ProductInfo, Description = config.Description, Contact = config.Contact,
            HostMember = All<HostSystem>().Where(h => NetworkOf(h.MoRef).ProxySwitch.Any(p => p.DvsUuid == dvs.Uuid)).Select(h => h.MoRef).ToArray(),
            NumPorts = All<DistributedVirtualPortgroup>().Where(p => dvs.MoRef.Equals(p.Config.DistributedVirtualSwitch)).Sum(p => p.Config.NumPorts)
         };
         config.NumPorts = dvs.Summary.NumPorts;
      }

      /// <summary>The port setting with the members that the change sets replaced.</summary>
      private static DVPortSetting Merge(DVPortSetting current, DVPortSetting change)
      {
         if (change == null || current == null) return change ?? current;
         var merged = (DVPortSetting)Activator.CreateInstance(current.GetType());
         foreach (var p in current.GetType().GetProperties().Where(p => p.CanWrite))
         {
            p.SetValue(merged, (p.DeclaringType.IsInstanceOfType(change) ? p.GetValue(change) : null) ?? p.GetValue(current));
         }
         return merged;
      }

      private ManagedObjectReference ReconfigureDvs_Task(DistributedVirtualSwitch dvs, DVSConfigSpec spec) => RunTask(dvs, "ReconfigureDvs_Task", () =>
      {
         Reconfigure(dvs, spec);
         return null;
      });

      /// <summary>
      /// Only "upgrade" is accepted here, and it only writes the new version into the product info.
      /// A real switch also takes other operations, such as preInstall and notifyAvailableUpgrade.
      /// </summary>
      private ManagedObjectReference PerformDvsProductSpecOperation_Task(DistributedVirtualSwitch dvs, string operation, DistributedVirtualSwitchProductSpec productSpec) => RunTask(dvs, "PerformDvsProductSpecOperation_Task", () =>
      {
         if (operation != "upgrade") throw Fault("Unsupported operation " + operation + ".", new NotSupported());
         dvs.Config.ProductInfo.Version = productSpec.Version;
         return null;
      });

      private ManagedObjectReference[] AddPortgroups(DistributedVirtualSwitch dvs, DVPortgroupConfigSpec[] specs)
      {
         var added = specs.Select(s =>
         {
            if (All<DistributedVirtualPortgroup>().Any(p => p.Name == s.Name)) throw Fault("The name '" + s.Name + "' already exists.", new AlreadyExists { Name = s.Name });
            var pg = Add(new DistributedVirtualPortgroup(null, Ref("DistributedVirtualPortgroup", "dvportgroup-")) { Name = s.Name, Parent = dvs.Parent, Host = new ManagedObjectReference[0] });
            pg.Key = pg.MoRef.Value;
            pg.Config = new DVPortgroupConfigInfo
            {
               Key = pg.Key, Name = s.Name, NumPorts = 0, DistributedVirtualSwitch = dvs.MoRef, Type = s.Type ?? "earlyBinding", ConfigVersion = "0",
               Description = s.Description, Policy = s.Policy ?? new EvteToDVSPortgroupPolicy(), DefaultPortConfig = Merge(dvs.Config.DefaultPortConfig, s.DefaultPortConfig), AutoExpand = s.AutoExpand ?? true
            };
            pg.PortKeys = new string[0];
            ReconfigurePortgroup(pg, new DVPortgroupConfigSpec { NumPorts = s.NumPorts ?? 8 });
            return pg.MoRef;
         }).ToArray();
         dvs.Portgroup = dvs.Portgroup.Concat(added).ToArray();
         return added;
      }

      private ManagedObjectReference AddDVPortgroup_Task(DistributedVirtualSwitch dvs, DVPortgroupConfigSpec[] spec) => RunTask(dvs, "AddDVPortgroup_Task", () =>
      {
         AddPortgroups(dvs, spec);
         Reconfigure(dvs, new DVSConfigSpec());
         return null;
      });

      private void ReconfigurePortgroup(DistributedVirtualPortgroup pg, DVPortgroupConfigSpec spec)
      {
         var config = pg.Config;
         if (spec.ConfigVersion != null && spec.ConfigVersion != config.ConfigVersion) throw Fault("The configuration version " + spec.ConfigVersion + " is out of date.", new InvalidArgument { InvalidProperty = "configVersion" });
         if (spec.Name != null && spec.Name != pg.Name && All<Network>().Any(n => n.Name == spec.Name)) throw Fault("The name '" + spec.Name + "' already exists.", new AlreadyExists { Name = spec.Name });
         pg.Name = config.Name = spec.Name ?? config.Name;
         config.Description = spec.Description ?? config.Description;
         config.Type = spec.Type ?? config.Type;
         config.Policy = spec.Policy ?? config.Policy;
         config.DefaultPortConfig = Merge(config.DefaultPortConfig, spec.DefaultPortConfig);
         config.NumPorts = spec.NumPorts ?? config.NumPorts;
         var first = _portConfig.Count + 100;
         pg.PortKeys = pg.PortKeys.Take(config.NumPorts).Concat(Enumerable.Range(first, Math.Max(0, config.NumPorts - pg.PortKeys.Length)).Select(k => k.ToString())).ToArray();
         foreach (var k in pg.PortKeys.Where(k => !_portConfig.ContainsKey(k))) _portConfig[k] = new DVPortConfigInfo { ConfigVersion = "0" };
         config.ConfigVersion = (int.Parse(config.ConfigVersion) + 1).ToString();
      }

      private ManagedObjectReference ReconfigureDVPortgroup_Task(DistributedVirtualPortgroup pg, DVPortgroupConfigSpec spec) => RunTask(pg, "ReconfigureDVPortgroup_Task", () =>
      {
         ReconfigurePortgroup(pg, spec);
         Reconfigure((DistributedVirtualSwitch)State(pg.Config.DistributedVirtualSwitch), new DVSConfigSpec());
         return null;
      });

      /// <summary>
      /// Destroy works here only on distributed switches, their port groups and virtual machines,
      /// and any other entity gets NotSupported; on a real server Destroy_Task applies to every
      /// managed entity. A switch or port group is also removed here without any check for
      /// connected ports, while a real server refuses as long as virtual machines or adapters are
      /// attached.
      /// </summary>
      private ManagedObjectReference Destroy_Task(ManagedEntity entity) => RunTask(entity, "Destroy_Task", () =>
      {
         if (entity is DistributedVirtualPortgroup pg)
         {
            var dvs = (DistributedVirtualSwitch)State(pg.Config.DistributedVirtualSwitch);
            if (dvs.Config.UplinkPortgroup.Contains(pg.MoRef)) throw Fault("The uplink port group of a switch cannot be removed.", new InvalidArgument { InvalidProperty = "this" });
            _objects.Remove(pg.MoRef);
            dvs.Portgroup = dvs.Portgroup.Where(p => !p.Equals(pg.MoRef)).ToArray();
            Reconfigure(dvs, new DVSConfigSpec());
         }
         else if (entity is DistributedVirtualSwitch dvs)
         {
            foreach (var p in dvs.Portgroup) _objects.Remove(p);
            foreach (var h in All<HostSystem>()) NetworkOf(h.MoRef).ProxySwitch = NetworkOf(h.MoRef).ProxySwitch.Where(p => p.DvsUuid != dvs.Uuid).ToArray();
            _objects.Remove(dvs.MoRef);
         }
         else if (entity is VirtualMachine vm)
         {
            if (vm.Runtime.PowerState != VirtualMachinePowerState.poweredOff) throw Fault("The virtual machine " + vm.Name + " is powered on.", new InvalidArgument { InvalidProperty = "this" });
            _objects.Remove(vm.MoRef);
         }
         else
         {
            throw Fault("The stand-in removes switches, port groups and virtual machines only.", new NotSupported());
         }
         return null;
      });

      /// <summary>
      /// No port is ever connected or active in this stub. A criteria asking for connected or
      /// active ports therefore matches nothing, and each port reports its link as down, whereas a
      /// real server reflects the attached virtual machines and adapters.
      /// </summary>
      private DistributedVirtualPort[] FetchDVPorts(DistributedVirtualSwitch dvs, DistributedVirtualSwitchPortCriteria criteria)
      {
         return dvs.Portgroup.Select(m => (DistributedVirtualPortgroup)State(m)).SelectMany(pg => pg.PortKeys.Select(k => (pg, k)))
            .Where(x => (criteria?.PortgroupKey == null || criteria.PortgroupKey.Contains(x.pg.Key)) && (criteria?.PortKey == null || criteria.PortKey.Contains(x.k))
               && (criteria?.UplinkPort == null || criteria.UplinkPort == dvs.Config.UplinkPortgroup.Contains(x.pg.MoRef)) && criteria?.Connected != true && criteria?.Active != true)
            .Select(x =>
            {
               var own = _portConfig[x.k];
               var config = new DVPortConfigInfo { Name = own.Name, Description = own.Description, ConfigVersion = own.ConfigVersion, Setting = Merge(x.pg.Config.DefaultPortConfig, own.Setting) };
               return new DistributedVirtualPort
               {
                  Key = x.k, DvsUuid = dvs.Uuid, PortgroupKey = x.pg.Key, Config = config,
                  State = new DVPortState { RuntimeInfo = new DVPortStatus { LinkUp = false, Blocked = config.Setting?.Blocked?.Value == true } }
               };
            }).ToArray();
      }

      private ManagedObjectReference ReconfigureDVPort_Task(DistributedVirtualSwitch dvs, DVPortConfigSpec[] port) => RunTask(dvs, "ReconfigureDVPort_Task", () =>
      {
         foreach (var p in port)
         {
            if (!dvs.Portgroup.Any(m => ((DistributedVirtualPortgroup)State(m)).PortKeys.Contains(p.Key))) throw Fault("The port " + p.Key + " does not exist.", new NotFound());
            var config = _portConfig[p.Key];
            if (p.ConfigVersion != null && p.ConfigVersion != config.ConfigVersion) throw Fault("The configuration version " + p.ConfigVersion + " is out of date.", new InvalidArgument { InvalidProperty = "configVersion" });
            config.Name = p.Name ?? config.Name;
            config.Description = p.Description ?? config.Description;
            config.Setting = Merge(config.Setting, p.Setting);
            config.ConfigVersion = (int.Parse(config.ConfigVersion) + 1).ToString();
         }
         return null;
      });

      private DistributedVirtualSwitchProductSpec[] QueryAvailableDvsSpec(DistributedVirtualSwitchManager manager, bool? recommended)
      {
         // The version list is fixed here, while a real server lists the versions its installation
         // supports.
         return new[] { "7.0.3", "8.0.0", "8.0.3" }.Where(v => recommended != true || v == "8.0.3").Select(v => new DistributedVirtualSwitchProductSpec { Name = "DVS", Vendor = "VI server stand-in", Version = v }).ToArray();
      }

      private ManagedObjectReference QueryDvsByUuid(DistributedVirtualSwitchManager manager, string uuid)
      {
         return All<DistributedVirtualSwitch>().FirstOrDefault(d => d.Uuid == uuid)?.MoRef ?? throw Fault("No switch has the UUID " + uuid + ".", new NotFound());
      }

      /// <summary>The backup of a switch or port group: its name, type and settings as JSON.</summary>
      private ManagedObjectReference DVSManagerExportEntity_Task(DistributedVirtualSwitchManager manager, SelectionSet[] selectionSet) => RunTask(manager, "DVSManagerExportEntity_Task", () =>
      {
         // The blob here is JSON holding only the port count, the description and, for port
         // groups, the type. A real server's blob is an opaque encoding of the full configuration,
         // and this stub's import and rollback can read only blobs of its own form.
         return selectionSet.SelectMany(s =>
         {
            var dvs = (DistributedVirtualSwitch)State(QueryDvsByUuid(manager, s is DVSSelection d ? d.DvsUuid : ((DVPortgroupSelection)s).DvsUuid));
            if (s is DVSSelection)
            {
               return new[] { new EntityBackupConfig { EntityType = "distributedVirtualSwitch", Key = dvs.Uuid, Name = dvs.Name, ConfigVersion = dvs.Config.ConfigVersion, Container = dvs.Parent, ConfigBlob = Blob(dvs.Config.MaxPorts, dvs.Config.Description) } };
            }
            return dvs.Portgroup.Select(m => (DistributedVirtualPortgroup)State(m)).Where(p => ((DVPortgroupSelection)s).PortgroupKey.Contains(p.Key))
               .Select(p => new EntityBackupConfig { EntityType = "distributedVirtualPortgroup", Key = p.Key, Name = p.Name, ConfigVersion = p.Config.ConfigVersion, Container = dvs.MoRef, ConfigBlob = Blob(p.Config.NumPorts, p.Config.Description, p.Config.Type) });
         }).ToArray();
      });

      private static byte[] Blob(int ports, string description, string type = null) => Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new Backup { Ports = ports, Description = description, Type = type }));

      private class Backup
      {
         public int Ports { get; set; }
         public string Description { get; set; }
         public string Type { get; set; }
      }

      private ManagedObjectReference DVSManagerImportEntity_Task(DistributedVirtualSwitchManager manager, EntityBackupConfig[] entityBackup, string importType) => RunTask(manager, "DVSManagerImportEntity_Task", () =>
      {
         var result = new DistributedVirtualSwitchManagerImportResult { DistributedVirtualSwitch = new ManagedObjectReference[0], DistributedVirtualPortgroup = new ManagedObjectReference[0], ImportFault = new ImportOperationBulkFaultFaultOnImport[0] };
         DistributedVirtualSwitch created = null;
         foreach (var e in entityBackup)
         {
            try
            {
               var b = JsonSerializer.Deserialize<Backup>(e.ConfigBlob);
               // The two apply types reconfigure an existing entity, and any other import type
               // creates entities. A created switch always gets a new UUID here, whereas a real
               // server's createEntityWithOriginalIdentifier keeps the identifiers of the backup.
               if (importType == "applyToExistingEntity" || importType == "applyEntityConfiguration")
               {
                  var existingSwitch = All<DistributedVirtualSwitch>().FirstOrDefault(d => d.Uuid == e.Key);
                  if (existingSwitch != null) Reconfigure(existingSwitch, new EvteToDVSConfigSpec { MaxPorts = b.Ports, Description = b.Description });
                  else ReconfigurePortgroup(All<DistributedVirtualPortgroup>().FirstOrDefault(p => p.Key == e.Key) ?? throw Fault("No port group has the key " + e.Key + ".", new NotFound()),
                     new DVPortgroupConfigSpec { NumPorts = b.Ports, Description = b.Description, Type = b.Type });
               }
               else if (Enum.Parse<EntityType>(e.EntityType, true) == EntityType.distributedVirtualSwitch)
               {
                  var folder = (Folder)State(e.Container ?? All<Datacenter>().First().NetworkFolder);
                  created = (DistributedVirtualSwitch)State((ManagedObjectReference)CreateDVSNow(folder, new DVSCreateSpec { ConfigSpec = new EvteToDVSConfigSpec { Name = e.Name, MaxPorts = b.Ports, Description = b.Description } }));
                  result.DistributedVirtualSwitch = result.DistributedVirtualSwitch.Append(created.MoRef).ToArray();
               }
               else
               {
                  var dvs = created ?? (DistributedVirtualSwitch)State(e.Container);
                  result.DistributedVirtualPortgroup = result.DistributedVirtualPortgroup.Concat(AddPortgroups(dvs, new[] { new DVPortgroupConfigSpec { Name = e.Name, NumPorts = b.Ports, Description = b.Description, Type = b.Type } })).ToArray();
               }
            }
            catch (VimException x)
            {
               result.ImportFault = result.ImportFault.Append(new ImportOperationBulkFaultFaultOnImport { EntityType = e.EntityType, Key = e.Key, Fault = new LocalizedMethodFault { Fault = x.MethodFault, LocalizedMessage = x.Message } }).ToArray();
            }
         }
         return result;
      });

      /// <summary>The spec that restores a backup taken by DVSManagerExportEntity; without one, nothing was saved to go back to.</summary>
      private ManagedObjectReference DVSRollback_Task(DistributedVirtualSwitch dvs, EntityBackupConfig entityBackup) => RunTask(dvs, "DVSRollback_Task", () =>
      {
         // Without a backup this stub throws InvalidArgument, while a real server rolls back to
         // its own record of the last configuration. This stub also returns a spec when nothing
         // has changed, where a real server returns none.
         var b = Restore(entityBackup, dvs.Uuid);
         return new EvteToDVSConfigSpec { ConfigVersion = dvs.Config.ConfigVersion, Name = entityBackup.Name, MaxPorts = b.Ports, Description = b.Description };
      });

      private ManagedObjectReference DVPortgroupRollback_Task(DistributedVirtualPortgroup pg, EntityBackupConfig entityBackup) => RunTask(pg, "DVPortgroupRollback_Task", () =>
      {
         // As with the switch rollback, a backup is required here, while a real server falls back
         // on its own record of the port group's last configuration.
         var b = Restore(entityBackup, pg.Key);
         return new DVPortgroupConfigSpec { ConfigVersion = pg.Config.ConfigVersion, Name = entityBackup.Name, NumPorts = b.Ports, Description = b.Description, Type = b.Type };
      });

      private static Backup Restore(EntityBackupConfig entityBackup, string key)
      {
         if (entityBackup?.ConfigBlob == null) throw Fault("No earlier configuration is kept; a backup must be given.", new InvalidArgument { InvalidProperty = "entityBackup" });
         if (entityBackup.Key != key) throw Fault("The backup of " + entityBackup.Key + " is not a backup of " + key + ".", new InvalidArgument { InvalidProperty = "entityBackup.key" });
         return JsonSerializer.Deserialize<Backup>(entityBackup.ConfigBlob);
      }

      private object CreateDVSNow(Folder folder, DVSCreateSpec spec)
      {
         var info = ((Task)State(CreateDVS_Task(folder, spec))).Info;
         return info.State == TaskInfoState.success ? info.Result : throw new VimException(info.Error.LocalizedMessage, info.Error.Fault);
      }
   }
}
