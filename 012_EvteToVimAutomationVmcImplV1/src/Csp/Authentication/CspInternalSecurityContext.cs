/*
 * Gets an OAuth bearer token from a CSP Internal login endpoint by posting a username and password
 * as JSON and reading a token back. Create builds the HTTPS login URL, and the constructor
 * serializes the credentials once, keeping the JSON body for reuse. Each GetOAuth2BearerToken call
 * performs a fresh login, blocking on the async request, and wraps the returned token. The single
 * HttpClient is reused across logins until Dispose is called.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication
{
    public class CspInternalSecurityContext : VcsOAuthSecurityContextInterop
    {
        private readonly HttpClient _client;
        private readonly Uri _loginUrl;
        private readonly string _loginRequest;

        /// <summary>
        /// Only the host varies: the scheme, port 8000 and the login path are fixed.
        /// </summary>
        public static VcsOAuthSecurityContextInterop Create(string hostname, string username, string password)
        {
            // CSP Internal is on port 8000; the password goes over HTTPS.
            UriBuilder uriBuilder = new UriBuilder(
                "https",
                hostname,
                8000,
                "csp/gateway/am/api/login");

            return new CspInternalSecurityContext(uriBuilder.Uri, username, password);
        }

        public CspInternalSecurityContext(Uri loginUrl, string username, string password)
        {
            _client = new HttpClient();
            _loginUrl = loginUrl;

            var loginRequest = new LoginRequest
            {
                username = username,
                password = password
            };
            // The body is built once here and resent unchanged by every later login.
            _loginRequest = loginRequest.ToJsonString();

            // CSP Internal authenticates using username/password, so this context
            // uses the credential type of a service app.
            // We set the VcsServer to the hostname from the supplied Login URL.
            VcsServer = loginUrl.Host;

            Type = VcsOAuthSecurityContextType.ClientSecret;

            // The username stands in as the app id because this login has no separate application
            // identifier.
            AppId = username;
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        public OAuth2BearerToken GetOAuth2BearerToken()
        {
            // This blocks the calling thread until the request finishes. GetResult rethrows the
            // original exception, such as an HttpRequestException from a failed status, rather
            // than wrapping it in an AggregateException.
            string token = Login(_loginRequest).GetAwaiter().GetResult();
            return new OAuth2BearerToken
            {
                AccessToken = token
            };
        }

        private async Task<string> Login(string bodyString)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, _loginUrl);

            // This object sets a number of headers for us including Content-Type and Content-Length.
            StringContent body = new StringContent(bodyString, System.Text.Encoding.Default, "application/json");
            requestMessage.Content = body;

            // The frontend doesn't permit Expect: 100-Continue. The POST would be rejected with
            // a 411 Length Required response.
            requestMessage.Headers.ExpectContinue = false;
            
            HttpResponseMessage response = await _client.SendAsync(requestMessage);
            // A non-2xx status throws before the body is read, so a rejected login never yields a
            // token.
            response.EnsureSuccessStatusCode();
            using (Stream responseContent = await response.Content.ReadAsStreamAsync())
            {
                using (StreamReader sr = new StreamReader(responseContent))
                {
                    using (JsonReader jsonReader = new JsonTextReader(sr))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        // Only cspAuthToken is mapped and other response fields are ignored. If
                        // that field is absent, the returned token is null.
                        LoginResponse responseObj = serializer.Deserialize<LoginResponse>(jsonReader);
                        return responseObj.cspAuthToken;
                    }
                }
            }
        }

        /// <summary>
        /// The property names are lowercase because the serializer writes them as-is, and they must
        /// match the JSON field names the endpoint expects.
        /// </summary>
        private class LoginRequest
        {
            public string username { get; set; }
            public string password { get; set; }

            public string ToJsonString()
            {
                JsonSerializer serializer = new JsonSerializer();
                using (TextWriter w = new StringWriter())
                {
                    using (JsonWriter jsonWriter = new JsonTextWriter(w))
                    {
                        serializer.Serialize(jsonWriter, this);
                    }
                    // The string is read after the JsonWriter's using block has closed it, so any
                    // buffered output has been flushed into the StringWriter.
                    return w.ToString();
                }
            }
        }

        private class LoginResponse
        {
            public string cspAuthToken { get; set; }
        }

        public string VcsServer { get; }
        public VcsOAuthSecurityContextType Type { get; }
        /// <summary>
        /// This is never assigned here, so it reads as null.
        /// </summary>
        public string ApiTokenPreview { get; }
        public string AppId { get; }
    }
}
