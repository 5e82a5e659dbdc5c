/*
 * Opens CIS server connections through five ConnectCisServer overloads that differ only in how the
 * user is authenticated. Each one builds a fresh CisClientImpl from the single shared runtime
 * customizations provider and logs in through that client's connection service. Only after the
 * login succeeds does it pass the client to UpdateClient under a server name. Overloads that take
 * a server and port first turn them into an https service URI, while overloads that take a URL
 * name the server by its host. CreateCisServer wraps a client as a CisServerImpl.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Xml;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   /// <summary>
   /// Class representing the cis client manager implementation
   /// </summary>
   internal class CisClientManagerImpl : CisClientManagerBaseImpl, CisClientManager
   {
      /// <summary>
      /// CIS runtime customizations provider
      /// </summary>
      private CisClientCustomizationsProvider _customizationsProvider { get; } = new CisRuntimeCustomizationsProviderImpl();

      /// <summary>
      /// Add support to log on cis server
      /// </summary>
      public CisServerInterop ConnectCisServer(string server, int port, string username, SecureString password, IServerCertificateValidationHandler certificateValidationCallback)
      {
         // The password is left out of the trace. If Login throws, Exit is skipped and the
         // exception reaches the caller with no server registered.
         Diagnostics.Enter(this, new ParameterInfo("server", server), new ParameterInfo("port", port), new ParameterInfo("username", username));

         Uri serviceUri = BuildServiceUri(server, port);

         CisClient client = new CisClientImpl(_customizationsProvider);
         // Both the full URI and the port are passed, because the connection service stores the
         // URL string as ServiceUri and keeps Port separately.
         client.ConnectionService.Login(serviceUri.ToString(), port, username, password, certificateValidationCallback);

         CisServerInterop result = UpdateClient(server, client);

         Diagnostics.Exit(this, result);
         return result;
      }

      /// <summary>
      /// Joins an existing server session by its id instead of creating one. The connection service
      /// then does not own that session, so its Logout leaves it in place.
      /// </summary>
      public CisServerInterop ConnectCisServer(string server, int port, string sessionId, IServerCertificateValidationHandler certificateValidationCallback)
      {
         Diagnostics.Enter(this, new ParameterInfo("server", server), new ParameterInfo("port", port), new ParameterInfo("sessionId", sessionId));

         Uri serviceUri = BuildServiceUri(server, port);
         CisClient client = new CisClientImpl(_customizationsProvider);
         client.ConnectionService.Login(serviceUri.ToString(), port, sessionId, certificateValidationCallback);

         CisServerInterop result = UpdateClient(server, client);

         Diagnostics.Exit(this, result);
         return result;
      }

      public CisServerInterop ConnectCisServer(Uri vapiServiceUrl, XmlElement rawSsoToken, AsymmetricAlgorithm privateKey, IServerCertificateValidationHandler certificateValidationCallback)
      {
         Diagnostics.Enter(this, new ParameterInfo("vapiServiceUrl", vapiServiceUrl));

         CisClient client = new CisClientImpl(_customizationsProvider);
         client.ConnectionService.Login(vapiServiceUrl, rawSsoToken, privateKey, certificateValidationCallback);
         
         CisServerInterop result = UpdateClient(vapiServiceUrl.Host, client);

         Diagnostics.Exit(this, result);
         return result;
      }

       public CisServerInterop ConnectCisServer(string server, int port, SamlSecurityContext securityContext, IServerCertificateValidationHandler certificateValidationCallback)
      {
         // The security context is traced as a fixed label, not its contents.
         Diagnostics.Enter(this, new ParameterInfo("server", server), new ParameterInfo("port", port), new ParameterInfo("securityContext", "Saml Security Context"));

         Uri serviceUri = BuildServiceUri(server, port);
         // Delegates to the URL overload, which does the login and registration, so this call is
         // traced with Enter and Exit twice.
         CisServerInterop result = ConnectCisServer(serviceUri, securityContext, certificateValidationCallback);

         Diagnostics.Exit(this, result);
         return result;
      }

      public CisServerInterop ConnectCisServer(Uri vapiServiceUrl, SamlSecurityContext securityContext, IServerCertificateValidationHandler certificateValidationCallback)
      {
         Diagnostics.Enter(this, new ParameterInfo("vapiServiceUrl", vapiServiceUrl));

         CisClient client = new CisClientImpl(_customizationsProvider);
         client.ConnectionService.Login(vapiServiceUrl, securityContext, certificateValidationCallback);

         CisServerInterop result = UpdateClient(vapiServiceUrl.Host, client);

         Diagnostics.Exit(this, result);
         return result;
      }

      /// <summary>
      /// Builds the service URI using the information
      /// passed by the user as parameters and the hardcoded
      /// protocol and uri suffix.
      /// </summary>
      /// <param name="server">
      /// The name of the CIS server to connect to.
      /// </param>
      /// <param name="port">
      /// The port to target.
      /// </param>
      private Uri BuildServiceUri(string server, int port)
      {
         UriBuilder uriBuilder = new UriBuilder("https", server, port, "api");
         return uriBuilder.Uri;
      }

      protected override CisServerInterop CreateCisServer(string server, CisClientBase client)
      {
         // The cast relies on the client being a CisClient; every client this class passes to
         // UpdateClient is a CisClientImpl.
         return new CisServerImpl(server, (CisClient)client);
      }
   }
}
