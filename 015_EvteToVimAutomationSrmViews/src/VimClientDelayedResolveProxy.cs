/*
 * Stands in for a VimClient known only by host, port and user name, and resolves the real client
 * on first use. Every member forwards through the private Client property. On first use that
 * property calls the static ClientResolver and caches the non-null result in _client for all later
 * calls. ClientResolver is shared by every instance and must be set before any member is touched,
 * setters included, or an ApplicationException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views.Resources;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
    public class VimClientDelayedResolveProxy : VimClient
    {
        /// <summary>
        /// Static delegate that should be set to a function to retrieve a VimClient 
        /// instance given host information
        /// </summary>
        public static GetVimClientForSrmConnectionDelegate ClientResolver { get; set; }
        

        /// <summary>
        /// Stays null until a resolver call returns a client, and is never replaced after that.
        /// </summary>
        private VimClient _client;
        private readonly string _host;
        private readonly int _port;
        private readonly string _userName;

        /// <summary>
        /// Receives the host, port and user name stored by the constructor; returning null makes
        /// Client throw.
        /// </summary>
        public delegate VimClient GetVimClientForSrmConnectionDelegate(string host, int port, string userName);

        private VimClient Client {
            get {
                if (_client == null) {
                    // Names the target as host:port, for example vc1:443 for host vc1 and port
                    // 443.
                    var notStartedMessage = string.Format(Strings.VimClientDelayedResolveProxy_VcConnectionRequired, _host + ":" + _port);
                    if (ClientResolver == null) {
                        throw new ApplicationException(notStartedMessage + Strings.VimClientDelayedResolveProxy_ClientResolverMissing);
                    }

                    // A null result is not cached, so each later access calls the resolver again
                    // until it returns a client.
                    _client = ClientResolver(this._host, this._port, this._userName);
                    if (_client == null) {
                        throw new ApplicationException(notStartedMessage + Strings.VimClientDelayedResolveProxy_VcNotConnected);
                    }
                }
                return _client;
            }
        }

        /// <summary>
        /// Only the host is checked; port and userName are stored as given. No resolution happens
        /// here, so construction succeeds even before ClientResolver is set.
        /// </summary>
        public VimClientDelayedResolveProxy(string host, int port, string userName) {
            if (string.IsNullOrEmpty(host)) {
                throw new ArgumentException("srmConnection has invalid host value - it is null or empty");
            }
            _host = host;
            _port = port;
            _userName = userName;
        }

        public VimVersion Version => Client.Version;
        
        /// <summary>
        /// Explicit interface members, such as VimService, SaveSession and LoadSession, can be
        /// reached only through a VimClient-typed reference.
        /// </summary>
        object VimClient.VimService => Client.VimService;

        public ServiceContent ServiceContent => Client.ServiceContent;

        /// <summary>
        /// Setters resolve the client before assigning to it, so they throw the same way getters do
        /// when no client can be resolved.
        /// </summary>
        public string ServiceUrl { get => Client.ServiceUrl; set => Client.ServiceUrl = value; }

        public bool UseSystemProxy { get => Client.UseSystemProxy; set => Client.UseSystemProxy = value; }

        public int ServiceTimeout { get => Client.ServiceTimeout; set => Client.ServiceTimeout = value; }

        public string SessionSecret { get => Client.SessionSecret; set => Client.SessionSecret = value; }

        public string UserAgent { get => Client.UserAgent; set => Client.UserAgent = value; }

        public Action<X509Certificate2> CertificateValidationHandler { get => Client.CertificateValidationHandler; set => Client.CertificateValidationHandler = value; }

        public bool IgnoreServerCertificateErrors { get => Client.IgnoreServerCertificateErrors; set => Client.IgnoreServerCertificateErrors = value; }

        /// <summary>
        /// Connect, Login and session calls act on the resolved client; the proxy itself holds no
        /// connection state.
        /// </summary>
        public ServiceContent Connect() => Client.Connect();

        public ServiceContent Connect(string serviceUrl) => Client.Connect(serviceUrl);

        public ServiceContent Connect(string server, CommunicationProtocol? protocol, ushort? port) => Client.Connect(server, protocol, port);

        public UserSession Login(string username, string password) => Client.Login(username, password);

        public UserSession Login(string serviceUrl, string username, string password) => Client.Login(serviceUrl, username, password);

        public UserSession LoginByBearerToken(XmlElement token) => Client.LoginByBearerToken(token);

        public UserSession LoginByHolderOfKeyToken(XmlElement token, AsymmetricAlgorithm key) => Client.LoginByHolderOfKeyToken(token, key);

        public void Logout() => Client.Logout();

        public UserSession ConnectToSession(string serviceUrl, string soapSessionId) => Client.ConnectToSession(serviceUrl, soapSessionId);

        public EntityViewBase FindEntityView(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties) => Client.FindEntityView(viewType, beginEntity, filter, properties);

        public List<EntityViewBase> FindEntityViews(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties) => Client.FindEntityViews(viewType, beginEntity, filter, properties);

        public List<ViewBase> GetViews(IEnumerable<ManagedObjectReference> moRefs, params string[] properties) => Client.GetViews(moRefs, properties);

        public List<ViewBase> GetViews(ObjectContent[] objectContent, string[] properties) => Client.GetViews(objectContent, properties);

        public List<ViewBase> GetViewsByMorefs(IEnumerable<ManagedObjectReference> moRefs, params string[] properties) => Client.GetViewsByMorefs(moRefs, properties);

        public ViewBase GetView(ManagedObjectReference moRef, string[] properties) => Client.GetView(moRef, properties);

        public void Disconnect() => Client.Disconnect();

        void VimClient.SaveSession(string fileName) => Client.SaveSession(fileName);

        void VimClient.LoadSession(string fileName) => Client.LoadSession(fileName);

        public bool IsVimVersionOrHigher(VimVersion version) => Client.IsVimVersionOrHigher(version);

        public object WaitForTask(ManagedObjectReference taskReference) => Client.WaitForTask(taskReference);
    }
}
