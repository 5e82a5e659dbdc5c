/*
 * Creates NSX-T clients, logs them in and wraps them as server objects. ConnectNsxtServer builds
 * an https service URI and creates a client whose customizations provider is tied to that URI. It
 * then logs in through the client's connection service and registers the client through the base
 * UpdateClient, casting the result to NsxtServerInterop.
 */
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    internal class NsxtClientManagerImpl : CisClientManagerBaseImpl, NsxtClientManager
    {
        public NsxtServerInterop ConnectNsxtServer(string server, int port,
            string userName, SecureString password,
            IServerCertificateValidationHandler remoteCertificateValidationHandler)
        {
            // This overload always passes false for remote authentication.
            return ConnectNsxtServer(server, port, userName, password, remoteCertificateValidationHandler, false);
        }

        public NsxtServerInterop ConnectNsxtServer(string server, int port,
            string userName, SecureString password,
            IServerCertificateValidationHandler remoteCertificateValidationHandler, bool useRemoteAuthentication)
        {
            var serviceUri = BuildServiceUri(server, port);

            NsxtClient client = new NsxtClientImpl(new NsxtRuntimeCustomizationsProviderImpl(serviceUri));
            client.ConnectionService.Login(serviceUri, port, userName, password,
                remoteCertificateValidationHandler, useRemoteAuthentication);

            return (NsxtServerInterop)UpdateClient(server, client);
        }

        /// <summary>
        /// The cast requires a client that implements NsxtClient; other client types throw
        /// InvalidCastException.
        /// </summary>
        protected override CisServerInterop CreateCisServer(string server, CisClientBase client)
        {
            return new NsxtServerImpl(server, (NsxtClient)client);
        }

        private string BuildServiceUri(string server, int port)
        {
            return new System.UriBuilder("https", server, port).Uri.ToString();
        }
    }
}
