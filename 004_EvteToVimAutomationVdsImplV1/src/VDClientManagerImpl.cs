using System.Collections.Generic;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Builds VDS clients on demand from the core client list; the map field below is never filled
   /// here.
   /// </summary>
   internal class VDClientManagerImpl : VDClientManager
   {
      /// <summary>
      /// The ConnectionId -> VDS object dictionary.
      /// </summary>
      protected Dictionary<VIAutomation, VDClient> _connectionIdClientMap =
         new Dictionary<VIAutomation, VDClient>();

      /// <summary>A list of the connections maintained by this client
      /// manager.</summary>
      public List<VDClient> ClientList
      {
         get
         {
            // A new wrapper is made per core connection on each read, so entries are not the same
            // instances across calls.
            return
               ViCoreServiceFactory.ViCoreService.ClientManager.ClientList.ConvertAll(
                  viClient => (VDClient)new VDClientImpl(viClient));
         }
      }

      /// <summary>
      /// Retrieves the Client object associated with the specified Distinguished Name.
      /// </summary>
      /// <param name="connectionId">The connection Id for which to retrieve the client</param>
      /// <returns>The corresponding Client, null if not found.</returns>
      public VDClient GetClientByConnectionId(string connectionId)
      {
         // Matches by exact, case-sensitive string equality on the connection id.
         VIAutomation viClient =
            ViCoreServiceFactory.ViCoreService.ClientManager.ClientList.Find(
               client => client.ConnectionId == connectionId);
         VDClient vdClient = null;
         if (viClient != null)
         {
            // Each call returns a fresh wrapper, so two lookups for one id never give the same
            // object reference.
            vdClient = new VDClientImpl(viClient);
         }
         return vdClient;
      }
   }
} 
