/*
 * Extends the console parameters with an SSL thumbprint and a config file, both fixed after
 * construction, plus a websocket URL. The seven-argument constructor chains to the six-argument
 * one, which chains to the base, then sets the URL.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.VM
{
    public class RestrictedSessionRemoteConsoleVMParams : RemoteConsoleVMParams
    {
        public string SslThumprint { get; private set; }

        public string ConfigFile { get; private set; }

        /// <summary>
        /// Unlike the other properties, this one has a public setter and can be filled in after
        /// construction. The six-argument constructor leaves it null.
        /// </summary>
        public string WebsocketUrl { get; set; }

        public RestrictedSessionRemoteConsoleVMParams(string serverName, int serverPort, string vmid, string ticket,
            string sslThumbprint, string configFile)
            : base(serverName, serverPort, vmid, ticket)
        {
            this.SslThumprint = sslThumbprint;
            this.ConfigFile = configFile;
        }

        public RestrictedSessionRemoteConsoleVMParams(string serverName, int serverPort, string vmid, string ticket,
            string sslThumbprint, string configFile, string url)
            : this(serverName, serverPort, vmid, ticket, sslThumbprint, configFile)
        {
            this.SslThumprint = sslThumbprint;
            this.ConfigFile = configFile;
            this.WebsocketUrl = url;
        }
    }
}
