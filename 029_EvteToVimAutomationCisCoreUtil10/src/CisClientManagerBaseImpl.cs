/*
 * Tracks CIS clients by connection id and mirrors each one into the SDK's global connection
 * service. UpdateClient handles a new or renewed connection: it sets the client's reference count,
 * has the subclass build the server object, then registers both. DisconnectCisServer lowers the
 * count and, at zero, unregisters and logs out. All map access runs under SyncRoot, and C# locks
 * are reentrant, so the public lookups also work from inside the locked blocks. The lists returned
 * are snapshots copied under the lock.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Util10
{
   public abstract class CisClientManagerBaseImpl : CisClientManagerBase
   {
      /// <summary>
      /// Object on which the synchronization lock is being taken. We need a valid
      /// value that can be used to initialize locks.
      /// </summary>
      private object SyncRoot { get; } = new object();

      /// <summary>
      /// Keyed by client Uid, which is the connection id reported by the client's connection
      /// component. There is one entry per id, and a later registration with the same id replaces
      /// the earlier client.
      /// </summary>
      private readonly Dictionary<string, CisClientBase> _connectionIdClientMap =
         new Dictionary<string, CisClientBase>();

      public List<CisClientBase> BaseClientList
      {
         get
         {
            lock (SyncRoot)
            {
               return new List<CisClientBase>(_connectionIdClientMap.Values);
            }
         }
      }

      public List<CisClient> ClientList
      {
         get
         {
            // Filters the snapshot, so base clients that are not CisClient are left out.
            return BaseClientList.OfType<CisClient>().ToList();
         }
      }

      public CisClientBase GetBaseClientByConnectionId(string connectionId)
      {
         lock (SyncRoot)
         {
            CisClientBase client;
            // When the id is absent, TryGetValue leaves client null, so callers get null rather
            // than an exception. A null connectionId makes Dictionary throw ArgumentNullException.
            _connectionIdClientMap.TryGetValue(connectionId, out client);
            return client;
         }
      }

      public CisClient GetClientByConnectionId(string connectionId)
      {
         return GetBaseClientByConnectionId(connectionId) as CisClient;
      }

      protected Sdk.Interop.V1.Diagnostics.DiagnosticService Diagnostics
      {
         get { return CoreServiceFactory.CoreService.Diagnostics; }
      }

      public void DisconnectCisServer(CisServerInterop server, bool force)
      {
         Diagnostics.Enter(this,
            new Sdk.Interop.V1.Diagnostics.ParameterInfo("server", server),
            new Sdk.Interop.V1.Diagnostics.ParameterInfo("force", force));

         lock (SyncRoot)
         {
            // Nothing happens for a null or already disconnected server, an unknown id, or a
            // client whose count is already zero.
            if (server != null && server.IsConnected)
            {
               CisClientBase client = GetBaseClientByConnectionId(server.Uid);
               if (client != null && client.RefCount > 0)
               {
                  // force drops the count straight to zero. Otherwise the count drops by one: for
                  // example, a count of 3 becomes 2, and the client stays registered and logged
                  // in.
                  client.RefCount = force ? 0 : (client.RefCount - 1);
                  if (client.RefCount == 0)
                  {
                     // The client leaves the map and the global connection list before Logout
                     // runs.
                     UnregisterClientServer(client, server);

                     // Log out client from the associated server
                     Diagnostics.WriteInfo(
                        "Calling Logout() on CisClient '" + client.Components.ConnectionBase.ServerName + "'",
                        new object[] { client });
                     client.Components.ConnectionBase.Logout();
                  }
               }
            }
         }

         Diagnostics.Exit(this, null);
      }

      /// <summary>
      /// This method returns Ids of the Cis server connections
      /// Should be used in all implementations for creating CisClient Ids
      /// </summary>
      /// <param name="host"></param>
      /// <param name="username"></param>
      /// <param name="port"></param>
      /// <returns></returns>
      public static string GetClientConnectionId(string host, string username, int port)
      {
         if (host == null) throw new ArgumentNullException("host");
         if (username == null) throw new ArgumentNullException("username");

         return Sdk.Types.V1.DistinguishedName.AppendRdn(
            Sdk.Types.V1.DistinguishedName.RootDn, 
            "CisServer", 
            string.Format("{0}@{1}:{2}", username.ToLowerInvariant(), host.ToLowerInvariant(), port));
      }


      private void RegisterClientServer(CisClientBase client, CisServerInterop server)
      {
         // Works on a copy of the connection list. Any global connection already holding the
         // server's id is unregistered first; then the map entry is set and the new server is
         // registered.
         var connections = new List<global::EvteTo.VimAutomation.Sdk.Types.V1.VIConnection>(
            CoreServiceFactory.CoreService.ConnectionService.ConnectionList);
         // If a connection with the same id already exists in registry
         if (connections.Exists(
            (global::EvteTo.VimAutomation.Sdk.Types.V1.VIConnection connection) =>
            {
               return connection.Id == server.Id;
            }))
         {
            // The connection that already exists should be from another client and 
            // we are overwriting it, no harm in error checking this
            CoreServiceFactory.CoreService.ConnectionService.UnregisterConnection(server.Id);
         }
         _connectionIdClientMap[client.Uid] = client;

         EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory.CoreService.ConnectionService.RegisterConnection(server);
      }

      private void UnregisterClientServer(CisClientBase client, CisServerInterop server)
      {
         var connections = new List<global::EvteTo.VimAutomation.Sdk.Types.V1.VIConnection>(
             CoreServiceFactory.CoreService.ConnectionService.ConnectionList);
         if (connections.Exists(
            (global::EvteTo.VimAutomation.Sdk.Types.V1.VIConnection connection) =>
            {
               return connection.Id == server.Id;
            }))
         {
            CoreServiceFactory.CoreService.ConnectionService.UnregisterConnection(server.Id);
         }

         // Remove does nothing if the Uid is not in the map.
         _connectionIdClientMap.Remove(client.Uid);
      }

      protected CisServerInterop UpdateClient(string server, CisClientBase client)
      {
         lock (SyncRoot)
         {
            // The lookup uses the incoming client's Uid, so an earlier client is found only when
            // both report the same connection id.
            CisClientBase existingConnection = GetBaseClientByConnectionId(client.Uid);
            // if we will be updating an existing connection that is still active
            if (existingConnection != null && existingConnection.Components.ConnectionBase.IsConnected)
            {
               // Use the refcount from that connection
               client.RefCount = existingConnection.RefCount + 1;
            }
            else
            {
               // With no live earlier client, the count grows by one from whatever the client
               // already holds, for example from 0 to 1 for a fresh client.
               client.RefCount = client.RefCount + 1;
            }

            // CreateCisServer runs inside the lock and before registration, so the server object
            // exists by the time it is added to the global list.
            CisServerInterop cisServer = CreateCisServer(server, client);

            RegisterClientServer(client, cisServer);
            
            return cisServer;
         }
      }

      protected abstract CisServerInterop CreateCisServer(string server, CisClientBase client);
   }
}
