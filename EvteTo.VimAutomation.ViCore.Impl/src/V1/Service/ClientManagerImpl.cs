/*
 * Connects each requested address with a new VIAutomationImpl client and registers it under its
 * connection id, so a repeat connection to the same user, host and port reuses the live client and
 * raises its holder count. The two dictionaries map the same ids to clients and to their server
 * objects, and they change together under _syncRoot. DisconnectViServer closes and unregisters a
 * client only when its count reaches zero. After each connect or final disconnect, the
 * default-server properties and the PowerShell globals are rewritten so the newest connection
 * comes first; the globals change only when the calling thread has a default runspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Opens and closes VI server sessions, keeps one client per connection id, registers each
   /// connection with the core service, and makes the newest connection the default server.
   /// </summary>
   public class ClientManagerImpl : ClientManagerBase
   {
      /// <summary>
      /// Guards both dictionaries and the holder counts; the default-server updates that run
      /// PowerShell are done outside it.
      /// </summary>
      private readonly object _syncRoot = new object();
      /// <summary>
      /// Keyed by the id from BuildConnectionId; Register and DisconnectViServer add and remove the
      /// same key here and in _servers.
      /// </summary>
      private readonly Dictionary<string, VIAutomationImpl> _clients = new Dictionary<string, VIAutomationImpl>();
      private readonly Dictionary<string, VIServerImpl> _servers = new Dictionary<string, VIServerImpl>();

      public override List<VIAutomation> ClientList
      {
         // Returns a copy made under the lock, so callers can iterate while other threads connect
         // or disconnect.
         get { lock (_syncRoot) return _clients.Values.Cast<VIAutomation>().ToList(); }
      }

      public override List<VIServerInterop> ConnectedServerList
      {
         // Entries stay until DisconnectViServer, so this filters on IsConnected to leave out
         // sessions that are no longer held.
         get { lock (_syncRoot) return _servers.Values.Where(s => s.IsConnected).Cast<VIServerInterop>().ToList(); }
      }

      public override VIServer DefaultVIServerValue { get; set; }

      public override VIServer FirstDefaultVIServerValue { get; set; }

      internal static string BuildConnectionId(string server, int port, string user)
      {
         return DistinguishedName.AppendRdn(DistinguishedName.RootDn, "VIServer",
            (user ?? string.Empty).ToLowerInvariant() + "@" + server.ToLowerInvariant() + ":" + port);
      }

      /// <summary>
      /// Connects to each server in turn, with the session of sessionId when one is given, else with
      /// user and password (asked through credentialPromptCallback when the password is missing).
      /// </summary>
      public override List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string user,
         string password, string sessionId, IServerCertificateValidationHandler certificateValidationCallback,
         CredentialPromptCallback credentialPromptCallback, ServerConnectedCallback serverConnectedCallback)
      {
         var result = new List<VIServerInterop>();
         // An explicit port wins; otherwise "http" in any case gives 80, and every other protocol,
         // null included, gives 443.
         int portNum = port ?? (string.Equals(protocol, "http", StringComparison.OrdinalIgnoreCase) ? 80 : 443);
         foreach (string address in server)
         {
            // A fresh client for each address; if it duplicates a live connection, Register closes
            // it again.
            var client = new VIAutomationImpl();
            try
            {
               // The same sessionId is used for every address in the list.
               if (!string.IsNullOrEmpty(sessionId))
               {
                  client.Connectivity.LoadSession(protocol, address, portNum, sessionId, certificateValidationCallback);
               }
               else
               {
                  // The prompt runs only when no password was given and a callback exists; the
                  // callback may also change user through ref.
                  if (string.IsNullOrEmpty(password) && credentialPromptCallback != null)
                  {
                     credentialPromptCallback(address, ref user, out var securePassword);
                     // Unwraps the SecureString into plain text; because password is now set,
                     // later addresses in this call are not prompted again unless it came back
                     // empty.
                     password = new System.Net.NetworkCredential(string.Empty, securePassword).Password;
                  }
                  client.Connectivity.Login(protocol, address, portNum, user, password, certificateValidationCallback);
               }
            }
            catch (EvteTo.Vim.VimException ex)
            {
               // Only binding exceptions are wrapped; any other exception passes through
               // unchanged. Either way the loop stops, addresses connected earlier stay
               // registered, and the default servers are not updated.
               throw new ViServerConnectionException("ViCore_ClientManagerImpl_ConnectViServer_LoginFailed",
                  ErrorCategory.AuthenticationError, $"Cannot connect to '{address}': {ex.Message}", address, ex);
            }

            // May return the server object of an existing live connection rather than a new one.
            VIServerImpl viServer = Register(client);
            result.Add(viServer);
            serverConnectedCallback?.Invoke(viServer);
         }
         // Runs once, after every address has connected, so the last address becomes the default.
         SetDefaultServers(result);
         return result;
      }

      public override void DisconnectViServer(VIServerInterop server)
      {
         lock (_syncRoot)
         {
            if (server == null || !_clients.TryGetValue(server.Id, out var client))
            {
               return;
            }
            // Each Register of the same id added one holder; the session is only closed when the
            // last holder disconnects.
            client.RefCount--;
            if (client.RefCount > 0)
            {
               return;
            }
            _clients.Remove(server.Id);
            _servers.Remove(server.Id);
            // The core service may no longer list the id, so it is unregistered only if present.
            if (CoreServiceFactory.CoreService.ConnectionService.ConnectionList.Any(c => c.Id == server.Id))
            {
               CoreServiceFactory.CoreService.ConnectionService.UnregisterConnection(server.Id);
            }
            client.Connectivity.CloseClient();
            ViCoreServiceFactory.ViCoreService.UnregisterAllClientServices(client);
         }
         // Reached only on the final disconnect; the early returns leave the default servers
         // unchanged.
         RemoveDefaultServer(server);
      }

      /// <summary>
      /// Null when the connection is not a VI server connection of this manager: its callers check.
      /// </summary>
      public override VIAutomation GetClientByConnectionId(string connectionId)
      {
         return TryGetClientByConnectionId(connectionId);
      }

      public override VIAutomation TryGetClientByConnectionId(string connectionId)
      {
         lock (_syncRoot)
         {
            // A null id returns null instead of reaching the dictionary, which would throw.
            return connectionId != null && _clients.TryGetValue(connectionId, out var client) ? client : null;
         }
      }

      public override VIServerInterop GetServerByConnectionId(string connectionId)
      {
         lock (_syncRoot)
         {
            return connectionId != null && _servers.TryGetValue(connectionId, out var server) ? server : null;
         }
      }

      /// <summary>
      /// A second connection with the same id keeps the live client, which counts one more holder.
      /// </summary>
      private VIServerImpl Register(VIAutomationImpl client)
      {
         lock (_syncRoot)
         {
            // A live client with the same id wins: the new client is closed and the existing one
            // gains a holder. A stale, disconnected one is replaced below.
            if (_clients.TryGetValue(client.ConnectionId, out var existing) && existing.ConnectivityService.IsConnected)
            {
               client.Connectivity.CloseClient();
               existing.RefCount++;
               return _servers[existing.ConnectionId];
            }
            client.RefCount = 1;
            var server = new VIServerImpl(client);
            // Drops a core-service registration left under this id before registering the new
            // server.
            if (CoreServiceFactory.CoreService.ConnectionService.ConnectionList.Any(c => c.Id == server.Id))
            {
               CoreServiceFactory.CoreService.ConnectionService.UnregisterConnection(server.Id);
            }
            _clients[server.Id] = client;
            _servers[server.Id] = server;
            CoreServiceFactory.CoreService.ConnectionService.RegisterConnection(server);
            return server;
         }
      }

      /// <summary>
      /// The last server connected becomes $global:DefaultVIServer and the head of
      /// $global:DefaultVIServers, which the cmdlets read when no -Server is given.
      /// </summary>
      private void SetDefaultServers(List<VIServerInterop> connected)
      {
         // An empty list leaves the defaults as they were.
         if (connected.Count == 0)
         {
            return;
         }
         var servers = new List<VIServer>();
         foreach (VIServerInterop server in connected)
         {
            // Inserting at the front reverses the order: connected [A, B, C] becomes [C, B, A].
            servers.Insert(0, server);
         }
         // Earlier defaults follow, minus any just connected; with old list [B, D] the result is
         // [C, B, A, D].
         servers.AddRange(DefaultServers().Where(s => !servers.Contains(s)));
         // The last one connected, C in the example, becomes the default and is also the head of
         // the list.
         SaveDefaultServers(connected[connected.Count - 1], servers);
      }

      private void RemoveDefaultServer(VIServer server)
      {
         // The new default is the first remaining server, or null when none is left.
         var servers = DefaultServers().Where(s => !s.Equals(server)).ToList();
         SaveDefaultServers(servers.FirstOrDefault(), servers);
      }

      /// <summary>
      /// The servers in $global:DefaultVIServers of the PowerShell session that called, if any.
      /// </summary>
      private static IEnumerable<VIServer> DefaultServers()
      {
         // Without a runspace on this thread nothing can be read, so the list is empty. The values
         // are unwrapped from PSObject, and nulls and non-VIServer items are dropped.
         return Runspace.DefaultRunspace == null
            ? new VIServer[0]
            : ScriptBlock.Create("$global:DefaultVIServers").Invoke().Select(s => s?.BaseObject).OfType<VIServer>().ToList();
      }

      private void SaveDefaultServers(VIServer defaultServer, List<VIServer> servers)
      {
         // The properties are set even when there is no runspace to update the globals.
         DefaultVIServerValue = defaultServer;
         FirstDefaultVIServerValue = servers.FirstOrDefault();
         if (Runspace.DefaultRunspace != null)
         {
            // The values are passed as script parameters, so no object is formatted into the
            // script text.
            ScriptBlock.Create("param($server, $servers) $global:DefaultVIServer = $server; $global:DefaultVIServers = $servers")
               .Invoke(defaultServer, servers.ToArray());
         }
      }
   }
}
