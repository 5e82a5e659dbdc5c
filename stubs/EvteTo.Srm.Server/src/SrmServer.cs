// Stand-in for the SRM server: answers the SOAP operations of urn:srm0 that the SRM client sends
// (sign-in, protection groups with their VMs, recovery plans) on 127.0.0.1, from state kept in memory
// and seeded from srm-seed.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace EvteTo.Srm.Server
{
    /// <summary>
    /// Runs a loopback HTTP listener whose accept loop hands each request, on its own task, to one
    /// SrmState built from the seed XML; Start stops any earlier listener first, and Stop clears
    /// the URL. SrmState takes the first element inside the SOAP Body as the operation and runs it
    /// under a single lock against in-memory sign-in data, VMs, protection groups and recovery
    /// plans. The login operations issue a session cookie, and every other operation needs a known
    /// session or faults with NotAuthenticated. Operations not handled fault with NotSupported, and
    /// all errors go back as SOAP faults with status 500.
    /// </summary>
    public static class SrmServer
    {
        private static HttpListener _listener;

        /// <summary>The address to point the client at, such as http://127.0.0.1:port/sdk.</summary>
        public static Uri Url { get; private set; }

        /// <summary>Starts the server on the given port (0 picks a free one) with the state read from seedFile (srm-seed.xml beside this assembly when null).</summary>
        public static Uri Start(int port = 0, string seedFile = null)
        {
            Stop();
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var state = new SrmState(XElement.Load(seedFile ?? Path.Combine(Path.GetDirectoryName(typeof(SrmServer).Assembly.Location), "srm-seed.xml")));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            _listener = listener;
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Task.Run(() => state.Answer(context));
                }
            });
            return Url = new Uri("http://127.0.0.1:" + port + "/sdk");
        }

        public static void Stop()
        {
            _listener?.Close();
            _listener = null;
            Url = null;
        }
    }

    /// <summary>A SOAP fault to answer: the fault type, its namespace and its message.</summary>
    internal class SrmFault : Exception
    {
        public SrmFault(string type, XNamespace ns, string message) : base(message)
        {
            Type = type;
            Ns = ns;
        }

        public string Type { get; }
        public XNamespace Ns { get; }
    }

    internal class SrmState
    {
        private const string SessionCookie = "evteto_soap_session";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace S = "urn:srm0";
        private static readonly XNamespace V = "urn:vim25";

        private class Group { public string Id, Name, Description, Type, State = "ready"; public List<string> Vms = new List<string>(); }
        private class Plan { public string Id, Name, Description, State; public List<string> Groups = new List<string>(); }
        private class SrmTask { public string Id, Type, Entity, Name; public DateTime Queued = DateTime.UtcNow; }

        private readonly object _lock = new object();
        private readonly string _user, _password, _version;
        private readonly Dictionary<string, string> _vms;
        private readonly Dictionary<string, string> _vmDatastore;
        private readonly Dictionary<string, Group> _groups;
        private readonly Dictionary<string, Plan> _plans;
        private readonly Dictionary<string, SrmTask> _tasks = new Dictionary<string, SrmTask>();
        private readonly HashSet<string> _sessions = new HashSet<string>();
        private int _nextId = 1000;

        public SrmState(XElement seed)
        {
            _user = (string)seed.Attribute("user");
            _password = (string)seed.Attribute("password");
            _version = (string)seed.Attribute("version");
            _vms = seed.Elements("vm").ToDictionary(e => (string)e.Attribute("id"), e => (string)e.Attribute("name"));
            _vmDatastore = seed.Elements("vm").Where(e => e.Attribute("datastore") != null).ToDictionary(e => (string)e.Attribute("id"), e => (string)e.Attribute("datastore"));
            _groups = seed.Elements("group").Select(e => new Group
            {
                Id = (string)e.Attribute("id"), Name = (string)e.Attribute("name"), Description = (string)e.Attribute("description"),
                Type = (string)e.Attribute("type"), Vms = e.Elements("vm").Select(v => (string)v.Attribute("id")).ToList()
            }).ToDictionary(g => g.Id);
            _plans = seed.Elements("plan").Select(e => new Plan
            {
                Id = (string)e.Attribute("id"), Name = (string)e.Attribute("name"), Description = (string)e.Attribute("description"),
                State = (string)e.Attribute("state"), Groups = e.Elements("group").Select(g => (string)g.Attribute("id")).ToList()
            }).ToDictionary(p => p.Id);
        }

        public void Answer(HttpListenerContext context)
        {
            XElement answer;
            using (var response = context.Response)
            {
                try
                {
                    var request = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
                    var session = context.Request.Cookies[SessionCookie]?.Value;
                    lock (_lock)
                        answer = new XElement(S + request.Name.LocalName + "Response", Call(request, ref session));
                    if (session != null)
                        response.Headers.Add("Set-Cookie", SessionCookie + "=" + session + "; Path=/");
                }
                catch (Exception e)
                {
                    var fault = e as SrmFault ?? new SrmFault("RuntimeFault", V, e.Message);
                    response.StatusCode = 500;
                    answer = new XElement(Soap + "Fault",
                        new XElement("faultcode", "ServerFaultCode"),
                        new XElement("faultstring", fault.Message),
                        new XElement("detail", new XElement(fault.Ns + (fault.Type + "Fault"), new XAttribute(Xsi + "type", fault.Type))));
                }
                response.ContentType = "text/xml; charset=utf-8";
                var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XElement(Soap + "Body", answer));
                envelope.Save(response.OutputStream);
            }
        }

        /// <summary>Runs one operation on the state; returns the content of its response element.</summary>
        private object Call(XElement request, ref string session)
        {
            string Arg(string name) => request.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            List<string> Args(string name) => request.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).ToList();
            var op = request.Name.LocalName;
            var self = Arg("_this");
            switch (op)
            {
                case "RetrieveContent":
                    return Returnval(
                        new XElement(S + "about", new XElement(V + "name", "Site Recovery Manager"), new XElement(V + "fullName", "Site Recovery Manager " + _version),
                            new XElement(V + "vendor", "stand-in"), new XElement(V + "version", _version), new XElement(V + "apiType", "SrmServiceInstance"), new XElement(V + "apiVersion", _version)),
                        MoRef("srmApi", "SrmApi", "SrmApi"), MoRef("protection", "SrmProtection", "SrmProtection"), MoRef("recovery", "SrmRecovery", "SrmRecovery"),
                        new XElement(S + "apiVersion", _version));
                case "GetApiVersion":
                    return Returnval(_version);
                case "SrmLogin":
                case "SrmLoginLocale":
                    if (Arg("username") != _user || Arg("password") != _password)
                        throw op == "SrmLogin" ? new SrmFault("SrmFaultInvalidLogin", S, "Cannot complete login due to an incorrect user name or password.")
                                               : new SrmFault("InvalidLogin", V, "Cannot complete login due to an incorrect user name or password.");
                    session = Guid.NewGuid().ToString("N");
                    _sessions.Add(session);
                    return null;
            }
            if (session == null || !_sessions.Contains(session))
                throw new SrmFault("NotAuthenticated", V, "The session is not authenticated.");
            switch (op)
            {
                case "SrmLogout":
                case "SrmLogoutLocale":
                    _sessions.Remove(session);
                    session = null;
                    return null;
                case "ListProtectionGroups":
                case "ListChildProtectionGroups":
                    return _groups.Keys.Select(id => MoRef("returnval", "SrmProtectionGroup", id));
                case "GetProtectionGroupRootFolder":
                    return MoRef("returnval", "SrmProtectionGroupFolder", "pgfolder-root");
                case "GetProtectionGroup":
                    return _groups.Values.Where(g => g.Name == Arg("name")).Select(g => MoRef("returnval", "SrmProtectionGroup", g.Id));
                case "GetInfo":
                    var group = FindGroup(self);
                    return Returnval(new XElement(S + "name", group.Name), new XElement(S + "description", group.Description), new XElement(S + "type", group.Type));
                case "GetProtectionState":
                    return Returnval(FindGroup(self).State);
                case "ListAssociatedVms":
                    return FindGroup(self).Vms.Select(vm => MoRef("returnval", "VirtualMachine", vm));
                case "ListProtectedVms":
                    group = FindGroup(self);
                    return group.Vms.Select(vm => Returnval(MoRef("vm", "VirtualMachine", vm), new XElement(S + "protectedVm", "protected-" + vm), new XElement(S + "state", group.State),
                        new XElement(S + "peerState", group.State), new XElement(S + "needsConfiguration", false), new XElement(S + "vmName", _vms[vm])));
                case "ProtectionListProtectedVms":
                    return _groups.Values.SelectMany(g => g.Vms).Distinct().Select(vm => MoRef("returnval", "VirtualMachine", vm));
                case "ProtectionGroupListRecoveryPlans":
                    group = FindGroup(self);
                    return _plans.Values.Where(p => p.Groups.Contains(group.Id)).Select(p => MoRef("returnval", "SrmRecoveryPlan", p.Id));
                case "CreateAbrProtectionGroup":
                case "CreateHbrProtectionGroup":
                    if (_groups.Values.Any(g => g.Name == Arg("name")))
                        throw new SrmFault("SrmFaultDuplicateName", S, "A protection group named '" + Arg("name") + "' already exists.");
                    var abr = op == "CreateAbrProtectionGroup";
                    var vms = abr ? _vmDatastore.Where(v => Args("datastores").Contains(v.Value)).Select(v => v.Key).ToList() : Args("vms");
                    var unknown = vms.FirstOrDefault(vm => !_vms.ContainsKey(vm));
                    if (unknown != null)
                        throw new SrmFault("ManagedObjectNotFound", V, "The object 'vim.VirtualMachine:" + unknown + "' has already been deleted or has not been completely created");
                    group = new Group { Id = "pg-" + ++_nextId, Name = Arg("name"), Description = Arg("description"), Type = abr ? "san" : "vr", Vms = vms };
                    _groups.Add(group.Id, group);
                    return NewTask("SrmCreateProtectionGroupTask", group.Id, op);
                case "RemoveProtectionGroup":
                    group = FindGroup(Arg("group"));
                    _groups.Remove(group.Id);
                    foreach (var plan in _plans.Values)
                        plan.Groups.Remove(group.Id);
                    return NewTask("SrmRemoveProtectionGroupTask", group.Id, op);
                // The stub changes the group list at the moment of the create or remove call and
                // then reports any known task as complete with a success result, whereas Site
                // Recovery Manager runs these as tasks that finish later.
                case "IsCreateProtectionGroupComplete":
                case "IsRemoveProtectionGroupComplete":
                    FindTask(self);
                    return Returnval(true);
                case "GetNewProtectionGroup":
                    return MoRef("returnval", "SrmProtectionGroup", FindTask(self).Entity);
                case "GetCreateProtectionGroupResult":
                case "GetRemoveProtectionGroupResult":
                    var task = FindTask(self);
                    return Returnval(new XElement(V + "key", task.Id), MoRef("task", task.Type, task.Id, V), new XElement(V + "name", task.Name),
                        MoRef("entity", "SrmProtectionGroup", task.Entity, V), new XElement(V + "state", "success"), new XElement(V + "cancelled", false),
                        new XElement(V + "cancelable", false), new XElement(V + "queueTime", task.Queued), new XElement(V + "eventChainId", 0));
                case "ListPlans":
                case "ListChildRecoveryPlans":
                    return _plans.Keys.Select(id => MoRef("returnval", "SrmRecoveryPlan", id));
                case "ListRecoveryPlans":
                    return _plans.Values.Select(p => Returnval(p.Name));
                case "GetRecoveryPlanRootFolder":
                    return MoRef("returnval", "SrmRecoveryPlanFolder", "planfolder-root");
                case "GetRecoveryPlan":
                    return _plans.Values.Where(p => p.Name == Arg("name")).Select(p => MoRef("returnval", "SrmRecoveryPlan", p.Id));
                case "RecoveryPlanGetInfo":
                    var found = _plans.TryGetValue(self ?? "", out var info) ? info : throw NotFound("SrmRecoveryPlan", self);
                    return Returnval(new XElement(S + "name", found.Name), new XElement(S + "description", found.Description), new XElement(S + "state", found.State),
                        found.Groups.Select(g => MoRef("protectionGroups", "SrmProtectionGroup", g)));
            }
            throw new SrmFault("NotSupported", V, "The operation " + op + " is not supported by this server.");
        }

        private XElement NewTask(string type, string entity, string name)
        {
            var task = new SrmTask { Id = "task-" + ++_nextId, Type = type, Entity = entity, Name = name };
            _tasks.Add(task.Id, task);
            return MoRef("returnval", type, task.Id);
        }

        private Group FindGroup(string id) => _groups.TryGetValue(id ?? "", out var group) ? group : throw NotFound("SrmProtectionGroup", id);

        private SrmTask FindTask(string id) => _tasks.TryGetValue(id ?? "", out var task) ? task : throw NotFound("Task", id);

        private static SrmFault NotFound(string type, string id) =>
            new SrmFault("ManagedObjectNotFound", V, "The object '" + type + ":" + id + "' has already been deleted or has not been completely created");

        private static XElement Returnval(params object[] content) => new XElement(S + "returnval", content);

        private static XElement MoRef(string name, string type, string id, XNamespace ns = null) => new XElement((ns ?? S) + name, new XAttribute("type", type), id);
    }
}
