/*
 * Wraps a generic OAuth2 security context with the details shown to cmdlet users: the server host,
 * the app id, the context type and a masked preview of the API token. Bearer-token requests are
 * forwarded to the wrapped context, and every failure comes back as a CspException. Dispose is
 * forwarded by casting the wrapped context to IDisposable.
 */
using System;
using System.Security;
using System.Text;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication
{
   /// <summary>
   /// Follow the OAuth 2 token refresh flow using an API token.
   /// https://tools.ietf.org/html/rfc6749#section-6
   /// </summary>
   internal class VcsOAuthSecurityContextImpl : VcsOAuthSecurityContextInterop
   {
      private readonly OAuth2SecurityContext _securityContext;

      public VcsOAuthSecurityContextImpl(
         OAuth2SecurityContext securityContext,
         Uri vcsApiUrl,
         SecureString apiToken,
         string appId,
         VcsOAuthSecurityContextType contextType)
      {
         // A null context is rejected here, so later calls never check for it.
         _securityContext = securityContext ?? throw new ArgumentNullException("securityContext");
         AppId = appId;
         Type = contextType;

         // Only the host is kept, so the endpoint's port and path are not part of VcsServer.
         VcsServer = vcsApiUrl.Host;
         ApiTokenPreview = ObfuscateApiToken(apiToken);
      }

      public string VcsServer { get; }

      public string ApiTokenPreview { get; }

      public VcsOAuthSecurityContextType Type { get; }

      public string AppId { get; }

      /// <summary>
      /// Keeps the first four characters and replaces each later one with "*", preserving the
      /// length: "abcdefgh" becomes "abcd****", while a token of four or fewer characters is shown
      /// whole. A null token gives a null preview, as for the client-secret and interactive
      /// contexts.
      /// </summary>
      private static string ObfuscateApiToken(SecureString apiToken)
      {
         if (apiToken == null)
         {
            return null;
         }

         string token =
            CommonUtil.ConvertSecureStringToString(apiToken);

         var previewToken = new StringBuilder(token.Length);

         for (int i = 0; i < token.Length; i++)
         {
            if (i < 4)
            {
               previewToken.Append(token[i]);
            }
            else
            {
               previewToken.Append("*");
            }
         }

         return previewToken.ToString();
      }

      public void Dispose()
      {
         // OAuth2SecurityContext -> IDisposable but this is not exposed
         ((IDisposable)_securityContext).Dispose();
      }

      /// <summary>
      /// The catch order matters: CspException is rethrown untouched before the broader clauses can
      /// rewrap it, CommonOAuthException goes through ToCspException to parse any CSP error body,
      /// and anything else is wrapped with the SecurityError category and its message appended
      /// after "Details:".
      /// </summary>
      public OAuth2BearerToken GetOAuth2BearerToken()
      {
         try
         {
            return _securityContext.GetOAuth2BearerToken();
         }
         catch (CspException)
         {
            // no need to create a new one; CspException was our exception
            throw;
         }
         catch (CommonOAuthException ex)
         {
            throw CspAuthenticationServiceImpl.ToCspException(Strings.CspAuthenticationServiceImpl_CreateCspApiTokenSecurityContext_FailedTokenIssue, ex);
         }
         catch (Exception ex)
         {
            throw new CspException("CspAuthenticationServiceImpl_CreateCspApiTokenSecurityContext_FailedTokenIssue", VimException.ErrorCategory.SecurityError,
               string.Format("{0} Details: {1}", Strings.CspAuthenticationServiceImpl_CreateCspApiTokenSecurityContext_FailedTokenIssue, ex.Message), VimException.VimExceptionSeverity.Error, null, ex, null, null, null);
         }
      }
   }
}
