// Stand-in for the VI server: keeps the inventory and sessions in memory, seeded from inventory.json;
// VimClientImpl reaches it without a socket. Every answer is computed from this state.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Xml;
using EvteTo.Cis.Server;

namespace EvteTo.Vim
{
   public partial class VimService
   {
      private static readonly ConcurrentDictionary<string, VimService> Servers = new ConcurrentDictionary<string, VimService>(StringComparer.OrdinalIgnoreCase);

      private readonly Dictionary<ManagedObjectReference, ViewBase> _objects = new Dictionary<ManagedObjectReference, ViewBase>();
      private readonly Dictionary<string, string> _users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      private readonly Dictionary<ManagedObjectReference, ManagedObjectReference> _owner = new Dictionary<ManagedObjectReference, ManagedObjectReference>();
      private readonly ConcurrentDictionary<string, UserSession> _sessions = new ConcurrentDictionary<string, UserSession>();
      private int _nextId = 1;

      public ServiceContent Content { get; }

      /// <summary>
      /// The server of that host name (with its port, when not the scheme's default); created and seeded on first use,
      /// with the CIS server of the same host (for the seed's first account) unless one is registered.
      /// </summary>
      public static VimService Get(string host) => Servers.GetOrAdd(host, h =>
      {
         var server = new VimService();
         if (CisServer.Find(h) == null) CisServer.Register(h, server._users.Keys.First(), server._users.Values.First());
         return server;
      });

      /// <summary>
      /// Serves the files a VI server has beside its API (vsanServiceVersions.xml under /sdk, the vSAN file service OVF at /ovf/vsanFileService.ovf) on
      /// http://127.0.0.1:port/ (and localhost); port 0 takes a free one. Returns the port: connect to 127.0.0.1 on it
      /// with the http protocol, and that server answers the API in memory as any other.
      /// </summary>
      public static int Serve(int port = 0)
      {
         if (port == 0)
         {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
         }
         var listener = new HttpListener();
         listener.Prefixes.Add($"http://127.0.0.1:{port}/");
         listener.Prefixes.Add($"http://localhost:{port}/");
         listener.Start();
         System.Threading.Tasks.Task.Run(async () =>
         {
            while (listener.IsListening)
            {
               var context = await listener.GetContextAsync();
               var path = context.Request.Url.AbsolutePath;
               // Only these two paths return content. Any other path, including the WSDL that a
               // real server serves under /sdk, gets a 404 here.
               using var file = path == "/sdk/vsanServiceVersions.xml" || path == "/ovf/vsanFileService.ovf" ? typeof(VimService).Assembly.GetManifestResourceStream("EvteTo.Vim." + System.IO.Path.GetFileName(path)) : null;
               context.Response.StatusCode = file == null ? 404 : 200;
               context.Response.ContentType = "text/xml";
               file?.CopyTo(context.Response.OutputStream);
               context.Response.Close();
            }
         });
         return port;
      }

      /// <summary>The server behind a logged-in client; a client without a session is refused.</summary>
      public static VimService Of(VimClient client)
      {
         var impl = client as VimClientImpl;
         if (impl?.Server == null || impl.SessionKey == null || !impl.Server._sessions.ContainsKey(impl.SessionKey))
         {
            throw new VimException("The session is not authenticated.", new NotAuthenticated());
         }
         return impl.Server;
      }

      private VimService()
      {
         using var stream = typeof(VimService).Assembly.GetManifestResourceStream("EvteTo.Vim.inventory.json");
         using var doc = JsonDocument.Parse(stream);
         var root = doc.RootElement;
         foreach (var u in root.GetProperty("users").EnumerateObject()) _users[u.Name] = u.Value.GetString();
         foreach (var k in root.GetProperty("keyProviders").EnumerateArray())
         {
            _kms.Add(new KmipClusterInfo
            {
               ClusterId = new KeyProviderId { Id = Str(k, "name") }, ManagementType = Str(k, "type"), UseAsDefault = _kms.Count == 0,
               Servers = k.GetProperty("servers").EnumerateArray().Select(v => new KmipServerInfo { Name = Str(v, "name"), Address = Str(v, "address"), Port = v.GetProperty("port").GetInt32() }).ToArray()
            });
         }
         var about = root.GetProperty("about");
         var rootFolder = Add(new Folder(null, Ref("Folder", "group-d")) { Name = "Datacenters" });
         Content = new ServiceContent
         {
            RootFolder = rootFolder.MoRef,
            About = new AboutInfo
            {
               Name = Str(about, "name"), FullName = Str(about, "name") + " " + Str(about, "version"), Version = Str(about, "version"),
               Build = Str(about, "build"), ApiType = Str(about, "apiType"), ApiVersion = Str(about, "apiVersion"),
               InstanceUuid = Str(about, "instanceUuid"), OsType = "linux-x64", ProductLineId = "vpx"
            },
            PropertyCollector = Add(new PropertyCollector(null, Mo("PropertyCollector", "propertyCollector"))).MoRef,
            ViewManager = Mo("ViewManager", "ViewManager"),
            SessionManager = Mo("SessionManager", "SessionManager"),
            TaskManager = Add(new TaskManager(null, Mo("TaskManager", "TaskManager"))).MoRef,
            SearchIndex = Mo("SearchIndex", "SearchIndex"),
            FileManager = Mo("FileManager", "FileManager"),
            VirtualDiskManager = Mo("VirtualDiskManager", "virtualDiskManager"),
            DvSwitchManager = Add(new DistributedVirtualSwitchManager(null, Mo("DistributedVirtualSwitchManager", "DVSManager"))).MoRef,
            CryptoManager = Add(new CryptoManagerKmip(null, Mo("CryptoManagerKmip", "CryptoManager"))).MoRef,
            VStorageObjectManager = Add(new VcenterVStorageObjectManager(null, Mo("VcenterVStorageObjectManager", "VStorageObjectManager"))).MoRef,
            IoFilterManager = Add(new IoFilterManager(null, Mo("IoFilterManager", "IoFilterManager"))).MoRef,
         };
         foreach (var d in root.GetProperty("datacenters").EnumerateArray()) Seed(rootFolder, d);
         SeedSpbm();
      }

      private void Seed(Folder rootFolder, JsonElement d)
      {
         var dc = Add(new Datacenter(null, Ref("Datacenter", "datacenter-")) { Name = Str(d, "name"), Parent = rootFolder.MoRef });
         var vmFolder = Add(new Folder(null, Ref("Folder", "group-v")) { Name = "vm", Parent = dc.MoRef });
         var hostFolder = Add(new Folder(null, Ref("Folder", "group-h")) { Name = "host", Parent = dc.MoRef });
         var dsFolder = Add(new Folder(null, Ref("Folder", "group-s")) { Name = "datastore", Parent = dc.MoRef });
         var netFolder = Add(new Folder(null, Ref("Folder", "group-n")) { Name = "network", Parent = dc.MoRef });
         (dc.VmFolder, dc.HostFolder, dc.DatastoreFolder, dc.NetworkFolder) = (vmFolder.MoRef, hostFolder.MoRef, dsFolder.MoRef, netFolder.MoRef);
         var hosts = new Dictionary<string, HostSystem>(StringComparer.OrdinalIgnoreCase);
         foreach (var c in d.GetProperty("clusters").EnumerateArray())
         {
            var cluster = Add(new ClusterComputeResource(null, Ref("ClusterComputeResource", "domain-c")) { Name = Str(c, "name"), Parent = hostFolder.MoRef });
            cluster.ConfigurationEx = new ClusterConfigInfoEx { VsanConfigInfo = new VsanClusterConfigInfo { Enabled = false, DefaultConfig = new VsanClusterConfigInfoHostDefaultInfo { Uuid = Guid.NewGuid().ToString(), AutoClaimStorage = false } } };
            cluster.EnvironmentBrowser = Add(new EnvironmentBrowser(null, Ref("EnvironmentBrowser", "envbrowser-"))).MoRef;
            _owner[cluster.EnvironmentBrowser] = cluster.MoRef;
            cluster.ResourcePool = Add(new ResourcePool(null, Ref("ResourcePool", "resgroup-")) { Name = "Resources", Parent = cluster.MoRef, Owner = cluster.MoRef }).MoRef;
            foreach (var h in c.GetProperty("hosts").EnumerateArray())
            {
               var host = Add(new HostSystem(null, Ref("HostSystem", "host-")) { Name = Str(h, "name"), Parent = cluster.MoRef });
               host.Runtime = new HostRuntimeInfo
               {
                  ConnectionState = HostSystemConnectionState.connected,
                  InMaintenanceMode = h.TryGetProperty("maintenance", out var m) && m.GetBoolean(),
                  CryptoState = "safe"
               };
               host.Config = new HostConfigInfo
               {
                  Product = new AboutInfo { Name = "VI host stand-in", FullName = "VI host stand-in " + Content.About.Version, Version = Content.About.Version, Build = Content.About.Build, ApiType = "HostAgent", ApiVersion = Content.About.ApiVersion },
                  StorageDevice = new HostStorageDeviceInfo
                  {
                     ScsiLun = h.GetProperty("disks").EnumerateArray().Select((k, i) => (ScsiLun)new HostScsiDisk
                     {
                        Key = "key-vim.host.ScsiDisk-" + Str(k, "name"), Uuid = Str(k, "name"), CanonicalName = Str(k, "name"),
                        DisplayName = "Local disk (" + Str(k, "name") + ")", LunType = "disk", DeviceName = "/vmfs/devices/disks/" + Str(k, "name"),
                        Ssd = k.GetProperty("ssd").GetBoolean(),
                        Capacity = new HostDiskDimensionsLba { BlockSize = 512, Block = k.GetProperty("capacityGB").GetInt64() * 1024 * 1024 * 2 }
                     }).ToArray()
                  },
                  AuthenticationManagerInfo = new HostAuthenticationManagerInfo { AuthConfig = new HostAuthenticationStoreInfo[] { new HostActiveDirectoryInfo { Enabled = h.TryGetProperty("domain", out var ad), JoinedDomain = ad.ValueKind == JsonValueKind.String ? ad.GetString() : null } } }
               };
               host.Config.VsanHostConfig = new VsanHostConfigInfo
               {
                  Enabled = false, HostSystem = host.MoRef, FaultDomainInfo = new VsanHostFaultDomainInfo { Name = "" },
                  StorageInfo = new VsanHostConfigInfoStorageInfo { AutoClaimStorage = false, DiskMapping = new VsanHostDiskMapping[0] }
               };
               host.ConfigManager = new HostConfigManager
               {
                  StorageSystem = Add(new HostStorageSystem(null, Ref("HostStorageSystem", "storageSystem-"))).MoRef,
                  VsanSystem = Add(new HostVsanSystem(null, Ref("HostVsanSystem", "vsanSystem-")) { Config = host.Config.VsanHostConfig }).MoRef,
                  VsanInternalSystem = Add(new HostVsanInternalSystem(null, Ref("HostVsanInternalSystem", "ha-vsan-internal-system-"))).MoRef,
                  NetworkSystem = Add(new HostNetworkSystem(null, Ref("HostNetworkSystem", "networkSystem-")) { NetworkInfo = NewNetworkInfo() }).MoRef
               };
               _owner[host.ConfigManager.NetworkSystem] = host.MoRef;
               _owner[host.ConfigManager.StorageSystem] = _owner[host.ConfigManager.VsanSystem] = _owner[host.ConfigManager.VsanInternalSystem] = host.MoRef;
               hosts[host.Name] = host;
            }
         }
         foreach (var s in d.GetProperty("datastores").EnumerateArray())
         {
            var ds = Add(new Datastore(null, Ref("Datastore", "datastore-")) { Name = Str(s, "name"), Parent = dsFolder.MoRef });
            ds.Summary = new DatastoreSummary
            {
               Datastore = ds.MoRef, Name = ds.Name, Type = Str(s, "type"), Accessible = true,
               Url = "ds:///vmfs/volumes/" + ds.MoRef.Value + "/", Capacity = s.GetProperty("capacityGB").GetInt64() << 30
            };
            ds.Info = new DatastoreInfo { Name = ds.Name, Url = ds.Summary.Url, ContainerId = Guid.NewGuid().ToString() };
            ds.Host = s.GetProperty("hosts").EnumerateArray().Select(n => new DatastoreHostMount { Key = hosts[n.GetString()].MoRef }).ToArray();
         }
         foreach (var n in d.GetProperty("networks").EnumerateArray())
         {
            Add(new Network(null, Ref("Network", "network-")) { Name = Str(n, "name"), Parent = netFolder.MoRef, Host = n.GetProperty("hosts").EnumerateArray().Select(h => hosts[h.GetString()].MoRef).ToArray() });
         }
         foreach (var v in d.GetProperty("vms").EnumerateArray())
         {
            var host = hosts[Str(v, "host")];
            var ds = All<Datastore>().First(x => x.Name == Str(v, "datastore"));
            var vm = Add(new VirtualMachine(null, Ref("VirtualMachine", "vm-")) { Name = Str(v, "name"), Parent = vmFolder.MoRef });
            vm.Datastore = new[] { ds.MoRef };
            vm.ResourcePool = ((ClusterComputeResource)_objects[host.Parent]).ResourcePool;
            vm.Runtime = new VirtualMachineRuntimeInfo { Host = host.MoRef, PowerState = Enum.Parse<VirtualMachinePowerState>(Str(v, "powerState")) };
            int unit = 0;
            var vvol = v.TryGetProperty("vvol", out var o) ? o.GetString() : null;
            vm.Config = new VirtualMachineConfigInfo
            {
               Name = vm.Name, Uuid = Guid.NewGuid().ToString(), InstanceUuid = Guid.NewGuid().ToString(), GuestId = "otherGuest64", VmStorageObjectId = vvol,
               Hardware = new VirtualHardware
               {
                  NumCPU = v.GetProperty("numCpu").GetInt32(), MemoryMB = v.GetProperty("memoryMB").GetInt32(),
                  Device = v.GetProperty("disksGB").EnumerateArray().Select(g => (VirtualDevice)new VirtualDisk
                  {
                     Key = 2000 + unit, ControllerKey = 1000, UnitNumber = unit,
                     DeviceInfo = new Description { Label = "Hard disk " + (unit + 1), Summary = g.GetInt64() * 1024 * 1024 + " KB" },
                     CapacityInKB = g.GetInt64() * 1024 * 1024, CapacityInBytes = g.GetInt64() << 30,
                     Backing = new VirtualDiskFlatVer2BackingInfo
                     {
                        FileName = $"[{ds.Name}] {vm.Name}/{vm.Name}{(unit++ == 0 ? "" : "_" + (unit - 1))}.vmdk",
                        Datastore = ds.MoRef, DiskMode = "persistent", ThinProvisioned = true, Uuid = Guid.NewGuid().ToString(), BackingObjectId = vvol == null ? null : vvol + ":" + (2000 + unit - 1)
                     }
                  }).ToArray()
               }
            };
         }
         Refresh();
      }

      /// <summary>Recomputes the properties that are derived from others: back references and free space.</summary>
      private void Refresh()
      {
         foreach (var c in All<ComputeResource>())
         {
            c.Host = All<HostSystem>().Where(h => c.MoRef.Equals(h.Parent)).Select(h => h.MoRef).ToArray();
            c.Datastore = All<Datastore>().Where(s => s.Host.Any(m => c.Host.Contains(m.Key))).Select(s => s.MoRef).ToArray();
         }
         foreach (var h in All<HostSystem>())
         {
            h.Datastore = All<Datastore>().Where(s => s.Host.Any(m => m.Key.Equals(h.MoRef))).Select(s => s.MoRef).ToArray();
            h.Vm = All<VirtualMachine>().Where(v => h.MoRef.Equals(v.Runtime.Host)).Select(v => v.MoRef).ToArray();
         }
         foreach (var s in All<Datastore>())
         {
            s.Vm = All<VirtualMachine>().Where(v => v.Datastore.Contains(s.MoRef)).Select(v => v.MoRef).ToArray();
            if (s.Summary.Type == "vsan") s.Summary.Capacity = All<ClusterComputeResource>().Where(c => s.Summary.Url == VsanUrl(c))
               .SelectMany(c => c.Host).Sum(h => VsanCapacity((HostSystem)_objects[h]));
            var vmDisks = All<VirtualMachine>().SelectMany(v => v.Config.Hardware.Device.OfType<VirtualDisk>()).Select(k => (VirtualDeviceFileBackingInfo)k.Backing).ToList();
            s.Summary.FreeSpace = s.Summary.Capacity - All<VirtualMachine>().SelectMany(v => v.Config.Hardware.Device.OfType<VirtualDisk>())
               .Where(k => s.MoRef.Equals(((VirtualDeviceFileBackingInfo)k.Backing).Datastore)).Sum(k => k.CapacityInKB * 1024)
               - _disks.Values.Where(d => s.MoRef.Equals(d.Config.Backing.Datastore) && vmDisks.All(f => f.FileName != (d.Config.Backing as BaseConfigInfoFileBackingInfo)?.FilePath)).Sum(d => d.Config.CapacityInMB << 20);
         }
         // Each network's Vm list is always left empty here, while a real server lists the virtual
         // machines attached to that network.
         foreach (var n in All<Network>()) n.Vm = new ManagedObjectReference[0];
         foreach (var p in All<ResourcePool>()) p.Vm = All<VirtualMachine>().Where(v => p.MoRef.Equals(v.ResourcePool)).Select(v => v.MoRef).ToArray();
         foreach (var d in All<Datacenter>()) d.Datastore = All<Datastore>().Where(s => Under(s, d.MoRef)).Select(s => s.MoRef).ToArray();
         foreach (var f in All<Folder>()) f.ChildEntity = All<ManagedEntity>().Where(e => f.MoRef.Equals(e.Parent)).Select(e => e.MoRef).ToArray();
      }

      public UserSession Login(string user, string password)
      {
         if (user == null || !_users.TryGetValue(user, out var known) || known != password)
         {
            throw new VimException("Cannot complete login due to an incorrect user name or password.", new InvalidLogin());
         }
         var session = new UserSession { Key = Guid.NewGuid().ToString(), UserName = user, FullName = user, LoginTime = DateTime.UtcNow, LastActiveTime = DateTime.UtcNow };
         // A session stays valid until Logout, and its LastActiveTime keeps the login value. A
         // real server also updates LastActiveTime as the session is used and ends sessions left
         // idle past its timeout.
         return _sessions[session.Key] = session;
      }

      public UserSession LoginByToken(XmlElement token)
      {
         // Only the first NameID element of the token is read, and its signature and validity
         // period are not checked. A real server accepts only a valid SAML token issued by its
         // single sign-on service.
         var user = token?.GetElementsByTagName("NameID", "*").Cast<XmlNode>().FirstOrDefault()?.InnerText;
         if (user == null || !_users.ContainsKey(user))
         {
            throw new VimException("Cannot complete login due to an incorrect user name or password.", new InvalidLogin());
         }
         var session = new UserSession { Key = Guid.NewGuid().ToString(), UserName = user, FullName = user, LoginTime = DateTime.UtcNow, LastActiveTime = DateTime.UtcNow };
         return _sessions[session.Key] = session;
      }

      public UserSession FindSession(string key)
      {
         if (key == null || !_sessions.TryGetValue(key, out var session))
         {
            throw new VimException("The session is not authenticated.", new NotAuthenticated());
         }
         return session;
      }

      public void Logout(string key)
      {
         if (key != null) _sessions.TryRemove(key, out _);
      }

      /// <summary>The view class of a managed object of this server.</summary>
      public Type TypeOf(ManagedObjectReference moRef) => State(moRef).GetType();

      /// <summary>Copies the object's current properties into the view (all of them: the property list only narrows a real server's answer).</summary>
      public void Fill(ViewBase view, string[] properties, bool link = true)
      {
         var state = State(view.MoRef);
         lock (this)
         {
            foreach (var p in state.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
               if (p.DeclaringType != typeof(ViewBase) && p.CanWrite && p.DeclaringType.IsInstanceOfType(view))
               {
                  p.SetValue(view, p.GetValue(state));
               }
            }
         }
         if (link) Link(view);
      }

      /// <summary>Sets the linked views (views of the objects a view refers to) that the callers read.</summary>
      private static void Link(ViewBase view)
      {
         if (view is HostSystem h && h.ConfigManager != null)
         {
            var m = h.ConfigManager;
            h.ConfigManager = new HostConfigManager
            {
               StorageSystem = m.StorageSystem, NetworkSystem = m.NetworkSystem, VsanSystem = m.VsanSystem, VsanInternalSystem = m.VsanInternalSystem,
               LinkedView = new HostConfigManager_LinkedView { NetworkSystem = View<HostNetworkSystem>(view.Client, m.NetworkSystem), StorageSystem = View<HostStorageSystem>(view.Client, m.StorageSystem) }
            };
         }
         if (view is DistributedVirtualSwitch d)
         {
            d.LinkedView = new DistributedVirtualSwitch_LinkedView { Portgroup = d.Portgroup?.Select(p => View<DistributedVirtualPortgroup>(view.Client, p)).ToArray() };
         }
         if (view is DistributedVirtualPortgroup g && g.Config != null)
         {
            g.Config = (DVPortgroupConfigInfo)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g.Config, null);
            g.Config.LinkedView = new DVPortgroupConfigInfo_LinkedView { DistributedVirtualSwitch = View<DistributedVirtualSwitch>(view.Client, g.Config.DistributedVirtualSwitch) };
         }
      }

      /// <summary>A view of the object, filled later when the caller reads it through UpdateViewData.</summary>
      private static T View<T>(VimClient client, ManagedObjectReference moRef) where T : ViewBase
      {
         var view = (T)Activator.CreateInstance(Of(client).TypeOf(moRef), client, moRef);
         Of(client).Fill(view, null, false);
         return view;
      }

      /// <summary>Entities of the type below beginEntity (the root folder when null) whose properties match every regular expression of the filter.</summary>
      public IEnumerable<ManagedObjectReference> Find(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter)
      {
         var begin = beginEntity ?? Content.RootFolder;
         State(begin);
         return All<ManagedEntity>().Where(e => viewType.IsInstanceOfType(e) && Under(e, begin)
            && (filter == null || filter.AllKeys.All(k => Regex.IsMatch(Read(e, k)?.ToString() ?? "", filter[k]))))
            .Select(e => e.MoRef).ToList();
      }

      /// <summary>Runs a method of a managed object: the private method of this class of that name, given the object's state and the arguments.</summary>
      public object Invoke(ManagedObjectReference moRef, string method, object[] args)
      {
         var target = State(moRef);
         var m = GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
         if (m == null)
         {
            throw new VimException($"The method {method} of {moRef} is not supported by the stand-in.", new NotSupported());
         }
         lock (this)
         {
            try
            {
               var result = m.Invoke(this, new object[] { target }.Concat(args).ToArray());
               Refresh();
               return result;
            }
            catch (TargetInvocationException e) when (e.InnerException is VimException)
            {
               throw e.InnerException;
            }
         }
      }

      private ViewBase State(ManagedObjectReference moRef)
      {
         if (moRef == null || !_objects.TryGetValue(moRef, out var state))
         {
            throw new VimException($"The object '{moRef}' has already been deleted or has not been completely created", new ManagedObjectNotFound { Obj = moRef });
         }
         return state;
      }

      private bool Under(ManagedEntity e, ManagedObjectReference ancestor)
      {
         for (var m = e.MoRef; m != null; m = (_objects.GetValueOrDefault(m) as ManagedEntity)?.Parent)
         {
            if (m.Equals(ancestor)) return true;
         }
         return false;
      }

      /// <summary>Reads a property path such as "Runtime.PowerState" (case-insensitive).</summary>
      private static object Read(object o, string path)
      {
         foreach (var name in path.Split('.'))
         {
            o = o?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(o);
         }
         return o;
      }

      private IEnumerable<T> All<T>() => _objects.Values.OfType<T>();

      private T Add<T>(T view) where T : ViewBase
      {
         _objects[view.MoRef] = view;
         return view;
      }

      private ManagedObjectReference Ref(string type, string prefix) => new ManagedObjectReference { Type = type, Value = prefix + _nextId++ };

      private static ManagedObjectReference Mo(string type, string value) => new ManagedObjectReference { Type = type, Value = value };

      private static string Str(JsonElement e, string name) => e.GetProperty(name).GetString();
   }
}
