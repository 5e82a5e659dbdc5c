/*
 * Exchanges a stored API token for an OAuth2 bearer token by posting it as a form field to a fixed
 * path under a given endpoint, then turns the JSON reply into a bearer token with an absolute
 * expiry time. GetOAuth2BearerToken first checks that the context is not disposed, converts the
 * secure token to a plain string, and runs the async exchange synchronously. The exchange builds
 * its HttpClient from the certificate validation handler, so that handler's certificate checks
 * apply to this request. A non-success status is turned into a CspException before the body is
 * read as a token reply. Dispose drops the token reference, and every later token request throws.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication
{
   internal class CspApiTokenSecurityContext : OAuth2SecurityContext
   {
      // Needed to acquire access token from CSP
      const string ExchangeVmcRefreshTokenUri = "am/api/auth/api-tokens/authorize";
      /// <summary>
      /// Set by Dispose and checked by AssertNotDisposed before any exchange.
      /// </summary>
      private bool _isDisposed;
      private readonly Uri _cspApiEndpoint;
      /// <summary>
      /// Not readonly because Dispose clears it.
      /// </summary>
      private SecureString _apiToken;
      private readonly IServerCertificateValidationHandler _certificateValidator;

      public CspApiTokenSecurityContext(Uri cspApiEndpoint, SecureString apiToken, IServerCertificateValidationHandler certificateValidator)
      {
         _cspApiEndpoint = cspApiEndpoint;
         _apiToken = apiToken;
         _certificateValidator = certificateValidator;
      }

      /// <summary>
      /// After this runs, GetOAuth2BearerToken throws InvalidOperationException instead of reaching
      /// the network.
      /// </summary>
      public void Dispose()
      {
         _apiToken = null;
         _isDisposed = true;
      }

      /// <summary>
      /// Each call makes a fresh network exchange and caches nothing. It blocks the calling thread
      /// until the reply is parsed.
      /// </summary>
      public OAuth2BearerToken GetOAuth2BearerToken()
      {
         AssertNotDisposed();
         var cspBearerResponse = ExchangeCspRefreshTokenForOAuthToken(_cspApiEndpoint, _apiToken.ConvertSecureStringToString(), _certificateValidator);

         // The null-conditional covers both a null deserialized reply and a reply without
         // access_token, and both end in a SecurityException.
         if (cspBearerResponse?.AccessToken == null)
         {
            throw new SecurityException(Strings.CspApiTokenSecurityContext_NoAccessToken);
         }

         return new OAuth2BearerToken
         {
            AccessToken = cspBearerResponse.AccessToken,
            OpenIdToken = cspBearerResponse.IdToken,
            Scope = cspBearerResponse.Scope?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries),
            ValidUntil = DateTime.Now.AddSeconds(cspBearerResponse.ExpiresIn),
         };
      }

      private void AssertNotDisposed()
      {
         if (_isDisposed)
         {
            throw new InvalidOperationException(Strings.CspApiTokenSecurityContext_ContextIsClosed);
         }
      }

      private static ExchangeVmcRefreshTokenResponse ExchangeCspRefreshTokenForOAuthToken(Uri cspUri, string refreshToken, IServerCertificateValidationHandler certificateValidation)
      {
         // GetAwaiter().GetResult() rethrows the task's own exception rather than wrapping it in
         // an AggregateException.
         return ExchangeVmcRefreshTokenAsync(cspUri, refreshToken, certificateValidation).GetAwaiter().GetResult();
      }

      private static async Task<ExchangeVmcRefreshTokenResponse> ExchangeVmcRefreshTokenAsync(Uri cspApiUri, string refreshToken, IServerCertificateValidationHandler certificateValidation)
      {
         // The client is created per exchange and disposed when the using block ends.
         using (var client = certificateValidation.CreateHttpClient())
         {
            client.BaseAddress = cspApiUri;
            using (var request = new HttpRequestMessage(HttpMethod.Post, ExchangeVmcRefreshTokenUri))
            {
               var param = new List<KeyValuePair<string, string>>
               {
                  new KeyValuePair<string, string>("api_token", refreshToken)
               };
               request.Content = new FormUrlEncodedContent(param);

               using (var response = await client.SendAsync(request))
               {
                  // Must run before deserialization, so an error body is never read as a token
                  // reply.
                  await AssertNoHttpError(response);
                  var ser = new DataContractJsonSerializer(typeof(ExchangeVmcRefreshTokenResponse));
                  return (ExchangeVmcRefreshTokenResponse)ser.ReadObject(await response.Content.ReadAsStreamAsync());
               }
            }
         }
      }

      /// <summary>
      /// Builds two texts for the exception. error starts as the resource message and becomes
      /// "requestId : message" when the body parses as the error contract. format gets that same
      /// text, or the raw body if parsing fails, or the status name if the body cannot be read.
      /// </summary>
      private static async Task AssertNoHttpError(HttpResponseMessage response)
      {
         // Check the HTTP status code of the response
         if (!response.IsSuccessStatusCode)
         {
            var error = Strings.CspApiTokenSecurityContext_AssertNoHttpError;
            string format;
            try
            {
               // Try to retrieve the error response
               var fullError = await response.Content.ReadAsStringAsync();
               try
               {
                  // Deserialize the error response and construct the error
                  var ser = new DataContractJsonSerializer(typeof(ExchangeVmcRefreshTokenErrorResponse));
                  var err = (ExchangeVmcRefreshTokenErrorResponse)ser.ReadObject(await response.Content.ReadAsStreamAsync());
                  // For example, requestId "r1" and message "bad token" give "r1 : bad token".
                  error = string.Format("{0} : {1}", err.RequestId, err.Message);
                  format = error;
               }
               catch
               {
                  // If the csp error response is not in expected JSON format,
                  // Return the json error response
                  format = fullError;
               }


            }
            catch
            {
               // Reached only when reading the body throws. A 401 gives "Unauthorized".
               format = response.StatusCode.ToString();
            }
            throw new CspException("CspApiTokenSecurityContext_AssertNoHttpError", VimException.ErrorCategory.ExternalAuthentication,
               error, VimException.VimExceptionSeverity.Error, null, null, null, null, format);
         }
      }

      /// <summary>
      /// Maps the snake_case JSON fields; fields missing from the reply stay null, or 0 for
      /// ExpiresIn.
      /// </summary>
      [DataContract]
      private class ExchangeVmcRefreshTokenResponse
      {
         [DataMember(Name = "id_token")]
         public string IdToken { get; set; }

         [DataMember(Name = "access_token")]
         public string AccessToken { get; set; }

         [DataMember(Name = "scope")]
         public string Scope { get; set; }

         [DataMember(Name = "expires_in")]
         public int ExpiresIn { get; set; }

         [DataMember(Name = "token_type")]
         public string TokenType { get; set; }

         [DataMember(Name = "refresh_token")]
         public string RefreshToken { get; set; }
      }

      // This class needs to be here since it corresponds to the error response
      // received from the csp server. So moving it out would not be a choice
      // as it would cause it to no longer coordinate with the error response.
      // This does mean that the couple vmc and csp servers need to be kept in
      // sync on their error responses.
      [DataContract]
      private class ExchangeVmcRefreshTokenErrorResponse
      {
         [DataMember(Name = "statusCode")]
         public string StatusCode { get; set; }

         [DataMember(Name = "message")]
         public string Message { get; set; }

         [DataMember(Name = "requestId")]
         public string RequestId { get; set; }

         /// <summary>
         /// Typed as int, so a non-numeric moduleCode makes deserialization throw, and
         /// AssertNoHttpError then falls back to the raw body.
         /// </summary>
         [DataMember(Name = "moduleCode")]
         public int ModuleCode { get; set; }

         [DataMember(Name = "cspErrorCode")]
         public string CspErrorCode { get; set; }

         [DataMember(Name = "errorCode")]
         public string ErrorCode { get; set; }
      }
   }
}
