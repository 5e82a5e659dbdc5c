using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using evteto.vapi.bindings;
using EvteTo.Binding.OpenApi.Client;
using EvteTo.Bindings.vSphere.Api;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Contract for one VIServer connection: login variants, API version checks, session state and
   /// access to the clients and proxies bound to that connection.
   /// </summary>
   public interface ConnectivityService
   {
      #region Connect/Disconnect to VIServer

      /// <summary>
      /// VIServer address
      /// </summary>
      string ServerAddress { get; }

      /// <summary>
      /// VIServer version
      /// </summary>
      string ApiVersion { get; }

      /// <summary>
      /// Filled in from the connected server; callers such as TryValidateEsxConnection compare
      /// ProductLine against the expected product.
      /// </summary>
      string BuildVersion { get; }
      string ProductLine { get; }

      /// <summary>
      /// Connects to a VIServer with a Given protocol.
      /// </summary>
      /// <param name="protocol">HTTP protocol scheme for the request to the VIServer</param>
      /// <param name="server">The target VIServer network address</param>
      /// <param name="port">The VIServer port to use in the request</param>
      /// <param name="username"> username which can connect to the target VIServer</param>
      /// <param name="password"> password for the user</param>
      [Obsolete("This overload of Login is deprecated and will be removed in future release")]
      void Login(string protocol, string server, int port,
                 string username, string password);

      /// <summary>
      /// Connects to a VIServer with a Given protocol.
      /// </summary>
      /// <param name="protocol">HTTP protocol scheme for the request to the VIServer</param>
      /// <param name="server">The target VIServer network address</param>      
      /// <param name="port">The VIServer port to use in the request</param>
      /// <param name="username">Username which can connect to the target VIServer</param>
      /// <param name="password">Password for the user</param>
      /// <param name="certificateValidationCallback">Server certificate validation callback handling object</param>
      void Login(string protocol, string server, int port,
         string username, string password,
         IServerCertificateValidationHandler certificateValidationCallback);

      /// <summary>
      /// Connects to a VIServer with a Given protocol using SAML token security context.
      /// </summary>
      /// <param name="protocol">HTTP protocol scheme for the request to the VIServer</param>
      /// <param name="server">The target VIServer network address</param>      
      /// <param name="port">The VIServer port to use in the request</param>
      /// <param name="securityContext">Saml security context to use for the VIServer connection</param>
      /// <param name="certificateValidationCallback">Server certificate validation callback handling object</param>
      void Login(string protocol, string server, int port, SamlSecurityContext securityContext,
         IServerCertificateValidationHandler certificateValidationCallback);

      /// <summary>
      /// Describes the API the connected server reports, as opposed to GetImplementedApi, which
      /// describes the API this module implements.
      /// </summary>
      ApiInfo GetApiInfo();

      /// <summary>
      /// Checks against the server's reported API version; only the major part is compared here.
      /// </summary>
      bool IsApiVersionSupported(int majorVersion);

      bool IsApiVersionSupported(int majorVersion, int minorVersion);

      /// <summary>
      /// Null minor or revision leaves that part out of the comparison, so (7, null, null) behaves
      /// like the single-argument overload.
      /// </summary>
      bool IsApiVersionSupported(int majorVersion, int? minorVersion, int? revision);

      /// <summary>
      /// Unlike IsApiVersionSupported, which asks whether the server meets a minimum, this asks
      /// whether the server's version equals the one given.
      /// </summary>
      bool IsApiVersion(int majorVersion);

      bool IsApiVersion(int majorVersion, int minorVersion);

      bool IsApiVersion(int majorVersion, int? minorVersion, int? revision);

      /// <summary>
      /// Throws instead of returning false, so it suits guarding a cmdlet before a
      /// version-dependent call.
      /// </summary>
      void TryValidateApiVersionSupported(int majorVersion, int minorVersion);

      /// <summary>
      /// parameterName names the cmdlet parameter that needs the version, so the thrown error can
      /// point at it.
      /// </summary>
      void TryValidateApiVersionSupported(int majorVersion, int minorVersion, int revision,
         string parameterName);

      ApiInfo GetImplementedApi();

      /// <summary>
      /// Logs in with the current Windows identity through SSPI, so no username or password is
      /// passed.
      /// </summary>
      void LoginBySspi(string protocol, string serverAddress, int portNum,
         IServerCertificateValidationHandler certificateValidationCallback);

      /// <summary>
      /// Reattaches to an existing server session by its id instead of authenticating again.
      /// </summary>
      void LoadSession(string protocol, string server, int port, string sessionId,
         IServerCertificateValidationHandler certificateValidationCallback);

      /// <summary>
      /// The filter receives each extension key; an extension is returned only when the filter
      /// yields true.
      /// </summary>
      IEnumerable<VimExtension> FindExtensionsByKeyFilter(Predicate<string> filter);
      VimExtension GetExtension(string extensionKey);

      EvteTo.Vim.VimClient ViNetClient { get; }

      UserSession CurrentUserSession { get; }

      /// <summary>
      /// Tries to verify if the current VIModule object is not connected and not closed
      /// and throws an exception in case it is not connected or it is closed
      /// </summary>
      /// <exception cref="NotConnectedException">
      /// The current PowerCLI session is not connected.
      /// </exception>
      void TryVerifyIsConnected();

      /// <summary>
      /// Disconnect ends the server session, while CloseClient releases the local client;
      /// IsConnected reflects the state after either call.
      /// </summary>
      void Disconnect();
      void CloseClient();
      bool IsConnected { get; }

      /// <summary>
      /// Each inner array describes one linked server; the layout of the inner array is fixed by
      /// the implementation.
      /// </summary>
      string[][] GetLinkedServers();
      string LoggedInUser { get; }

      /// <summary>
      /// An identifier for a certificate that matches the fingerprint the PowerCLI instance
      /// observed as the remote serveur started the TLS negotiation and returned its public
      /// certificate.
      /// </summary>
      string SslThumbPrint { get; }

      string InstanceUuid { get; }

      /// <summary>
      /// Tries to validate the ESX connection and throws an exception.
      /// </summary>
      /// <exception cref="NotConnectedException">
      /// The current PowerCLI session is not connected.
      /// </exception>
      /// <exception cref="UnsupportedProductLineException">
      /// The actual ProductLine is not ProductLine.Esx.
      /// </exception>    
      void TryValidateEsxConnection();

      /// <summary>
      /// Tries to validate the VC connection.
      /// </summary>
      void TryValidateVCConnection();

      #endregion

      /// <summary>
      /// Returns the certificate handler used for this server, so follow-up connections to the same
      /// server can validate its certificate the same way.
      /// </summary>
      IServerCertificateValidationHandler GetValidationHandlerForCurrentServer();

      System.Xml.XmlElement GetSamlBearerToken();

      object GetInternalVimService50Client();

      /// <summary>
      /// T must be a vAPI IService; the returned service uses the session of this connection.
      /// </summary>
      T GetCisService<T>() where T : IService;

      /// <summary>
      /// The proxy is bound to the given client, so it can only be used while that client's session
      /// is alive.
      /// </summary>
      T CreateApiProxy<T>(VIAutomation2 client) where T : IApiAccessor;

      EvteTo.Bindings.vSphere.Api.Client GetVApiRestClient();

      /// <summary>
      /// Returns an <see cref="System.Net.Http.HttpMessageInvoker"/> instance that can be used for multiple HTTP requests.
      /// The underlying HTTP handler is disposed when the VIServer is disconnected. Do not use the instance after the VIServer is disconnected.
      /// </summary>
      System.Net.Http.HttpMessageInvoker ReusableHttpMessageHandler { get; }
   }
}
