/*
 * Manages a login session against the VMC API using bearer tokens from an OAuth2 security context.
 * Login stores the server details and context, creates an HttpClient from the certificate handler,
 * and fetches an access token that becomes the Bearer header. It then reads the organization id
 * and user from the token claims, builds the REST provider and stub factory, and makes a test call
 * before starting keep-alive and metadata updates. Any failure along the way logs out and
 * rethrows. Keep-alive renews the token on the same HttpClient and clears state if renewal fails.
 * Logout and every failure path end in ClearServiceState, which disposes the HttpClient, and
 * disposes the security context only when this instance created it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using EvteTo.Util.OAuth2.Enums;
using EvteTo.Util.OAuth2.Util;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.Service;
using evteto.vapi.bindings;
using evteto.vapi.core;
using evteto.vapi.inner.protocol;
using evteto.vapi.inner.protocol.client.rest;
using evteto.vapi.inner.protocol.client.rest.authn;
using evteto.vapi.inner.protocol.client.rpc;
using evteto.vapi.inner.protocol.common;
using evteto.vapi.inner.protocol.common.json;
using evteto.vapi.protocol.client.http;
using evteto.vapi.security;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Cis.Core.Util10;
using System.Net.Http.Headers;
using System.Net.Http;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Service
{
   internal class VmcConnectionServiceImpl : CisConnectionServiceBaseImpl, VmcConnectionService
   {
      #region Private methods and properties

      /// <summary>
      /// Read and written only under _accessTokenLock, so each get or set is atomic. A read
      /// followed by a conversion is not covered as one step.
      /// </summary>
      private SecureString _accessToken;
      private readonly object _accessTokenLock = new object();
      /// <summary>
      /// True only for the legacy-URL Login overload, which creates its own context. It decides
      /// whether ClearServiceState disposes CspSecurityContext.
      /// </summary>
      private bool _ownsSecurityContext;

      private CisClientBase Client { get; set; }

      #endregion

      #region Constructors

      public VmcConnectionServiceImpl(CisClientBase client, MetadataSource metadata)
      {
         this.Metadata = metadata;
         this.Client = client;
      }

      #endregion

      #region VmcConnection implementation

      internal OAuth2SecurityContext CspSecurityContext { get; private set; }

      public SecureString AccessToken
      {
         get
         {
            lock (this._accessTokenLock)
            {
               return this._accessToken;
            }
         }

         set
         {
            lock (this._accessTokenLock)
            {
               this._accessToken = value;
            }
         }
      }

      public string OrganizationId { get; private set; }

      public HttpClient HttpClient { get; private set; }

      internal MetadataSource Metadata { get; }

      public static OAuth2SecurityContext CreateCspApiTokenSecurityContextByLegacyUri(string authenticationUrl,
         SecureString refreshToken, IServerCertificateValidationHandler certificateValidationCallback)
      {
         // support exchange of legacy refresh urls
         var authUri = new Uri(authenticationUrl);
         var cspUri = new UriBuilder(authUri.Scheme, authUri.Host, authUri.Port, "csp/gateway/");
         return VmcServiceFactory.VmcCoreService.CspAuthenticationService.CreateCspApiTokenSecurityContext(cspUri.Uri,
            refreshToken, certificateValidationCallback);
      }

      public void Login(string serverUrl, int port, SecureString refreshToken, string authenticationUrl,
         string apiMetadataUrl, IServerCertificateValidationHandler certificateValidationCallback)
      {
         var cspSecurityContext =
            CreateCspApiTokenSecurityContextByLegacyUri(authenticationUrl, refreshToken, certificateValidationCallback);
         this.Login(serverUrl, port, cspSecurityContext, ownsSecurityContext: true,
            certificateValidationCallback);
      }

      /// <summary>
      /// A caller-supplied context is never disposed by this class at logout.
      /// </summary>
      public void Login(string serverUrl, int port, OAuth2SecurityContext cspSecurityContext,
         IServerCertificateValidationHandler certificateValidationCallback)
      {
         this.Login(serverUrl, port, cspSecurityContext, ownsSecurityContext: false, certificateValidationCallback);
      }

      private void Login(string serverUrl, int port, OAuth2SecurityContext cspSecurityContext,
         bool ownsSecurityContext, IServerCertificateValidationHandler certificateValidationCallback)
      {
         try
         {
            ServiceUri = serverUrl;
            Port = port;
            CspSecurityContext = cspSecurityContext;
            _ownsSecurityContext = ownsSecurityContext;
            // The HttpClient must exist before RenewAccessToken, which sets the Authorization
            // header on it.
            HttpClient = certificateValidationCallback.CreateHttpClient();
            // On failure this logs out and throws SecurityException, and the catch below then logs
            // out again and rethrows.
            RenewAccessToken();

            var claimsDictionary = AccessTokenUtil.ExtractClaimsFromAccessToken(AccessToken);
            // Stays null when the token has no org claim. CreateConnectionId then throws
            // ArgumentException.
            OrganizationId = (claimsDictionary.ContainsKey(AccessTokenPropertyEnum.OrgId)
                                ? claimsDictionary[AccessTokenPropertyEnum.OrgId]
                                : null);
            // Throws when neither user claim is present, which lands in the catch and logs out.
            this.User = GetUserName(claimsDictionary);
            ApiProvider = CreateRestClientApiProvider(HttpClient);
            var protocol = new RestProtocol();
            ServerApiStubFactory = new StubFactory(ApiProvider, protocol.GetTypeConverter());
            // Set before the test call and keep-alive start. If they fail, the catch's Logout
            // resets it to false.
            IsConnected = true;

            // Make a test call to check if the server returns 401 if the token is invalid
            Client.Components.ServerApi.InvokeOperation("com.evteto.vmc.orgs", "list", null);

            StartSessionKeepAlive();

            Client.Components.MetadataManager.StartMetadataUpdate();
         }
         catch
         {
            Logout();
            throw;
         }
      }

      public override string CreateConnectionId()
      {
         // new Uri throws if ServiceUri is not an absolute URI.
         return VmcConnectionServiceImpl.CreateConnectionId(User, new Uri(ServiceUri).Host, Port, OrganizationId);
      }
      public static string CreateConnectionId(string user, string host, int port, string organizationId)
      {
         if (string.IsNullOrEmpty(user))
         {
            throw new ArgumentException("user");
         }
         if (string.IsNullOrEmpty(host))
         {
            throw new ArgumentException("host");
         }
         if (string.IsNullOrEmpty(organizationId))
         {
            throw new ArgumentException("organizationId");
         }
         return DistinguishedName.AppendRdn(DistinguishedName.RootDn, "CisServer", String.Format("{0}@{1}:{2}#{3}#{4}", user.ToLowerInvariant(), host.ToLowerInvariant(), port, "Org", organizationId));
      }

      /// <summary>
      /// The security context is the only token source. A null context leads to
      /// ApplicationException, and every failure is wrapped in SecurityException after Logout. Each
      /// success replaces both the header and the stub configuration.
      /// </summary>
      private void RenewAccessToken()
      {
         try
         {
            var tokenAcquired = false;
            if (CspSecurityContext != null)
            {
               var cspTokens = CspSecurityContext.GetOAuth2BearerToken();
               AccessToken = cspTokens.AccessToken.ConvertStringToSecureString();
               tokenAcquired = true;
            }

            if (!tokenAcquired)
            {
               throw new ApplicationException(Strings.VmcConnectionServiceImpl_RenewAccessToken);
            }

            // The header is replaced on the shared HttpClient, so later requests, including the
            // network service built on this connection, carry the new token.
            HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer",
               AccessToken.ConvertSecureStringToString());
            // Rebuilt because the stub configuration holds its own copy of the token as a char
            // array.
            ApiStubConfiguration = CreateStubConfiguration();
         }
         catch (Exception e)
         {
            Logout();
            throw new SecurityException(Strings.VmcConnectionServiceImpl_RenewAccessToken, e);
         }
      }

      private string GetUserName(Dictionary<AccessTokenPropertyEnum, string> accessTokenClaims)
      {
         string username = null;

         // The email claim is preferred. If it is present but empty, TryGetValue still succeeds,
         // the username claim is not tried, and the check below throws.
         if (!accessTokenClaims.TryGetValue(AccessTokenPropertyEnum.EmailAddress, out username))
         {
            accessTokenClaims.TryGetValue(AccessTokenPropertyEnum.Username, out username);
         }

         if (string.IsNullOrEmpty(username))
         {
            throw new ArgumentException("The username was not found in the access token");
         }

         return username;
      }

      private StubConfiguration CreateStubConfiguration()
      {
         ExecutionContext.SecurityContext securityCtx =
            new OAuthSecurityContext(AccessToken.ConvertSecureStringToString().ToCharArray());
         var config = new StubConfiguration();
         config.SetSecurityContext(securityCtx);

         return config;
      }

      /// <summary>
      /// Reads ServiceUri and Metadata, so Login must set ServiceUri before calling this.
      /// </summary>
      private RestClientApiProvider CreateRestClientApiProvider(HttpClient httpClient)
      {
         // Create converters
         var bodyConverter = new DefaultBodyConverter(new JsonDirectDeserializer());
         var errorConverter = new StatusCodeErrorConverter(bodyConverter);
         var responseParser = new DefaultResponseParser(bodyConverter, errorConverter);
         var requestBuilderFactory =
            new RestRequestBuilderFactory(this.ServiceUri, new JsonDirectSerializer(),
               RestMetadataUtil.CreateMetadataProvider(this.Metadata));
         var clientConfiguration = VApiRuntimeHelper.GetClientConfiguration();

         var apiProvider = new RestClientApiProvider(
            new CSharpRestTransport(httpClient, null),
            requestBuilderFactory,
            responseParser,
            clientConfiguration
            );

         apiProvider.PreProcessors = new List<RequestPreProcessor>();
         apiProvider.PreProcessors.AddRange(new RequestPreProcessor[] {
            new OauthAuthenticationAppender()
          });

         return apiProvider;
      }
      #endregion

      #region CisConnectionServiceBaseImpl implementation

      /// <summary>
      /// 60000 × 10 = 600000.
      /// </summary>
      protected override int SESSION_KEEP_ALIVE_INTERVAL
      {
         get
         {
            // 10 minutes interval
            return 60000 * 10;
         }
      }

      /// <summary>
      /// Does nothing when not connected. A failed renewal stops the timer and clears state without
      /// rethrowing. RenewAccessToken has already called Logout by then, so the state is cleared
      /// twice.
      /// </summary>
      protected override void KeepAliveAction()
      {
         if (IsConnected)
         {
            try
            {
               RenewAccessToken();
            }
            catch (Exception)
            {
               // Failed to renew the access token (token has expired/user is invalid/etc...).
               // Stop the session keep-alive timer and clear the service state.
               StopSessionKeepAlive();
               ClearServiceState();
            }
         }
      }

      /// <summary>
      /// The finally clears state even if stopping the keep-alive throws.
      /// </summary>
      public override void Logout()
      {
         try
         {
            StopSessionKeepAlive();
         }
         finally
         {
            ClearServiceState();
         }
      }

      /// <summary>
      /// Can run more than once, because the HttpClient and context are null-checked and nulled
      /// after disposal. The context is disposed only when _ownsSecurityContext is true.
      /// </summary>
      private void ClearServiceState()
      {
         IsConnected = false;
         ServerApiStubFactory = null;
         ApiProvider = null;
         ApiStubConfiguration = null;
         AccessToken = null;
      
         if (HttpClient != null)
         {
             HttpClient.Dispose();
             HttpClient = null;
         }

            if (CspSecurityContext != null && _ownsSecurityContext)
         {
            CspSecurityContext.Dispose();
            CspSecurityContext = null;
         }
      }

      #endregion
   }
}
