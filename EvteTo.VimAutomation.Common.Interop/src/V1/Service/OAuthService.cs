using System;
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;

namespace EvteTo.VimAutomation.Common.Interop.V1.Service
{
   /// <summary>
   /// Creates OAuth2 security contexts; a component provides it as "CommonOAuthService".
   /// </summary>
   public interface OAuthService
   {
      OAuth2SecurityContext CreateOAuth2SecurityContextFromClientCredentials(Uri tokenEndpoint, string clientId, SecureString clientSecret,
         string scope, IDictionary<string, string> customArguments, bool useBasicAuthentication,
         IServerCertificateValidationHandler certificateValidationHandler);

      OAuth2AuthorizationGrantFlow CreateOAuth2AuthorizationGrantFlow(Uri discoveryEndpoint, Uri tokenIssuerEndpoint, string clientId,
         SecureString clientSecret, Uri redirectUri, string scope, IDictionary<string, string> customRedirectArguments, bool useBasicAuthentication,
         IServerCertificateValidationHandler certificateValidationHandler);
   }

   /// <summary>
   /// A sign-in in the browser: Start gives the address to open, GetResult waits for the grant.
   /// </summary>
   public interface OAuth2AuthorizationGrantFlow
   {
      bool IsRunning { get; }

      Uri Start();

      void Cancel();

      OAuth2SecurityContext GetResult();
   }

   /// <summary>
   /// A failed OAuth2 call; HttpErrorBody is the body of the error answer, when there was one.
   /// </summary>
   public class CommonOAuthException : Exception
   {
      public CommonOAuthException(string message, string details = null, string httpErrorBody = null, Exception innerException = null)
         : base(message, innerException)
      {
         Details = details;
         HttpErrorBody = httpErrorBody;
      }

      public string Details { get; }

      public string HttpErrorBody { get; }
   }
}
