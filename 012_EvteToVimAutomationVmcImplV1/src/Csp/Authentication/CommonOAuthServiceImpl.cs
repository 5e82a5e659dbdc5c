/*
 * Supplies a component whose single service issues OAuth2 security contexts for the client
 * credentials grant. The returned context posts the prepared form to the token endpoint each time
 * a token is requested, authenticating with HTTP Basic from the client id and secret. It then
 * turns the JSON reply into an OAuth2BearerToken. The authorization grant flow is refused with
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;
using System.Text;
using System.Text.Json;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication
{
   /// <summary>
   /// Provides the "CommonOAuthService" that VmcComponentImpl requires; the module imports it first.
   /// </summary>
   public class CommonOAuthComponentImpl : ComponentInterop
   {
      /// <summary>
      /// Created once with the component, so every read returns the same service instance; the
      /// lifecycle methods below have nothing to set up or tear down.
      /// </summary>
      public ComponentServiceInterop[] ProvidedServices { get; } = { new CommonOAuthServiceImpl() };

      public void Initialize()
      {
      }

      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
      }

      public void Uninitialize()
      {
      }
   }

   /// <summary>
   /// OAuth2 clients of a token endpoint: client credentials; the browser grant is not offered.
   /// </summary>
   internal class CommonOAuthServiceImpl : OAuthService, ComponentServiceInterop
   {
      public string Name => "CommonOAuthService";

      public OAuth2SecurityContext CreateOAuth2SecurityContextFromClientCredentials(Uri tokenEndpoint, string clientId, SecureString clientSecret,
         string scope, IDictionary<string, string> customArguments, bool useBasicAuthentication,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         // Copies the custom arguments into a new form, leaving the caller's dictionary unchanged,
         // then sets grant_type, which replaces any grant_type given among them; a null dictionary
         // yields a form holding only the grant.
         var form = new Dictionary<string, string>(customArguments ?? new Dictionary<string, string>()) { ["grant_type"] = "client_credentials" };
         // A null scope adds no scope of its own, so any scope passed in the custom arguments is
         // kept.
         if (scope != null) form["scope"] = scope;
         return new ClientCredentialsSecurityContext(tokenEndpoint, clientId, clientSecret, form, certificateValidationHandler);
      }

      public OAuth2AuthorizationGrantFlow CreateOAuth2AuthorizationGrantFlow(Uri discoveryEndpoint, Uri tokenIssuerEndpoint, string clientId,
         SecureString clientSecret, Uri redirectUri, string scope, IDictionary<string, string> customRedirectArguments, bool useBasicAuthentication,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         throw new NotSupportedException("Sign-in in the browser is not available.");
      }

      /// <summary>
      /// Asks the token endpoint for a new access token on every call, with the client's id and secret.
      /// </summary>
      private class ClientCredentialsSecurityContext : OAuth2SecurityContext
      {
         private readonly Uri _tokenEndpoint;
         private readonly string _clientId;
         private readonly SecureString _clientSecret;
         private readonly IDictionary<string, string> _form;
         private readonly IServerCertificateValidationHandler _handler;

         public ClientCredentialsSecurityContext(Uri tokenEndpoint, string clientId, SecureString clientSecret, IDictionary<string, string> form,
            IServerCertificateValidationHandler handler)
         {
            _tokenEndpoint = tokenEndpoint;
            _clientId = clientId;
            _clientSecret = clientSecret;
            _form = form;
            _handler = handler;
         }

         public OAuth2BearerToken GetOAuth2BearerToken()
         {
            // Creates a new client and request on each call, disposes both at the end, and caches
            // no token between calls.
            using (var client = VApiRuntimeHelper.CreateHttpClient(_handler))
            using (var request = new HttpRequestMessage(HttpMethod.Post, _tokenEndpoint) { Content = new FormUrlEncodedContent(_form) })
            {
               // The Basic credentials are the Base64 of clientId:secret in UTF-8; for id a and
               // secret b, "a:b" is sent as YTpi.
               request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                  Convert.ToBase64String(Encoding.UTF8.GetBytes(_clientId + ":" + CommonUtil.ConvertSecureStringToString(_clientSecret))));
               // Blocks the calling thread on the async send and read.
               var response = client.SendAsync(request).GetAwaiter().GetResult();
               // The body is read before the status check so that a failed request's body reaches
               // the exception.
               var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
               if (!response.IsSuccessStatusCode)
               {
                  throw new CommonOAuthException($"The token request failed: {(int)response.StatusCode} {response.StatusCode}.", body, body);
               }

               var json = JsonDocument.Parse(body).RootElement;
               // Returns a property's text (a number's raw digits or a string's value), or null
               // when the property is absent.
               string Text(string name) => json.TryGetProperty(name, out var value) ? value.ToString() : null;
               // Scope is split on spaces, so "read write" gives two entries. An expires_in of
               // 3600 gives a ValidUntil one hour after now, in local time; a missing or
               // non-integer value leaves it null.
               return new OAuth2BearerToken
               {
                  AccessToken = Text("access_token"),
                  OpenIdToken = Text("id_token"),
                  Scope = Text("scope")?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries),
                  ValidUntil = int.TryParse(Text("expires_in"), out var seconds) ? DateTime.Now.AddSeconds(seconds) : (DateTime?)null
               };
            }
         }

         /// <summary>
         /// Has nothing to release; each token request disposes its own client and message.
         /// </summary>
         public void Dispose()
         {
         }
      }
   }
}
