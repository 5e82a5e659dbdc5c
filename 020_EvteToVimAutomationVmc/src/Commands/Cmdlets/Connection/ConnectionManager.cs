/*
 * Reads VMC cmdlet clients from the cmdlet service factory's shared list, either all of them or
 * one by connection id.
 */
using System.Collections.Generic;
using System.Linq;
using VMAP = EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;


namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Connection {

  public static class ConnectionManager {

    public static VMAP.VmcCmdletClient GetClient(string serverId) {
      // Gives null when no client's ConnectionId matches.
      return GetClients().FirstOrDefault(client => client.ConnectionId == serverId);
    }

    public static IList<VMAP.VmcCmdletClient> GetClients() {
      return VMAP.CmdletServiceFactory.CmdletService.ClientList;
    }
  }
}
