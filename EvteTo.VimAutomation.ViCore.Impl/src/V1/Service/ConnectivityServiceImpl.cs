/*
 * Holds one client's session with a VI server through the binding. Login and LoadSession both run
 * Open first, which creates the VimClientImpl and records the port the binding uses; Opened then
 * copies the returned session and derives the connection id from host, port and session user. The
 * about and version members read ServiceContent from that client, so they need Open to have run.
 * IsConnected only reports whether a session object is held. Disconnect logs out and drops it, and
 * CloseClient also disconnects the binding.
 */
using System;
using System.Globalization;
using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using UserSession = EvteTo.VimAutomation.ViCore.Interop.V1.UserSession;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// The session of one client with its VI server, through the EvteTo.Vim binding.
   /// </summary>
   public class ConnectivityServiceImpl : ConnectivityServiceBase
   {
      private readonly VIAutomationImpl _client;
      /// <summary>
      /// Set by Open; null until the first Login or LoadSession.
      /// </summary>
      private VimClientImpl _vimClient;
      /// <summary>
      /// Set by Opened and cleared by Disconnect; IsConnected depends only on it.
      /// </summary>
      private UserSessionImpl _session;
      private IServerCertificateValidationHandler _validationHandler;

      public ConnectivityServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      internal string ConnectionId { get; private set; }

      internal int Port { get; private set; }

      private AboutInfo About => _vimClient.ServiceContent.About;

      /// <summary>
      /// Parses the server's API version string, for example "7.0.3" into Major 7, Minor 0, Build
      /// 3.
      /// </summary>
      private Version Version => System.Version.Parse(About.ApiVersion);

      /// <summary>
      /// The host part of the service URL; null before Open.
      /// </summary>
      public override string ServerAddress => _vimClient == null ? null : new Uri(_vimClient.ServiceUrl).Host;

      public override string ApiVersion => About.ApiVersion;

      public override string BuildVersion => About.Build;

      public override string LoggedInUser => _session?.UserName;

      public override VimClient ViNetClient => _vimClient;

      public override UserSession CurrentUserSession => _session;

      public override bool IsConnected => _session != null;

      public override void Login(string protocol, string server, int port, string username, string password,
         IServerCertificateValidationHandler certificateValidationCallback)
      {
         Open(protocol, server, port, certificateValidationCallback);
         Opened(_vimClient.Login(username, password));
         // Stored only after the binding's login returned, since a failed login throws before it;
         // LoadSession does not set it.
         Credential = new System.Net.NetworkCredential(username, password);
      }

      /// <summary>
      /// The account of the login, for the CIS client of the same server.
      /// </summary>
      internal System.Net.NetworkCredential Credential { get; private set; }

      internal IServerCertificateValidationHandler ValidationHandler => _validationHandler;

      public override void LoadSession(string protocol, string server, int port, string sessionId,
         IServerCertificateValidationHandler certificateValidationCallback)
      {
         Open(protocol, server, port, certificateValidationCallback);
         // Reconnects to an existing session at the service URL that Open just built.
         Opened(_vimClient.ConnectToSession(_vimClient.ServiceUrl, sessionId));
      }

      public override ApiInfo GetApiInfo()
      {
         return new ApiInfo
         {
            ApiNamespace = "urn:vim25",
            ApiType = About.ApiType == "HostAgent" ? ApiType.HostAgent : ApiType.VirtualCenter,
            ApiVersion = float.Parse(Version.Major + "." + Version.Minor, CultureInfo.InvariantCulture)
         };
      }

      public override bool IsApiVersionSupported(int majorVersion) => IsApiVersionSupported(majorVersion, null, null);

      public override bool IsApiVersionSupported(int majorVersion, int minorVersion) => IsApiVersionSupported(majorVersion, minorVersion, null);

      public override bool IsApiVersionSupported(int majorVersion, int? minorVersion, int? revision)
      {
         // Missing minor or revision count as 0: a server at 7.0.3 passes (7, 0, 2) and (6), and
         // fails (8).
         return Version >= new Version(majorVersion, minorVersion ?? 0, revision ?? 0);
      }

      public override bool IsApiVersion(int majorVersion) => IsApiVersion(majorVersion, null, null);

      public override bool IsApiVersion(int majorVersion, int minorVersion) => IsApiVersion(majorVersion, minorVersion, null);

      public override bool IsApiVersion(int majorVersion, int? minorVersion, int? revision)
      {
         // Only the parts given must match exactly: a server at 7.0.3 matches (7) and (7, 0, 3),
         // not (7, 1).
         return Version.Major == majorVersion && (minorVersion == null || Version.Minor == minorVersion) &&
                (revision == null || Version.Build == revision);
      }

      public override void TryValidateApiVersionSupported(int majorVersion, int minorVersion)
      {
         // Revision 0 and no parameter name, so the message says "This operation".
         TryValidateApiVersionSupported(majorVersion, minorVersion, 0, null);
      }

      public override void TryValidateApiVersionSupported(int majorVersion, int minorVersion, int revision, string parameterName)
      {
         if (!IsApiVersionSupported(majorVersion, minorVersion, revision))
         {
            throw new VimException("ViCore_ConnectivityServiceImpl_ApiVersionNotSupported", ErrorCategory.NotSupported,
               $"{parameterName ?? "This operation"} requires API version {majorVersion}.{minorVersion}.{revision} or later; the server '{ServerAddress}' has {About.ApiVersion}.",
               connectionId: ConnectionId);
         }
      }

      public override void TryVerifyIsConnected()
      {
         if (!IsConnected)
         {
            throw new ViServerConnectionException("ViCore_ConnectivityServiceImpl_NotConnected", ErrorCategory.NotConnected,
               $"The server '{ServerAddress}' is not connected.", connectionId: ConnectionId);
         }
      }

      public override void Disconnect()
      {
         // Logs out if a client exists; clearing the session makes IsConnected false even if
         // logout was skipped.
         _vimClient?.Logout();
         _session = null;
      }

      public override void CloseClient()
      {
         Disconnect();
         // Logs out first, then closes the binding's connection.
         _vimClient?.Disconnect();
      }

      public override IServerCertificateValidationHandler GetValidationHandlerForCurrentServer() => _validationHandler;

      private void Open(string protocol, string server, int port, IServerCertificateValidationHandler certificateValidationCallback)
      {
         _validationHandler = certificateValidationCallback;
         _vimClient = new VimClientImpl();
         // An empty protocol means https; otherwise the name is parsed case-insensitively, and an
         // unknown name throws.
         _vimClient.Connect(server, string.IsNullOrEmpty(protocol) ? CommunicationProtocol.https : Enum.Parse<CommunicationProtocol>(protocol, true), (ushort)port);
         // Taken from the binding's URL rather than the argument, and used in the connection id.
         Port = new Uri(_vimClient.ServiceUrl).Port;
      }

      private void Opened(EvteTo.Vim.UserSession session)
      {
         // Locale and MessageLocale are not filled and stay null.
         _session = new UserSessionImpl
         {
            Key = session.Key, UserName = session.UserName, FullName = session.FullName, LoginTime = session.LoginTime,
            LastActiveTime = session.LastActiveTime, SoapSessionKey = _vimClient.SessionSecret
         };
         // Uses the user name the server reports, not the one passed to Login, so a login and a
         // loaded session of the same user get the same id.
         ConnectionId = ClientManagerImpl.BuildConnectionId(ServerAddress, Port, session.UserName);
      }
   }

   internal class UserSessionImpl : UserSession
   {
      public string FullName { get; set; }
      public string Key { get; set; }
      public DateTime LastActiveTime { get; set; }
      public string Locale { get; set; }
      public DateTime LoginTime { get; set; }
      public string MessageLocale { get; set; }
      public string UserName { get; set; }
      public string SoapSessionKey { get; set; }
   }
}
