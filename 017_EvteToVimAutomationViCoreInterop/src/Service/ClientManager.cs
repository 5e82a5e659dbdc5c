using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security.Cryptography.X509Certificates;
using EvteTo.Vcf.Sso.Types;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Contract between the connection commands and the client layer: opening and closing server
   /// sessions, looking clients up by connection id, and holding the default-server values the
   /// commands read.
   /// </summary>
   public interface ClientManager
    {
        #region Public Properties

        /// <summary>
        /// Return the list of VIAutomation objects.
        /// </summary>       
        List<VIAutomation> ClientList { get; }

        /// <summary>
        /// Name of the session variable that holds the default server; the implementation decides
        /// the value, so read it from here rather than writing it as a literal.
        /// </summary>
        string DefaultVIServerVariableName { get; }

        #endregion

        #region ConnectViServer

        /// <summary>
        /// Connect to one or multiple servers
        /// </summary>
        /// <param name="server">Server(s) address(es)</param>
        /// <param name="port">Server(s) port(s)</param>        
        /// <param name="protocol">Communication protocol(s).</param>
        /// <param name="user">The user that will be used to connect to the server(s)</param>
        /// <param name="password">The password that will be used to connect to the server(s)</param>
        /// <param name="sessionId">The last sessionId(is currently in use). It should be given as this resolves
        /// broken scenarios where two consecutive sessions one of another are to be connected</param>
        /// <param name="credentialPromptCallback">Callback delegate to be used when prompting for user name and password.Pass null if you want
        /// to override this behaviour.</param>
        /// <param name="serverConnectedCallback"></param>
        [Obsolete("This overload of ConnectViServer is deprecated and will be removed in future release")]
        List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string user,
                                              string password, string sessionId,
                                              CredentialPromptCallback credentialPromptCallback,
                                              ServerConnectedCallback serverConnectedCallback);

        /// <summary>
        /// Connect to client.
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="sessionId"></param>
        /// <param name="clientToUse"></param>
        /// <returns></returns>
        [Obsolete("This overload of ConnectViServer is deprecated and will be removed in future release")]
        VIServerInterop ConnectViServer(string protocol, string server, int port, string sessionId, VIAutomation clientToUse);

        /// <summary>
        /// Connect to one or multiple servers.
        /// </summary>
        /// <param name="server">Server(s) address(es)</param>
        /// <param name="port">Server(s) port(s)</param>        
        /// <param name="protocol">Communication protocol(s).</param>
        /// <param name="user">The user that will be used to connect to the server(s)</param>
        /// <param name="password">The password that will be used to connect to the server(s).</param>
        /// <param name="sessionId">The last sessionId(is currently in use). It should be given as this resolves
        /// broken scenarios where two consecutive sessions one of another are to be connected.</param>
        /// <param name="certificateValidationCallback">Callback delegate to be used when validating the server certificate. 
        /// Pass null to if you want to override this behaviour.</param>
        /// <param name="credentialPromptCallback">Callback delegate to be used when prompting for user name and password.Pass null if you want
        /// to override this behaviour.</param>
        /// <param name="serverConnectedCallback"></param>
        List<VIServerInterop> ConnectViServer(IList<string> server, int? port, string protocol, string user,
                                              string password, string sessionId, IServerCertificateValidationHandler certificateValidationCallback,
                                              CredentialPromptCallback credentialPromptCallback,
                                              ServerConnectedCallback serverConnectedCallback);

        /// <summary>
        /// Connect to servers using <paramref name="samlSecurityContext"/> as user credentials.
        /// </summary>
        /// <param name="server">A list of servers to connect to.</param>
        /// <param name="port">The port to connect to.</param>
        /// <param name="protocol">The protocol to connect to.</param>
        /// <param name="user">The user associated with <paramref name="samlSecurityContext"/>.</param>
        /// <param name="password"></param>
        /// <param name="sessionId">The sessionId to be used during making connection.</param>
        /// <param name="samlSecurityContext">The SAML security context to be used during connection.</param>
        /// <param name="certificateValidationCallback">Callback delegate to be used when validating the server certificate. 
        /// Pass null to if you want to override this behaviour.</param>
        /// <param name="credentialPromptCallback"></param>
        /// <param name="serverConnectedCallback"></param>
        List<VIServerInterop> ConnectViServer(IList<string> server, int? port,
                                              string protocol, string user, string password, string sessionId,
                                              SamlSecurityContext samlSecurityContext,
                                              IServerCertificateValidationHandler certificateValidationCallback,
                                              CredentialPromptCallback credentialPromptCallback,
                                              ServerConnectedCallback serverConnectedCallback);

        /// <summary>
        /// Connect to servers using the OAuthSecurityContext token.
        /// </summary>
        /// <param name="server">A list of servers to connect to.</param>
        /// <param name="port">The port to connect to.</param>
        /// <param name="protocol">The protocol to connect to.</param>
        /// <param name="vcfOAuthSecurityContext">The OAuth security context to be used during connection.</param>
        /// <param name="certificateValidationCallback">Callback delegate to be used when validating the server certificate. 
        /// Pass null to if you want to override this behaviour.</param>
        /// <param name="serverConnectedCallback"></param>
        List<VIServerInterop> ConnectViServer(IList<string> server, int? port,
                                              string protocol, VcfOAuthSecurityContext vcfOAuthSecurityContext,
                                              IServerCertificateValidationHandler certificateValidationCallback,
                                              ServerConnectedCallback serverConnectedCallback);
        
        /// <summary>
        /// Connect to server using api token as user credentials.
        /// </summary>
        /// <param name="server">A list of servers to connect to.</param>
        /// <param name="port">The port to connect to.</param>
        /// <param name="protocol">The protocol to connect to.</param>
        /// <param name="apiToken">The login token.</param>
        /// <param name="certificateValidationCallback">Callback delegate to be used when validating the server certificate. 
        /// Pass null to if you want to override this behaviour.</param>
        /// <param name="serverConnectedCallback"></param>
        List<VIServerInterop> ConnectViServer(IList<string> server, int? port,
                                              string protocol, string apiToken,
                                              IServerCertificateValidationHandler certificateValidationCallback,
                                              ServerConnectedCallback serverConnectedCallback);

        /// <summary>
        /// Same as the single-server overload above, plus a certificate validation handler; this is
        /// the non-obsolete form to call when a specific client must be reused.
        /// </summary>
        VIServerInterop ConnectViServer(string protocol, string server, int port, string sessionId, VIAutomation clientToUse,
                                        IServerCertificateValidationHandler certificateValidationCallback);
        #endregion

        #region Utility Commands

        /// <summary>
        /// Disconnect from a server.
        /// </summary>
        /// <param name="server">The server to disconnect from.</param>
        void DisconnectViServer(VIServerInterop server);

        /// <summary>
        /// Get  the VIAutomation object associated with the given connection id.
        /// </summary>
        /// <param name="connectionId">A String containg the connection id</param>
        /// <returns>The VIAutomation object.</returns>
        VIAutomation GetClientByConnectionId(string connectionId);

        /// <summary>
        /// Tries to get the VIAutomation object associated with the given connection id.
        /// </summary>
        /// <param name="connectionId">A String containg the connection id</param>
        /// <returns>The VIAutomation object or null if no such object is found.</returns>
        VIAutomation TryGetClientByConnectionId(string connectionId);

        /// <summary>
        /// Get the connection id for the connection to whith given server, port number and user name.
        /// </summary>
        /// <param name="serverAddress">VI server address</param>
        /// <param name="portNum">VI server port number</param>
        /// <param name="userName">Authenticated user</param>
        /// <returns></returns>
        string GetClientConnectionId(string serverAddress, int portNum, string userName);

        /// <summary>
        /// Get the client type based on the given API version.
        /// </summary>
        /// <param name="apiVersion">Version of the VIServer.</param>
        /// <returns><see cref="Type"/> of the client that should be used.</returns>
        [Obsolete("There is no variation in client types now.")]
        Type GetClientType(float apiVersion);

        /// <summary>
        /// Get the least client type.
        /// </summary>
        Type GetLeastClientType();

        #endregion

        #region Get VI server
        /// <summary>
        /// Returns the VIServerInterop object associated with the given connection id
        /// </summary>
        /// <param name="connectionId"></param>
        /// <returns></returns>
        VIServerInterop GetServerByConnectionId(string connectionId);

        /// <summary>
        /// The server of the most recent connection made through this manager.
        /// </summary>
        VIServerInterop LastConnectedServer
        { get; }

        /// <summary>
        /// Every server that is currently connected through this manager.
        /// </summary>
        List<VIServerInterop> ConnectedServerList { get;  }

         
        #endregion

        #region Default Clients

        /// <summary>
        /// Default server used by commands that are given no server argument; it is settable, so
        /// connect and disconnect logic can replace it.
        /// </summary>
        VIServer DefaultVIServerValue { get; set; }

        /// <summary>
        /// The first entry of the default server set, kept apart from the full default value above.
        /// </summary>
        VIServer FirstDefaultVIServerValue { get; set; }

        #endregion
    }
}
