// Stand-in for the maker's CSP sign-in service and the HTTP face of its VMC service, on 127.0.0.1.
// CSP exchanges an API token (or a service app's id and secret) from vmc-seed.json for a
// short-lived access token and refuses any other; the VMC paths (vAPI REST operations, SDDC groups,
// outposts, and each SDDC's NSX-T manager, an NSX-T stand-in of its own behind
// /orgs/{org}/sddcs/{sddc}/sks-nsxt-manager) take only access tokens issued here, the operations'
// metadata is open. One port answers plain HTTP and HTTPS (a self-signed certificate made at start).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.common.json;

namespace evteto.vmc.standin
{
   /// <summary>
   /// Serves HTTP and HTTPS on one loopback port. Start creates a self-signed certificate and a
   /// listener, then serves each connection on its own task. Serve peeks at the first byte and
   /// switches to TLS when it is a handshake record (0x16). It reads the headers and a
   /// Content-Length body, writes one response, and closes the connection. Answer handles sign-in
   /// and metadata paths without a token and requires a Bearer token known to Verify for every
   /// other path. NSX-T paths go to a per-SDDC NsxtServer, Operations paths go to
   /// VmcApiProvider.Invoke, and all other paths go to Inventory. The lock on _accessTokens also
   /// guards Start and Stop.
   /// </summary>
   public static class VmcServer
   {
      private static TcpListener _listener;
      private static X509Certificate2 _certificate;
      private static readonly Dictionary<string, (string User, string Org, DateTime Expiry)> _accessTokens = new Dictionary<string, (string, string, DateTime)>();
      private static readonly Dictionary<string, (EvteTo.Cis.Server.NsxtServer, string)> _nsxManagers = new Dictionary<string, (EvteTo.Cis.Server.NsxtServer, string)>();
      private static readonly HttpClient _nsxClient = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, h, e) => true });
      public const int TokenLifetimeSeconds = 1799;

      /// <summary>The port while started; 0 otherwise.</summary>
      public static int Port { get; private set; }

      /// <summary>The value for $VmcAuthenticationUrl.</summary>
      public static string AuthenticationUrl => $"http://127.0.0.1:{Port}/csp/gateway/am/api/auth/api-tokens/authorize";

      /// <summary>The value for $VmcSddcNetworkApiBaseUrl: the NSX-T manager of an SDDC, reached through this service.</summary>
      public static string SddcNetworkApiBaseUrl => $"https://127.0.0.1:{Port}/orgs/{{OrgId}}/sddcs/{{SddcId}}/sks-nsxt-manager";

      /// <summary>The value for $VmcSddcNetworkApiMetadataUrl: the policy API metadata of that manager.</summary>
      public const string SddcNetworkApiMetadataUrl = "{VmcSddcNetworkApiUrl}/policy/api/v1/spec/cli/nsx-policy-cli-metadata";

      /// <summary>The value for $VmcApiMetadataUrl.</summary>
      public static string MetadataUrl => $"http://127.0.0.1:{Port}/rest/com/evteto/vapi/metadata.json";

      /// <summary>Starts listening on 127.0.0.1; port 0 takes a free port. Returns the port.</summary>
      public static int Start(int port = 0)
      {
         lock (_accessTokens)
         {
            if (_listener != null) return Port;
            using (var key = RSA.Create(2048))
            {
               var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
               var names = new SubjectAlternativeNameBuilder();
               names.AddIpAddress(IPAddress.Loopback);
               names.AddDnsName("localhost");
               request.CertificateExtensions.Add(names.Build());
               using (var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                  _certificate = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
            }
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            var listener = _listener;
            System.Threading.Tasks.Task.Run(async () =>
            {
               while (true)
               {
                  TcpClient client;
                  try { client = await listener.AcceptTcpClientAsync(); } catch { break; }
                  _ = System.Threading.Tasks.Task.Run(() => Serve(client));
               }
            });
            return Port;
         }
      }

      public static void Stop()
      {
         lock (_accessTokens)
         {
            _listener?.Stop();
            _listener = null;
            Port = 0;
         }
      }

      /// <summary>Returns the user and organization of an access token issued here, or throws.</summary>
      public static (string User, string Org) Verify(string accessToken)
      {
         lock (_accessTokens)
         {
            if (accessToken != null && _accessTokens.TryGetValue(accessToken, out var entry) && entry.Expiry > DateTime.UtcNow)
               return (entry.User, entry.Org);
         }
         throw new UnauthorizedAccessException("The access token is not valid.");
      }

      private static async System.Threading.Tasks.Task Serve(TcpClient client)
      {
         using (client)
         {
            try
            {
               Stream stream = client.GetStream();
               var first = new byte[1];
               if (client.Client.Receive(first, SocketFlags.Peek) == 1 && first[0] == 0x16)
               {
                  var tls = new SslStream(stream);
                  await tls.AuthenticateAsServerAsync(_certificate);
                  stream = tls;
               }
               var head = new StringBuilder();
               while (!head.ToString().EndsWith("\r\n\r\n"))
               {
                  var b = stream.ReadByte();
                  if (b < 0) return;
                  head.Append((char)b);
               }
               var lines = head.ToString().Split("\r\n");
               var parts = lines[0].Split(' ');
               var headers = lines.Skip(1).Where(l => l.Contains(':')).ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLowerInvariant(), l => l.Substring(l.IndexOf(':') + 1).Trim());
               var body = new byte[headers.TryGetValue("content-length", out var length) ? int.Parse(length) : 0];
               for (var read = 0; read < body.Length;) read += await stream.ReadAsync(body, read, body.Length - read);
               var (status, json) = Answer(parts[0], new Uri(new Uri("http://127.0.0.1/"), parts[1]), headers, body);
               var bytes = Encoding.UTF8.GetBytes(json ?? "");
               var response = $"HTTP/1.1 {status} {(HttpStatusCode)status}\r\nContent-Type: application/json\r\nContent-Length: {bytes.Length}\r\nConnection: close\r\n\r\n";
               await stream.WriteAsync(Encoding.ASCII.GetBytes(response));
               await stream.WriteAsync(bytes);
               await stream.FlushAsync();
            }
            catch (IOException) { }
         }
      }

      private static (int Status, string Json) Answer(string method, Uri url, Dictionary<string, string> headers, byte[] body)
      {
         var path = url.AbsolutePath.TrimEnd('/');
         try
         {
            if (path.StartsWith("/csp/gateway/am/api/auth/")) return SignIn(method, path, headers, HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body)));
            if (path == "/rest/com/evteto/vapi/metadata.json") return (200, VmcApiProvider.MetadataJson());
            var token = headers.TryGetValue("authorization", out var value) && value.StartsWith("Bearer ") ? value.Substring(7) : null;
            var user = Verify(token).User;
            var nsx = Regex.Match(path, "^/orgs/([^/]+)/sddcs/([^/]+)/sks-nsxt-manager(/.*)$");
            if (nsx.Success) return Nsx(method, nsx, url.Query, body);
            var query = HttpUtility.ParseQueryString(url.Query);
            foreach (var op in VmcApiProvider.Operations.Where(o => o.Method == method))
            {
               var match = Regex.Match(path, "^" + Regex.Replace(op.Path, @"\{(\w+)\}", "(?<$1>[^/]+)") + "$");
               if (!match.Success) continue;
               var input = new StructValue(BuiltInDataFactory.OPERATION_INPUT_STRUCT_NAME);
               foreach (var group in match.Groups.Keys.Where(k => !char.IsDigit(k[0]))) input.SetField(group, Uri.UnescapeDataString(match.Groups[group].Value));
               if (op.Query != null && query[op.Query.Split(':')[0]] != null) input.SetField(op.Query.Split(':')[1], query[op.Query.Split(':')[0]]);
               if (op.Body != null && body.Length > 0) input.SetField(op.Body, new JsonDirectDeserializer().Deserialize(body));
               return (200, new JsonDirectSerializer().Serialize(VmcApiProvider.Invoke(op.Service, op.Operation, input, user)));
            }
            return (200, Inventory(path, query).ToJsonString());
         }
         catch (Exception e)
         {
            var (error, status) = VmcApiProvider.ToError(e);
            return (status, new JsonDirectSerializer().Serialize(error.GetFieldValue("data")));
         }
      }

      private static (int, string) SignIn(string method, string path, Dictionary<string, string> headers, System.Collections.Specialized.NameValueCollection form)
      {
         var seed = VmcService.Instance;
         (string User, string Org)? grant = null;
         if (method == "POST" && path.EndsWith("/api-tokens/authorize"))
            grant = seed.ApiTokens.Where(t => t.Token == (form["api_token"] ?? form["refresh_token"])).Select(t => ((string, string)?)(t.User, t.Org)).FirstOrDefault();
         else if (method == "POST" && path.EndsWith("/auth/authorize") && form["grant_type"] == "client_credentials")
         {
            var basic = headers.TryGetValue("authorization", out var value) && value.StartsWith("Basic ")
               ? Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(6))).Split(':', 2) : new[] { form["client_id"], form["client_secret"] };
            grant = seed.Apps.Where(a => a.Id == basic[0] && a.Secret == basic[1]).Select(a => ((string, string)?)(a.Id, form["orgId"] ?? a.Org)).FirstOrDefault();
         }
         if (grant == null)
            return (400, JsonSerializer.Serialize(new Dictionary<string, object> { ["statusCode"] = "400", ["message"] = "invalid_grant: Invalid token",
               ["requestId"] = Guid.NewGuid().ToString("N"), ["moduleCode"] = 540, ["cspErrorCode"] = "540.000", ["errorCode"] = "invalid_grant" }));
         var token = Issue(grant.Value.User, grant.Value.Org);
         return (200, JsonSerializer.Serialize(new Dictionary<string, object> { ["access_token"] = token, ["id_token"] = token, ["token_type"] = "bearer",
            ["expires_in"] = TokenLifetimeSeconds, ["scope"] = "openid", ["refresh_token"] = form["api_token"] ?? form["refresh_token"] }));
      }

      /// <summary>Hands a call on an SDDC's NSX-T manager path, as the access token allows it, to that SDDC's own NSX-T
      /// stand-in (started on first use with an account of its own), signed in as its administrator.</summary>
      private static (int, string) Nsx(string method, Match path, string query, byte[] body)
      {
         var sddc = VmcService.Instance.Locked(() => VmcService.Instance.Sddc(path.Groups[1].Value, path.Groups[2].Value)).id;
         (EvteTo.Cis.Server.NsxtServer Server, string Password) manager;
         lock (_nsxManagers)
         {
            if (!_nsxManagers.TryGetValue(sddc, out manager))
            {
               var password = Guid.NewGuid().ToString("N");
               _nsxManagers[sddc] = manager = (EvteTo.Cis.Server.NsxtServer.Start("admin", password), password);
            }
         }
         var request = new HttpRequestMessage(new HttpMethod(method), $"https://127.0.0.1:{manager.Server.Port}{path.Groups[3].Value}{query}") { Content = new ByteArrayContent(body) };
         request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
         request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:" + manager.Password)));
         using var response = _nsxClient.Send(request);
         return ((int)response.StatusCode, response.Content.ReadAsStringAsync().Result);
      }

      /// <summary>An unsigned JWT whose claims carry the user and the organization.</summary>
      private static string Issue(string user, string org)
      {
         var now = DateTimeOffset.UtcNow;
         static string Part(object value) => Convert.ToBase64String(JsonSerializer.SerializeToUtf8Bytes(value)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
         var token = Part(new Dictionary<string, object> { ["alg"] = "none", ["typ"] = "JWT" }) + "." +
            Part(new Dictionary<string, object> { ["sub"] = user, ["username"] = user, ["acct"] = user, ["email"] = user,
               ["context_name"] = org, ["context"] = org, ["jti"] = Guid.NewGuid().ToString(),
               ["iat"] = now.ToUnixTimeSeconds(), ["exp"] = now.AddSeconds(TokenLifetimeSeconds).ToUnixTimeSeconds() }) + ".";
         lock (_accessTokens) { _accessTokens[token] = (user, org, DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds)); }
         return token;
      }

      /// <summary>The inventory paths the module reads as plain JSON: SDDC groups, their links and outposts.</summary>
      private static JsonNode Inventory(string path, System.Collections.Specialized.NameValueCollection query)
      {
         var vmc = VmcService.Instance;
         var m = Regex.Match(path, @"^/api/(inventory|network|vcenter/multisddc)(/v1)?/([^/]+)/(.*)$");
         if (!m.Success) throw VmcService.NotFound("Path", path);
         var org = m.Groups[3].Value;
         var rest = m.Groups[4].Value;
         return vmc.Locked<JsonNode>(() =>
         {
            vmc.Org(org);
            var groups = vmc.SddcGroups.Where(g => g.Org == org).ToList();
            (string Org, string Id, string Name, List<string> Members) Group(string id) => groups.FirstOrDefault(g => g.Id == id).Id != null ? groups.First(g => g.Id == id) : throw VmcService.NotFound("SDDC group", id);
            JsonObject Stamp() => new JsonObject { ["user_name"] = "seed", ["user_id"] = "seed", ["timestamp"] = DateTime.UtcNow.ToString("o") };
            JsonObject Describe((string Org, string Id, string Name, List<string> Members) g) => new JsonObject { ["id"] = g.Id, ["name"] = g.Name, ["org_id"] = org,
               ["description"] = g.Name, ["deployment_type"] = new JsonObject { ["name"] = "SDDC_GROUP", ["code"] = "SDDC_GROUP" },
               ["state"] = new JsonObject { ["name"] = "CREATED", ["display_name"] = "Created" }, ["creator"] = Stamp(), ["updater"] = Stamp(),
               ["membership"] = new JsonObject { ["included"] = new JsonArray(g.Members.Select(s => (JsonNode)new JsonObject { ["deployment_id"] = s }).ToArray()) } };
            JsonObject Page(JsonArray content) => new JsonObject { ["content"] = content, ["total_pages"] = content.Count == 0 ? 0 : 1,
               ["total_elements"] = content.Count, ["number_of_elements"] = content.Count, ["size"] = content.Count, ["number"] = 0, ["first"] = true, ["last"] = true, ["empty"] = content.Count == 0 };
            Match p;
            if (rest == "core/deployment-groups") return Page(new JsonArray(groups.Select(g => (JsonNode)Describe(g)).ToArray()));
            if ((p = Regex.Match(rest, "^core/deployment-groups/([^/]+)$")).Success) return Describe(Group(p.Groups[1].Value));
            if ((p = Regex.Match(rest, "^core/deployment-groups/([^/]+)/members$")).Success)
               return new JsonArray(Group(p.Groups[1].Value).Members.Select(s => (JsonNode)new JsonObject { ["deployment_id"] = s, ["provider_assigned_id"] = s }).ToArray());
            if (rest == "core/network-connectivity-configs")
               return new JsonArray(groups.Where(g => g.Id == query["group_id"]).Select(g => (JsonNode)new JsonObject { ["id"] = "ncc-" + g.Id, ["group_id"] = g.Id, ["name"] = g.Name,
                  ["traits"] = new JsonObject { ["AwsRealizedSddcConnectivityTrait"] = new JsonObject { ["provider_assigned_group_id"] = g.Id,
                     ["sddcs"] = new JsonArray(g.Members.Select(s => (JsonNode)new JsonObject { ["sddc_id"] = s, ["state"] = "CONNECTED" }).ToArray()) } },
                  ["state"] = new JsonObject { ["name"] = "CONNECTED" } }).ToArray());
            if ((p = Regex.Match(rest, "^core/linkconfigs/([^/]+)$")).Success)
            {
               var g = Group(p.Groups[1].Value);
               return new JsonObject { ["org_id"] = org, ["group_id"] = g.Id, ["status"] = "SUCCEEDED", ["is_linked"] = true,
                  ["vcenter_info"] = new JsonArray(g.Members.Select(s => (JsonNode)new JsonObject { ["sddc_id"] = s, ["sddc_name"] = vmc.Sddc(org, s).name, ["status"] = "LINKED" }).ToArray()) };
            }
            var outposts = vmc.Outposts.Where(o => o.Org == org).Select(o => o.Summary).OrderBy(o => (long)o["creation_time"]).ToList();
            JsonObject Outpost(string id) => outposts.FirstOrDefault(o => (string)o["vmc_outpost_id"] == id) ?? throw VmcService.NotFound("Outpost", id);
            if (rest == "vmc-outposts/outposts/summaries/outposts-summary") return Page(new JsonArray(outposts.Select(o => o.DeepClone()).ToArray()));
            if ((p = Regex.Match(rest, "^vmc-outposts/outposts/([^/]+)/summaries/outposts-summary$")).Success) return Outpost(p.Groups[1].Value).DeepClone();
            if ((p = Regex.Match(rest, "^vmc-outposts/outposts/([^/]+)/summaries/core-summary$")).Success)
            {
               var o = Outpost(p.Groups[1].Value);
               return new JsonObject(new[] { "vmc_outpost_id", "aws_outpost_id", "aws_outpost_name", "aws_availability_zone", "aws_region" }
                  .Select(k => KeyValuePair.Create(k, o[k]?.DeepClone())).Append(KeyValuePair.Create("org_id", (JsonNode)org)));
            }
            throw VmcService.NotFound("Path", path);
         });
      }
   }
}
