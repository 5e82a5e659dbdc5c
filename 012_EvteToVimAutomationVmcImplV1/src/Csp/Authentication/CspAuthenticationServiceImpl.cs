/*
 * Builds CSP-backed OAuth security contexts by three routes: a CSP API token, service app client
 * credentials, or an interactive authorization grant flow. The credential and grant routes
 * delegate the OAuth work to the shared OAuthService and point it at endpoints derived from the
 * CSP API endpoint. Every route ends in CreateVcsOAuthSecurityContext, which wraps the
 * OAuth2SecurityContext in a VcsOAuthSecurityContextImpl and fetches a bearer token right away.
 * CommonOAuthException failures are converted by ToCspException, which tries to read the HTTP
 * error body as a CspErrorResponse JSON document so the message can carry the CSP request id.
 * CspAuthorizationGrantFlowImpl passes start, cancel and status straight to the wrapped flow and
 * converts only the final result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Text;
using Newtonsoft.Json;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication {
   /// <summary>
   /// Service for authenticating with CSP and exchanging CSP tokens for
   /// VMC Service OAuth tokens.
   /// </summary>
   internal class CspAuthenticationServiceImpl : CspAuthenticationService
   {
      /// <summary>
      /// Shared OAuth engine; every client-credential and grant-flow operation in this file goes
      /// through it.
      /// </summary>
      private readonly OAuthService _commonOAuthService;

      public CspAuthenticationServiceImpl(OAuthService commonOAuthService)
      {
         _commonOAuthService = commonOAuthService;
      }

      /// <summary>
      /// The token is passed twice: once to build the CspApiTokenSecurityContext and once so the
      /// wrapper can keep a masked preview of it. Because the wrapper fetches a token on creation,
      /// any token-fetch failure is raised here as a CspException rather than on the first request.
      /// </summary>
      public VcsOAuthSecurityContextInterop CreateCspApiTokenSecurityContext(
         Uri cspApiEndpoint,
         SecureString apiToken,
         IServerCertificateValidationHandler certificateValidator)
      {
         return CreateVcsOAuthSecurityContext(
            new CspApiTokenSecurityContext(cspApiEndpoint, apiToken, certificateValidator),
            cspApiEndpoint,
            VcsOAuthSecurityContextType.ApiToken,
            apiToken);
      }

      /// <summary>
      /// Appends the authorize path to the endpoint's absolute path and resolves the result against
      /// the endpoint: a path of "/csp/gateway/" yields "/csp/gateway/am/api/auth/authorize". The
      /// suffix is joined without a separator, so the endpoint path must end in "/" for it to form
      /// new segments.
      /// </summary>
      private static Uri GetTokenExchangeUri(Uri cspApiEndpoint)
      {
         return new Uri(cspApiEndpoint, new Uri(cspApiEndpoint.AbsolutePath + "am/api/auth/authorize", UriKind.Relative));
      }

      /// <summary>
      /// Returns null rather than an empty dictionary when no organization is given, so the OAuth
      /// call receives null instead of an orgId entry; otherwise the dictionary holds a single
      /// orgId entry.
      /// </summary>
      private static IDictionary<string, string> BuildCustomArgumentsForCsp(string organizationId)
      {
         if (organizationId == null)
         {
            return null;
         }

         return new Dictionary<string, string> {
            { "orgId", organizationId }
         };
      }

      /// <summary>
      /// Follows the same null rule as BuildCustomArgumentsForCsp, but its single entry is an
      /// orgLink path: organization "abc" becomes "/csp/gateway/am/api/orgs/abc".
      /// </summary>
      private static IDictionary<string, string> BuildCustomRedirectArgumentsForCsp(string organizationId)
      {
         if (organizationId == null)
         {
            return null;
         }

         return new Dictionary<string, string> {
            { "orgLink","/csp/gateway/am/api/orgs/" + organizationId }
         };
      }

      /// <summary>
      /// Client-credentials route: the authorize URI serves as the discovery endpoint, and the
      /// optional organization is added as an orgId argument. The resulting context is tagged
      /// ClientSecret and carries the app id but no API token.
      /// </summary>
      public VcsOAuthSecurityContext CreateCspSecurityContextUsingServiceAppCredentials(
         Uri cspApiEndpoint,
         string appId,
         SecureString appSecret,
         string organizationId,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         var discoveryEndpoint = GetTokenExchangeUri(cspApiEndpoint);

         var customArguments = BuildCustomArgumentsForCsp(organizationId);

         OAuth2SecurityContext oAuthSecurityContext;
         try {
            oAuthSecurityContext = _commonOAuthService.CreateOAuth2SecurityContextFromClientCredentials(
               discoveryEndpoint,
               appId,
               appSecret,
               (string)null,
               customArguments,
               false,
               certificateValidationHandler);
         } catch (CommonOAuthException ex) {
            // Only CommonOAuthException is converted; any other exception from the OAuth service
            // propagates unchanged.
            throw ToCspException(Strings.CspAuthenticationServiceImpl_CreateCspSecurityContextUsingBrowserFlow_FailedBrowserFlow, ex);
         }
         
         var cspSecurityContext = CreateVcsOAuthSecurityContext(oAuthSecurityContext, cspApiEndpoint, VcsOAuthSecurityContextType.ClientSecret, null, appId);
         return cspSecurityContext;
      }

      /// <summary>
      /// Used by the API-token and client-credential routes and by
      /// CspAuthorizationGrantFlowImpl.GetResult. Because the first bearer token is fetched before
      /// returning, a context is handed out only once a token has been obtained, and any failure
      /// arrives as a CspException from the wrapper's GetOAuth2BearerToken.
      /// </summary>
      public static VcsOAuthSecurityContextInterop CreateVcsOAuthSecurityContext(
         OAuth2SecurityContext oauthSecurityContext,
         Uri cspApiEndpoint,
         VcsOAuthSecurityContextType contextType,
         SecureString apiToken = null,
         string appId = null)
      {
         var vcsOAuthSecurityContext = new VcsOAuthSecurityContextImpl(
            oauthSecurityContext,
            cspApiEndpoint,
            apiToken,
            appId,
            contextType);

         // Force immediate token refresh.
         vcsOAuthSecurityContext.GetOAuth2BearerToken();

         return vcsOAuthSecurityContext;
      }

      public CspAuthorizationGrantFlow CreateCspAuthorizationGrantFlow(
         Uri cspApiEndpoint,
         string appId,
         SecureString appSecret,
         Uri clientUri,
         string organizationId,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         // Unlike the credentials route, the grant flow uses a separate "discovery" endpoint under
         // the same base path and passes the authorize URI only as the token issuer. The
         // organization goes into the redirect arguments as an orgLink, not as an orgId.
         var discoveryEndpoint = new Uri(cspApiEndpoint, new Uri(cspApiEndpoint.AbsolutePath + "discovery", UriKind.Relative));
         var tokenIssuerEndpoint = GetTokenExchangeUri(cspApiEndpoint);
         
         var redirectArguments = BuildCustomRedirectArgumentsForCsp(organizationId);

         return new CspAuthorizationGrantFlowImpl(
            _commonOAuthService.CreateOAuth2AuthorizationGrantFlow(
               discoveryEndpoint,
               tokenIssuerEndpoint,
               appId,
               appSecret,
               clientUri,
               (string)null,
               redirectArguments,
               false,
               certificateValidationHandler),
            cspApiEndpoint,
            appId);
      }

      /// <summary>
      /// Without an HTTP error body, the exception's own message and details are kept and
      /// baseMessage is not used. Otherwise the body is parsed as a CspErrorResponse, and the
      /// message combines baseMessage with the CSP request id and message, with the raw body kept
      /// as details. If parsing or formatting fails, a CspException carrying the raw body is thrown
      /// from here instead of returned.
      /// </summary>
      public static CspException ToCspException(string baseMessage, CommonOAuthException ex)
      {
         if (ex.HttpErrorBody == null)
         {
            return new CspException("CspAuthenticationServiceImpl_ToCspException", VimException.ErrorCategory.NotSpecified, ex.Message, VimException.VimExceptionSeverity.Error, null, ex, null, null, ex.Details);
         }

         var responseString = ex.HttpErrorBody;
         try
         {
            var serializer = new DataContractJsonSerializer(typeof(CspErrorResponse));
            // The body string is encoded to UTF-8 bytes because the serializer reads from a
            // stream.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(responseString)))
            {
               var cspEx = (CspErrorResponse)serializer.ReadObject(stream);
               var message = string.Format(Strings.CspAuthenticationServiceImpl_ToCspException_CspError,
                  baseMessage, cspEx.RequestId, cspEx.Message);
               return new CspException("CspAuthenticationServiceImpl_ToCspException_CspError", VimException.ErrorCategory.NotSpecified, message, VimException.VimExceptionSeverity.Error, null, ex, null, null, responseString);
            }
         }
         catch
         {
            throw new CspException("CspAuthenticationServiceImpl_ToCspException_FailedDeserialization", VimException.ErrorCategory.NotSpecified, Strings.CspAuthenticationServiceImpl_ToCspException_FailedDeserialization, VimException.VimExceptionSeverity.Error, null, ex, null, null, responseString);
         }
      }

   }

   /// <summary>
   /// Concrete implementation of creating and using a VCS supported <see cref="OAuth2AuthorizationGrantFlow"/>
   /// for authenticating with CSP.
   /// </summary>
   internal class CspAuthorizationGrantFlowImpl : CspAuthorizationGrantFlow
   {
      /// <summary>
      /// Wrapped generic OAuth flow; Start, IsRunning and Cancel pass straight through to it.
      /// </summary>
      readonly OAuth2AuthorizationGrantFlow _flow;
      readonly Uri _cspApiEndpoint;
      readonly string _clientId;

      public CspAuthorizationGrantFlowImpl(OAuth2AuthorizationGrantFlow flow, Uri cspApiEndpoint, string clientId)
      {
         _flow = flow;
         _cspApiEndpoint = cspApiEndpoint;
         _clientId = clientId;
      }

      public Uri Start()
      {
         return _flow.Start();
      }

      public bool IsRunning
      {
         get { return _flow.IsRunning; }
      }

      public void Cancel()
      {
         _flow.Cancel();
      }

      /// <summary>
      /// The only member that converts anything. The raw OAuth context becomes an Interactive VCS
      /// context with the client id as its app id, which also fetches a token immediately, and a
      /// CommonOAuthException from the flow becomes a CspException.
      /// </summary>
      public VcsOAuthSecurityContext GetResult()
      {
         OAuth2SecurityContext result;
         try
         {
             result = _flow.GetResult();
         } 
         catch (CommonOAuthException ex)
         {
            throw CspAuthenticationServiceImpl.ToCspException(Strings.CspAuthenticationServiceImpl_CreateCspSecurityContextUsingBrowserFlow_FailedBrowserFlow, ex);
         }
         var cspSecurityContext = CspAuthenticationServiceImpl.CreateVcsOAuthSecurityContext(result, _cspApiEndpoint, VcsOAuthSecurityContextType.Interactive, null, _clientId);
         return cspSecurityContext;
      }
   }

   /// <summary>
   /// Maps the JSON error body that ToCspException parses, of which only RequestId and Message are
   /// read; members absent from the body keep their default values.
   /// </summary>
   [DataContract]
   [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
   internal class CspErrorResponse
   {
      [DataMember(Name = "statusCode")]
      public string StatusCode { get; set; }

      [DataMember(Name = "message")]
      public string Message { get; set; }

      [DataMember(Name = "requestId")]
      public string RequestId { get; set; }

      /// <summary>
      /// Typed as int, unlike the other fields, so a non-numeric moduleCode in the body makes
      /// deserialization fail and ToCspException throws its deserialization error.
      /// </summary>
      [DataMember(Name = "moduleCode")]
      public int ModuleCode { get; set; }

      [DataMember(Name = "cspErrorCode")]
      public string CspErrorCode { get; set; }

      [DataMember(Name = "errorCode")]
      public string ErrorCode { get; set; }
   }
}
