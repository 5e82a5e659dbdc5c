// Stand-in for the maker's CIS (vAPI) server: kept in memory and reached through the runtime stub's
// protocol connection when the URL's host (with its port, when not the scheme's default) is
// registered here (CisServer.Register), with no socket.
// It signs users in to sessions, publishes the metamodel of the services it serves, and answers
// each operation from its state.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using evteto.vapi.bindings;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.metadata.metamodel;
using evteto.vapi.security;
using static EvteTo.Cis.Server.Api;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.Cis.Server
{
   public class CisServer
   {
      private const string SessionServiceId = "com.evteto.cis.session";
      private static readonly ConcurrentDictionary<string, CisServer> Servers = new ConcurrentDictionary<string, CisServer>(StringComparer.OrdinalIgnoreCase);
      private static readonly string[] CollectionServiceIds = { "com.evteto.stub.items", "com.evteto.stub.tags" };

      /// <summary>Services other stand-ins serve on every CIS server: the handler gets the host, the operation and its input.</summary>
      public static readonly ConcurrentDictionary<string, Func<string, string, StructValue, MethodResult>> Services = new ConcurrentDictionary<string, Func<string, string, StructValue, MethodResult>>();

      private readonly string _host;
      private readonly string _user;
      private readonly string _password;
      private readonly Dictionary<string, (string User, DateTime Created)> _sessions = new Dictionary<string, (string, DateTime)>();
      private readonly Dictionary<string, Dictionary<string, StructValue>> _collections = CollectionServiceIds.ToDictionary(id => id, id => new Dictionary<string, StructValue>());
      private readonly List<ComponentInfo> _components;
      private int _lastId;

      private CisServer(string host, string user, string password)
      {
         _host = host;
         _user = user;
         _password = password;
         _components = new List<ComponentInfo>
         {
            Component("com.evteto.cis", new[] { SessionService() }),
            Component("com.evteto.stub", CollectionServiceIds.Select(CollectionService))
         };
      }

      /// <summary>Starts a server for the host that accepts the given account; a client connects to https://host/api.</summary>
      public static CisServer Register(string host, string user, string password) => Servers[host] = new CisServer(host, user, password);

      public static CisServer Find(string host) => Servers.TryGetValue(host, out var server) ? server : null;

      public MethodResult Invoke(string serviceId, string operationId, StructValue input, ExecutionContext ctx)
      {
         lock (this)
         {
            var security = ctx?.ExecSecurityContext;
            if (serviceId == SessionServiceId && operationId == "create")
            {
               // Only the user-and-password scheme can open a session here. A real CIS server also
               // accepts other sign-in schemes, such as a SAML token.
               if ((string)security?.GetProperty(ExecutionContext.SecurityContext.AUTHENTICATION_SCHEME_ID) != StdSecuritySchemes.USER_PASS
                  || (string)security.GetProperty(UserPassSecurityContext.USER_KEY) != _user
                  || (string)security.GetProperty(UserPassSecurityContext.PASSWORD_KEY) != _password)
               {
                  return MethodResult.NewErrorResult(Error("unauthenticated", "Authentication failed: the user name or password is incorrect."));
               }

               var secret = Guid.NewGuid().ToString("N");
               // Sessions stay valid until they are deleted, however long they sit idle. A real
               // server ends sessions after an idle timeout.
               _sessions[secret] = (_user, DateTime.UtcNow);
               return MethodResult.NewResult(new SecretValue(secret));
            }

            var sessionId = security?.GetProperty(SessionSecurityContext.SESSION_ID_KEY) as string;
            if (sessionId == null || !_sessions.TryGetValue(sessionId, out var session))
            {
               return MethodResult.NewErrorResult(Error("unauthenticated", "The session is not valid. Sign in again."));
            }

            switch (serviceId + "." + operationId)
            {
               case SessionServiceId + ".get":
                  var info = new StructValue(SessionServiceId + ".info");
                  info.SetField("user", session.User);
                  info.SetField("created_time", session.Created.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                  return MethodResult.NewResult(info);
               case SessionServiceId + ".delete":
                  _sessions.Remove(sessionId);
                  return MethodResult.NewResult(null);
               case "com.evteto.vapi.metadata.metamodel.component.list":
                  var names = new ListValue();
                  _components.ForEach(c => names.Add(new StringValue(c.GetName())));
                  return MethodResult.NewResult(names);
               case "com.evteto.vapi.metadata.metamodel.component.get":
                  var component = _components.FirstOrDefault(c => c.GetName() == Text(input?.GetFieldValue("component_id")));
                  return component == null
                     ? MethodResult.NewErrorResult(Error("not_found", "No component " + Text(input?.GetFieldValue("component_id")) + "."))
                     : MethodResult.NewResult(new TypeConverter(true).ConvertToVapi(new ComponentData { info = component }, null));
            }

            if (Services.TryGetValue(serviceId, out var serve))
            {
               return serve(_host, operationId, input);
            }

            return _collections.TryGetValue(serviceId, out var items)
               ? InvokeCollection(serviceId, operationId, input, items)
               : MethodResult.NewErrorResult(Error("operation_not_found", "No operation " + serviceId + "." + operationId + "."));
         }
      }

      private MethodResult InvokeCollection(string serviceId, string operationId, StructValue input, Dictionary<string, StructValue> items)
      {
         var id = Text(input?.GetFieldValue("item"));
         switch (operationId)
         {
            case "list":
               var list = new ListValue();
               foreach (var item in items.Values)
               {
                  list.Add(item);
               }

               return MethodResult.NewResult(list);
            case "get":
               return items.TryGetValue(id ?? string.Empty, out var found)
                  ? MethodResult.NewResult(found)
                  : MethodResult.NewErrorResult(Error("not_found", "No item '" + id + "' in " + serviceId + "."));
            case "create":
               var spec = input?.GetStruct("spec");
               var name = spec?.GetString("name");
               if (string.IsNullOrEmpty(name))
               {
                  return MethodResult.NewErrorResult(Error("invalid_argument", "The spec needs a name."));
               }

               if (items.Values.Any(i => i.GetString("name") == name))
               {
                  return MethodResult.NewErrorResult(Error("already_exists", "An item named '" + name + "' already exists."));
               }

               var created = new StructValue(serviceId + ".info");
               created.SetField("id", serviceId.Substring(serviceId.LastIndexOf('.') + 1) + "-" + ++_lastId);
               created.SetField("name", name);
               created.SetField("description", spec.GetFieldValue("description") ?? new OptionalValue());
               items[created.GetString("id")] = created;
               return MethodResult.NewResult(new StringValue(created.GetString("id")));
            case "delete":
               return items.Remove(id ?? string.Empty)
                  ? MethodResult.NewResult(null)
                  : MethodResult.NewErrorResult(Error("not_found", "No item '" + id + "' in " + serviceId + "."));
            default:
               return MethodResult.NewErrorResult(Error("operation_not_found", "No operation " + serviceId + "." + operationId + "."));
         }
      }

      private static ServiceInfo SessionService()
      {
         var info = Structure(SessionServiceId + ".info", "Information about a session.",
            Field("user", StringType, "The user the session belongs to."),
            Field("created_time", Builtin(Type.BuiltinType.Values.DATE_TIME), "When the session was created."));
         return Service(SessionServiceId, "Creates, reads and deletes sessions.", new[] { info },
            Operation("create", "Creates a session with the caller's credentials and returns its secret.", Builtin(Type.BuiltinType.Values.SECRET)),
            Operation("get", "Returns information about the caller's session.", Structure(info.GetName())),
            Operation("delete", "Ends the caller's session.", VoidType));
      }

      private static ServiceInfo CollectionService(string serviceId)
      {
         var info = Structure(serviceId + ".info", "An item of " + serviceId + ".",
            Field("id", StringType, "Identifier the server gave the item."),
            Field("name", StringType, "Name of the item."),
            Field("description", Optional(StringType), "Description of the item."));
         var spec = Structure(serviceId + ".create_spec", "What a new item of " + serviceId + " holds.",
            Field("name", StringType, "Name of the item; unique in the service."),
            Field("description", Optional(StringType), "Description of the item."));
         return Service(serviceId, "Keeps a collection of items.", new[] { info, spec },
            Operation("list", "Lists the items.", ListOf(Structure(info.GetName()))),
            Operation("get", "Returns one item.", Structure(info.GetName()), Field("item", StringType, "Identifier of the item.")),
            Operation("create", "Creates an item and returns its identifier.", StringType, Field("spec", Structure(spec.GetName()), "The new item.")),
            Operation("delete", "Deletes an item.", VoidType, Field("item", StringType, "Identifier of the item.")));
      }
   }
}
