/*
 * Declares the contracts of the VMC component service: a client manager that opens VMC connections
 * and finds their vAPI clients, a connection service that holds a session's access token and
 * organization, and a CSP sign-in service that builds security contexts. The contexts the CSP
 * service returns are VcsOAuthSecurityContext, which derives from OAuth2SecurityContext, so they
 * fit the cspSecurityContext parameter of ConnectVmcServer and Login. VmcServiceFactory reaches
 * the component service by casting the core service's "VmcCoreService" entry to
 * VmcCoreComponentServiceInterop.
 */
using System;
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Interop.V1.Service
{
   public interface VmcCoreComponentServiceInterop : ComponentServiceInterop
   {
      VmcClientManager ClientManager { get; }

      CspAuthenticationService CspAuthenticationService { get; }
   }

   public interface VmcClientManager : CisClientManagerBase
   {
      string GetDefaultVmcServers();

      /// <summary>
      /// Takes a refresh token and an authentication URL; the overload below takes a security
      /// context that was already obtained.
      /// </summary>
      VmcServerInterop ConnectVmcServer(string server, int port, SecureString refreshToken, string authenticationUrl, string apiMetadataUrl,
         IServerCertificateValidationHandler remoteCertificateValidationHandler);

      VmcServerInterop ConnectVmcServer(string server, int port, string apiMetadataUrl, OAuth2SecurityContext cspSecurityContext,
         IServerCertificateValidationHandler certificateValidationCallback);

      VmcCisClient GetVmcClientByConnectionId(string connectionId);
   }

   /// <summary>
   /// The session of a VMC connection: the access token and the organization it was issued for.
   /// </summary>
   public interface VmcConnectionService : CisConnectionServiceBase
   {
      SecureString AccessToken { get; }

      string OrganizationId { get; }

      void Login(string serverUrl, int port, OAuth2SecurityContext cspSecurityContext, IServerCertificateValidationHandler certificateValidationCallback);
   }

   /// <summary>
   /// Signs in to the cloud services sign-in (CSP) with an API token, a service app or the browser.
   /// </summary>
   public interface CspAuthenticationService
   {
      VcsOAuthSecurityContextInterop CreateCspApiTokenSecurityContext(Uri cspApiEndpoint, SecureString apiToken,
         IServerCertificateValidationHandler certificateValidator);

      /// <summary>
      /// Unlike the API-token method, this one and the grant flow also take an organization id; the
      /// grant flow hands back a CspAuthorizationGrantFlow, whose GetResult gives the context.
      /// </summary>
      VcsOAuthSecurityContext CreateCspSecurityContextUsingServiceAppCredentials(Uri cspApiEndpoint, string appId, SecureString appSecret,
         string organizationId, IServerCertificateValidationHandler certificateValidationHandler);

      CspAuthorizationGrantFlow CreateCspAuthorizationGrantFlow(Uri cspApiEndpoint, string appId, SecureString appSecret, Uri clientUri,
         string organizationId, IServerCertificateValidationHandler certificateValidationHandler);
   }
}
