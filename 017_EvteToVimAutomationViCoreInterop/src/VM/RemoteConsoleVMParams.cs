/*
 * Holds the server name, port, VM id and ticket for a remote console session. The setters are
 * private, so only this class's constructor assigns them, and they stay fixed afterwards, even for
 * subclasses.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.VM
{
    public class RemoteConsoleVMParams
    {
        public string ServerName { get; private set; }

        public int ServerPort { get; private set; }
        
        public string VMId { get; private set; }

        public string Ticket { get; private set; }

        public RemoteConsoleVMParams(string serverName, int serverPort, string vmid, string ticket)
        {
            ServerName = serverName;
            VMId = vmid;
            Ticket = ticket;
            ServerPort = serverPort;
        }
    }
}
