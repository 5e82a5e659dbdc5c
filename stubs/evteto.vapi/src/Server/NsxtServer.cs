// Stand-in for the maker's NSX-T server: listens with HTTPS on 127.0.0.1 (a certificate made at
// start) because the program reads its version and metadata over HTTP itself. It checks the
// user and password of every request, publishes the metamodel of the manager, policy or global
// manager services it serves, and answers their REST calls from collections kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using evteto.vapi.metadata.metamodel;
using Newtonsoft.Json.Linq;
using static EvteTo.Cis.Server.Api;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.Cis.Server
{
   public class NsxtServer : IDisposable
   {
      private const string Version = "3.2.1.0.0";
      private readonly string _credentials;
      private readonly bool _globalManager;
      private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
      private readonly X509Certificate2 _certificate;
      private readonly List<Collection> _collections;
      private int _lastId;

      private NsxtServer(string user, string password, bool globalManager)
      {
         _credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
         _globalManager = globalManager;
         _collections = globalManager
            ? new List<Collection> { new Collection("com.evteto.nsx_global_policy.global_infra.segments", "/global-manager/api/v1/global-infra/segments", "segment-id", "com.evteto.nsx_global_policy.model.segment", false) }
            : new List<Collection>
            {
               new Collection("com.evteto.nsx.logical_switches", "/api/v1/logical-switches", "lswitch-id", "com.evteto.nsx.model.logical_switch", true),
               new Collection("com.evteto.nsx_policy.infra.segments", "/policy/api/v1/infra/segments", "segment-id", "com.evteto.nsx_policy.model.segment", false)
            };
         using (var rsa = RSA.Create(2048))
         {
            var request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using (var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
            {
               _certificate = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
            }
         }
      }

      /// <summary>Port on 127.0.0.1 the server listens on (https).</summary>
      public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

      /// <summary>Starts a local manager, or a global manager, that accepts the given account.</summary>
      public static NsxtServer Start(string user, string password, bool globalManager = false)
      {
         var server = new NsxtServer(user, password, globalManager);
         server._listener.Start();
         Task.Run(server.AcceptAsync);
         return server;
      }

      public void Dispose() => _listener.Stop();

      private async Task AcceptAsync()
      {
         while (true)
         {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }

            _ = Task.Run(() => ServeAsync(client));
         }
      }

      private async Task ServeAsync(TcpClient client)
      {
         using (client)
         using (var stream = new SslStream(client.GetStream()))
         {
            try
            {
               await stream.AuthenticateAsServerAsync(_certificate);
               var head = new List<byte>();
               var buffer = new byte[1];
               while (!Encoding.ASCII.GetString(head.ToArray()).EndsWith("\r\n\r\n") && await stream.ReadAsync(buffer, 0, 1) == 1)
               {
                  head.Add(buffer[0]);
               }

               var lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
               var headers = new Dictionary<string, string>();
               foreach (var line in lines.Skip(1).Where(l => l.Contains(':')))
               {
                  headers[line.Substring(0, line.IndexOf(':')).Trim().ToLowerInvariant()] = line.Substring(line.IndexOf(':') + 1).Trim();
               }

               var body = new byte[headers.TryGetValue("content-length", out var length) ? int.Parse(length) : 0];
               for (var read = 0; read < body.Length;)
               {
                  read += await stream.ReadAsync(body, read, body.Length - read);
               }

               var request = lines[0].Split(' ');
               headers.TryGetValue("authorization", out var authorization);
               // The query string is cut off before the path is matched, so parameters such as
               // page_size or cursor change nothing here. A real NSX-T manager honours them.
               var (status, json) = Answer(request[0], Uri.UnescapeDataString(request[1].Split('?')[0]).TrimEnd('/'), authorization, Encoding.UTF8.GetString(body));
               var content = Encoding.UTF8.GetBytes(json ?? string.Empty);
               // The stub answers exactly one request on each connection and then closes it. A
               // real HTTPS server keeps connections alive between requests.
               var response = Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {(HttpStatusCode)status}\r\nContent-Type: application/json\r\nContent-Length: {content.Length}\r\nConnection: close\r\n\r\n");
               await stream.WriteAsync(response.Concat(content).ToArray());
            }
            catch (Exception)
            {
               // A client that drops the connection only ends its own request.
            }
         }
      }

      private (int, string) Answer(string method, string path, string authorization, string body)
      {
         // Only a Basic authorization header is accepted. A real NSX-T manager also accepts a
         // session cookie with its XSRF token.
         if (authorization == null || authorization.Substring(authorization.IndexOf(' ') + 1) != _credentials)
         {
            return (403, "{\"error_code\":403,\"error_message\":\"The credentials were incorrect or the account specified has been locked.\"}");
         }

         lock (this)
         {
            switch (path)
            {
               case "/api/v1/node/version":
                  return (200, new JObject { ["node_version"] = Version, ["product_version"] = Version }.ToString());
               case "/global-manager/api/v1/global-infra":
                  return _globalManager ? (200, "{\"id\":\"infra\"}") : (404, NotFound(path));
               case "/api/v1/aaa/user-info":
                  return (200, new JObject { ["user_name"] = Encoding.UTF8.GetString(Convert.FromBase64String(_credentials)).Split(':')[0] }.ToString());
               case "/api/v1/spec/cli/cli-metadata":
               case "/policy/api/v1/spec/cli/nsx-policy-cli-metadata":
               case "/global-manager/api/v1/spec/cli/nsx-global-policy-cli-metadata":
                  var prefix = path.StartsWith("/api") ? "com.evteto.nsx." : path.StartsWith("/policy") ? "com.evteto.nsx_policy." : "com.evteto.nsx_global_policy.";
                  var services = Services().Where(s => s.GetName().StartsWith(prefix)).ToList();
                  return services.Count == 0 ? (404, NotFound(path)) : (200, Metadata(Component(prefix.TrimEnd('.'), services)));
            }

            var collection = _collections.FirstOrDefault(c => path == c.Path || path.StartsWith(c.Path + "/"));
            return collection == null ? (404, NotFound(path)) : collection.Answer(method, path.Substring(collection.Path.Length).TrimStart('/'), body, () => "" + ++_lastId);
         }
      }

      private static string NotFound(string path) => new JObject { ["error_code"] = 404, ["error_message"] = "The path '" + path + "' is not found." }.ToString();

      private IEnumerable<ServiceInfo> Services()
      {
         var userInfo = Structure("com.evteto.nsx.model.user_info", "The signed-in user.", Field("user_name", StringType, "Name of the user."));
         yield return Service("com.evteto.nsx.aaa.user_info", "Information about the signed-in user.", new[] { userInfo },
            Rest(Operation("get", "Returns the signed-in user.", Structure(userInfo.GetName())), "GET", "/api/v1/aaa/user-info"));
         foreach (var collection in _collections)
         {
            yield return collection.Service();
         }
      }

      /// <summary>A REST collection: objects kept by id under one path, listed, read, written and deleted.</summary>
      private class Collection
      {
         private readonly string _serviceId;
         private readonly string _idVariable;
         private readonly bool _serverAssignsId;
         private readonly Dictionary<string, JObject> _objects = new Dictionary<string, JObject>();

         public Collection(string serviceId, string path, string idVariable, string model, bool serverAssignsId)
         {
            _serviceId = serviceId;
            Model = model;
            Path = path;
            _idVariable = idVariable;
            _serverAssignsId = serverAssignsId;
         }

         public string Path { get; }

         private string Model { get; }

         public (int, string) Answer(string method, string id, string body, Func<string> newId)
         {
            switch (method)
            {
               case "GET" when id.Length == 0:
                  // Every object comes back in a single page, and the response has no cursor
                  // field. A real manager pages long lists and returns a cursor to fetch the next
                  // page.
                  return (200, new JObject { ["results"] = new JArray(_objects.Values), ["result_count"] = _objects.Count }.ToString());
               case "GET":
                  return _objects.TryGetValue(id, out var found) ? (200, found.ToString()) : (404, NotFound(Path + "/" + id));
               case "POST" when id.Length == 0 && _serverAssignsId:
               case "PATCH" when id.Length > 0 && !_serverAssignsId:
                  var value = JObject.Parse(body.Length == 0 ? "{}" : body);
                  id = id.Length > 0 ? id : newId();
                  value["id"] = id;
                  value["path"] = Path + "/" + id;
                  value["resource_type"] = Model.Substring(Model.LastIndexOf('.') + 1);
                  if (_objects.TryGetValue(id, out var existing))
                  {
                     existing.Merge(value);
                     value = existing;
                  }

                  _objects[id] = value;
                  return (_serverAssignsId ? 201 : 200, _serverAssignsId ? value.ToString() : null);
               case "DELETE" when id.Length > 0:
                  return _objects.Remove(id) ? (200, null) : (404, NotFound(Path + "/" + id));
               default:
                  return (400, new JObject { ["error_code"] = 400, ["error_message"] = method + " is not supported on " + Path + "." }.ToString());
            }
         }

         public ServiceInfo Service()
         {
            var model = Structure(Model, "An object of " + _serviceId + ".",
               Field("id", Optional(StringType), "Identifier of the object."),
               Field("display_name", Optional(StringType), "Name shown for the object."),
               Field("description", Optional(StringType), "Description of the object."),
               Field("path", Optional(StringType), "Path of the object."),
               Field("resource_type", Optional(StringType), "Kind of the object."));
            var listResult = Structure(Model + "_list_result", "A page of objects.",
               Field("results", Optional(ListOf(Structure(model.GetName()))), "The objects."),
               Field("result_count", Optional(LongType), "How many objects there are."));
            var idField = Field(_idVariable.Replace('-', '_'), StringType, "Identifier of the object.",
               new Dictionary<string, ElementMap> { ["PathVariable"] = Elements(("value", _idVariable)) });
            var bodyField = Field(model.GetName().Substring(model.GetName().LastIndexOf('.') + 1), Structure(model.GetName()), "The object.",
               new Dictionary<string, ElementMap> { ["RequestBody"] = Elements(("value", "true")) });
            var item = Path + "/{" + _idVariable + "}";
            return Api.Service(_serviceId, "Keeps the objects under " + Path + ".", new[] { model, listResult },
               Rest(Operation("list", "Lists the objects.", Structure(listResult.GetName())), "GET", Path),
               Rest(Operation("get", "Returns one object.", Structure(model.GetName()), idField), "GET", item),
               _serverAssignsId
                  ? Rest(Operation("create", "Creates an object; the server gives its id.", Structure(model.GetName()), bodyField), "POST", Path)
                  : Rest(Operation("patch", "Creates or updates the object with the given id.", VoidType, idField, bodyField), "PATCH", item),
               Rest(Operation("delete", "Deletes an object.", VoidType, idField), "DELETE", item));
         }
      }
   }
}
