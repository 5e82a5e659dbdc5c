using System;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using evteto.vapi.bindings;
using evteto.vapi.bindings.client;
using evteto.vapi.core;
using evteto.vapi.dsig;
using evteto.vapi.security;
using evteto.vapi.std.errors;
using evteto.vapi.util.security;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.CisEndpoint;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using VAPIClient = evteto.vapi.bindings;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
   /// <summary>
   /// Implementation of the CIS connection service client.
   /// </summary>
   public class CisConnectionServiceImpl : CisConnectionServiceBaseImpl, CisConnectionService
   {
      public Char[] SessionId { get; protected set; }

      private CisClientBase _client { get; set; }

      /// <summary>
      /// This wraps creation and deletion of a session on the server.
      /// </summary>
      private Session _serverSession { get; set; }

      public CisConnectionServiceImpl(CisClientBase client)
      {
         if (client == null)
         {
            throw new ArgumentNullException("client");
         }

         _client = client;
      }

      /// <summary>
      /// Clears the service state - on Logout.
      /// </summary>
      private void ClearServiceState()
      {
         // Config
         ApiStubConfiguration = null;
         ApiProvider = null;
         // SessionId is set to null but its array is not cleared, so anyone still holding that
         // array keeps the secret.
         if (SessionId != null)
         {
            SessionId = null;
         }
         _serverSession = null;
         ServerApiStubFactory = null;

         // Properties
         IsConnected = false;
      }

      /// <summary>
      /// Initializes service state - on Login / SetSecurityContext
      /// </summary>
      private void InitializeServiceState(int port, SessionInfo sessionInfo, evteto.vapi.core.IApiProvider apiProvider, IServerCertificateValidationHandler certificateValidationCallback)
      {
         User = sessionInfo.User;
         Port = port;
         SessionId = sessionInfo.SessionSecret;
         // Later API calls go through this wrapper, while _serverSession keeps using the raw
         // provider.
         ApiProvider = new ApiProviderStubImpl(apiProvider);
         _serverCertificateValidationHandler = certificateValidationCallback;

         // Stub configuration
         var stubConfig = new VAPIClient.StubConfiguration();
         // All later stub calls authenticate with the session secret, never with the original
         // credentials.
         stubConfig.SetSecurityContext(new SessionSecurityContext(SessionId));
         ApiStubConfiguration = stubConfig;
      }

      /// <summary>
      /// Logs in a user
      /// </summary>
      public void Login(string serverUrl, int port, string user, SecureString password, IServerCertificateValidationHandler certificateValidationCallback)
      {
         Func<Session, SessionInfo> sessionFactory = sessionStub =>
         {
            // The password is turned into a plain string here; the lambda reads the field
            // _serverSession, which the shared Login sets just before it runs the lambda.
            var passwordSecurityContext = new UserPassSecurityContext(user, CommonUtil.ConvertSecureStringToString(password).ToCharArray());
            return _serverSession.Create(passwordSecurityContext);
         };

         Login(serverUrl, port, sessionFactory, certificateValidationCallback);
      }

      /// <summary>
      /// Logs in a user using an existing session.
      /// </summary>
      public void Login(string serverUrl, int port, string sessionSecret, IServerCertificateValidationHandler certificateValidationCallback)
      {
         Func<Session, SessionInfo> sessionFactory = sessionStub =>
         {
            var existingSessionContext = new SessionSecurityContext(sessionSecret);
            return sessionStub.Get(existingSessionContext);
         };

         Login(serverUrl, port, sessionFactory, certificateValidationCallback);
      }

      /// <summary>
      /// Order matters here: the provider and session must exist before the factory runs, and state
      /// is set before keep-alive starts so its first check sees the session.
      /// </summary>
      private void Login(string serverUrl, int port, Func<Session, SessionInfo> sessionFactory, IServerCertificateValidationHandler certificateValidationCallback)
      {
         try
         {
            ServiceUri = serverUrl;
            var apiProvider = CreateApiProvider(ServiceUri, certificateValidationCallback);
            ServerApiStubFactory = new VAPIClient.StubFactory(apiProvider);
            _serverSession = new Session(_client, apiProvider);

            var sessionInfo = sessionFactory(_serverSession);
            InitializeServiceState(port, sessionInfo, apiProvider, certificateValidationCallback);

            IsConnected = true;

            // Start update of server metadata
            _client.Components.MetadataManager.StartMetadataUpdate();

            StartSessionKeepAlive();
         }
         catch
         {
            // Any failure, including one in the metadata update, rolls back through Logout and
            // deletes a session that may already have been created.
            Logout();
            throw;
         }

         Diagnostics.WriteInfo("Login successful. Printing client ->", _client);
      }

       /// <summary>
       /// Logs in a user using a SAML assertion.
       /// </summary>
       /// <param name="vapiServiceUrl">The VAPI service URL.</param>
       /// <param name="rawSsoToken">The raw SSO token - can be suplemented with private key.</param>
       /// <param name="privateKey">The security context private key - null is appropriate for Bearer.</param>
       /// <param name="certificateValidationCallback"></param>
       public void Login(Uri vapiServiceUrl, XmlElement rawSsoToken, AsymmetricAlgorithm privateKey, IServerCertificateValidationHandler certificateValidationCallback)
       {
           Func<Session, SessionInfo> sessionFactory = sessionStub =>
           {
               var samlSecurityContext = new SamlTokenSecurityContext(new SamlToken(rawSsoToken), privateKey);
               return sessionStub.Create(samlSecurityContext);
           };

           Login(vapiServiceUrl.ToString(), vapiServiceUrl.Port, sessionFactory, certificateValidationCallback);
       }

       /// <summary>
       /// Logs in a user using a SAML security context.
       /// </summary>
       /// <param name="vapiServiceUrl">The VAPI service URL.</param>
       /// <param name="samlSecurityContext">The security context containing the Saml Token</param>
       /// <param name="certificateValidationCallback">Server Certificate Validation callback.</param>
       public void Login(Uri vapiServiceUrl, SamlSecurityContext samlSecurityContext, IServerCertificateValidationHandler certificateValidationCallback)
       {
           // The token is read before the lambda runs, so a context without a bearer token fails
           // before any connection is made.
           XmlElement bearerToken = samlSecurityContext.GetSamlBearerToken();

           Func<Session, SessionInfo> sessionFactory = sessionStub =>
          {
              var samlContext = new SamlTokenSecurityContext(new SamlToken(bearerToken));
              return sessionStub.Create(samlContext);
          };

           Login(vapiServiceUrl.ToString(), vapiServiceUrl.Port, sessionFactory, certificateValidationCallback);
       }

       /// <summary>
       /// Logs off the connected user.
       /// </summary>
       public override void Logout()
      {
         try
         {
            // Keep-alive is stopped first so it cannot act on a session that is being deleted.
            StopSessionKeepAlive();

            if (_serverSession != null)
            {
               _serverSession.Delete();
            }
         }
         finally
         {
            // State is cleared even if the server delete throws, so the client always ends up
            // disconnected.
            ClearServiceState();
         }

         Diagnostics.Exit(this, null);
      }

      /// <summary>
      /// Keep Alive implementation for CIS interface, which validates the session with the server.
      /// </summary>
      protected override void KeepAliveAction()
      {
         // The check relies on the session that Login stored; without a connection or session id
         // there is nothing to validate.
         if (IsConnected
               && _serverSession != null
               && !CommonUtil.IsEmpty(SessionId))
         {
            try
            {
               _serverSession.Get(new SessionSecurityContext(SessionId));
            }
            catch (CisException cisEx)
            {
               // Session has expired, or logged out from another process.
               var innerUnauthenticatedError = cisEx.InnerException?.InnerException as Unauthenticated;
               if (innerUnauthenticatedError != null)
               {
                  StopSessionKeepAlive();
                  // The server session is not deleted here, since the server no longer accepts it.
                  ClearServiceState();
               }
            }
         }
      }
   }
}
