using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;
using System.Threading;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Util10.Certificate;
using EvteTo.VimAutomation.Common.Util10.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Common.Util10
{
   /// <summary>
   /// Builds HttpClient instances on one handler chain: the caller's optional factory wraps the
   /// HttpClientHandler, a DiagnosticProxyHandler wraps that, and the client owns and disposes the
   /// whole chain.
   /// </summary>
   public static class HttpClientUtil
   {
      #region Private static methods

      /// <summary>
      /// Factory method for creating HttpClient handler.
      /// </summary>
      ///
      /// <param name="certificateValidationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      /// <param name="credentials">Username and password used for client authentication.</param>
      /// <param name="cookieContainer">Cookies to be sent with the Http request.</param>
      ///
      /// <returns>HttpClient handler</returns>
      private static HttpClientHandler CreateHttpHandler(
         IServerCertificateValidationHandler certificateValidationHandler,
         NetworkCredential credentials = null,
         CookieContainer cookieContainer = null)
      {
         var handler = new HttpClientHandler();

         if (credentials != null)
         {
            handler.Credentials = credentials;
            // PreAuthenticate lets later requests send the Authorization header up front instead
            // of waiting for a 401 challenge each time.
            handler.PreAuthenticate = true;
         }

         if (cookieContainer != null)
         {
            handler.CookieContainer = cookieContainer;
         }
         else
         {
            // Without a container the handler keeps no cookie state; the session-reuse client
            // relies on this and sends its session cookie as a fixed default header instead.
            handler.UseCookies = false;
         }

         // Any proxy policy other than UseSystemProxy turns proxying off entirely.
         handler.UseProxy = SettingsManager.WebRequestDefaultProxyPolicy == ProxyPolicy.UseSystemProxy;

         // With a null handler the platform's default certificate validation stays in force.
         if (certificateValidationHandler != null)
         {
            handler.ServerCertificateCustomValidationCallback =
               GetCertificateValidationCallbackForHandler(certificateValidationHandler);
         }

         return handler;
      }

      /// <summary>
      /// Maps the handler's BadCertificateAction to a callback for HttpClientHandler, treating
      /// Unset as Ignore. The handler must not be null; CreateHttpHandler checks before calling.
      /// </summary>
      public static Func<HttpRequestMessage, System.Security.Cryptography.X509Certificates.X509Certificate2,
         System.Security.Cryptography.X509Certificates.X509Chain, System.Net.Security.SslPolicyErrors, bool> GetCertificateValidationCallbackForHandler(
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         var action = certificateValidationHandler.BadCertificateAction;
         if(action == BadCertificateAction.Unset)
         {
             action = BadCertificateAction.Ignore;
         }

         Func<HttpRequestMessage, System.Security.Cryptography.X509Certificates.X509Certificate2,
         System.Security.Cryptography.X509Certificates.X509Chain, System.Net.Security.SslPolicyErrors, bool> validationCallback;
         if (action == BadCertificateAction.Ignore)
         {
            validationCallback = HttpClientHandler.DangerousAcceptAnyServerCertificateValidator;
         }
         else if (action == BadCertificateAction.Ignore)
         {
            validationCallback = null;
         }
         else
         {
            // The validation handler is consulted only for certificates with policy errors; a
            // chain that validates cleanly is accepted without it. The request URI is passed so
            // the handler can match the target.
            validationCallback = (sender, certificate, chain, errors) =>
               (errors == System.Net.Security.SslPolicyErrors.None) || certificateValidationHandler.ValidateRemoteCertificate(
                  sender.RequestUri, certificate, chain, errors);
         }

         return validationCallback;
      }

      /// <summary>
      /// Factory method creating configured HttpClient object.
      /// </summary>
      ///
      /// <param name="handler">HttpClient handler.</param>
      /// <param name="clientFactory">Factory for building an HttpMessageHandler </param>
      ///
      /// <returns>HttpClient object.</returns>
      private static HttpClient CreateHttpClient(HttpMessageHandler handler, Func<HttpMessageHandler, HttpMessageHandler> clientFactory)
      {
         // The factory receives the bare HttpClientHandler, so its handlers sit below the
         // diagnostic handler added next.
         if (clientFactory != null)
         {
            handler = clientFactory(handler);
         }

         // Added last so it is the outermost handler and runs before any handler from the factory.
         handler = new DiagnosticProxyHandler(handler);

         // disposeHandler: true makes the client own the chain, so the handler must not be reused
         // after the client is disposed. The timeout comes from settings in milliseconds; the
         // download and upload helpers replace it afterwards.
         var client = new HttpClient(handler, disposeHandler: true)
         {
            Timeout = TimeSpan.FromMilliseconds(SettingsManager.WebOperationTimeoutMs),
            DefaultRequestHeaders =
            {
               // It is good to modify the HTTP message's User-Agent string
               // as it can then be used for tracking purposes.
               UserAgent = {new ProductInfoHeaderValue(new ProductHeaderValue("PowerCLI"))}
            }
         };

         return client;
      }

      #endregion

      /// <summary>
      /// Client with no credentials and no cookie state.
      /// </summary>
      public static HttpClient CreateHttpClient(IServerCertificateValidationHandler certificateValidationHandler,
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory = null)
      {
         var handler = CreateHttpHandler(certificateValidationHandler);
         return CreateHttpClient(handler, clientFactory);
      }

      /// <summary>
      /// Creates HttpClient configured with cookie container.
      /// </summary>
      /// <param name="cookieContainer">Container holding the session cookie.</param>
      /// <param name="certificateValidationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      ///
      /// <returns>HttpClient object configured to carry HTTP state.</returns>
      public static HttpClient CreateHttpClientWithCookieContainer(
         IServerCertificateValidationHandler certificateValidationHandler,
         CookieContainer cookieContainer,
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory = null)
      {
         // The container is shared by reference, so cookies set by responses become visible to
         // every other holder of it.
         var handler = CreateHttpHandler(certificateValidationHandler, null, cookieContainer);
         return CreateHttpClient(handler, clientFactory);
      }

      /// <summary>
      /// HttpClient factory for creating client which supports session authentication.
      /// </summary>
      ///
      /// <param name="certificateValidationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      /// <param name="credentials">Credentials to be used for authentication.</param>
      ///
      /// <returns>PowerCLI HTTP client.</returns>
      public static HttpClient CreateHttpClientWithNetworkCredential(
         IServerCertificateValidationHandler certificateValidationHandler, NetworkCredential credentials,
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory = null)
      {
         var handler = CreateHttpHandler(certificateValidationHandler, credentials);
         return CreateHttpClient(handler, clientFactory);
      }

      /// <summary>
      /// HttpClient factory for creating client which supports session authentication.
      /// </summary>
      ///
      /// <param name="username">User name to be authenticated.</param>
      /// <param name="password">Password for username.</param>
      /// <param name="certificateValidationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      ///
      /// <returns>PowerCLI HTTP client.</returns>
      public static HttpClient CreateHttpClientWithCredentialAuth(
         IServerCertificateValidationHandler certificateValidationHandler, string username, SecureString password,
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory = null)
      {
         var credentials = new NetworkCredential(username, password);
         // The credentials reach the handler with PreAuthenticate on; see CreateHttpHandler.
         return CreateHttpClientWithNetworkCredential(certificateValidationHandler, credentials, clientFactory);
      }

      /// <summary>
      /// HttpClient factory for creating client which reuses existing session.
      /// </summary>
      ///
      /// <param name="sessionSecret">Session secret to be used for reusing session.</param>
      /// <param name="certificateValidationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      ///
      /// <returns>PowerCLI HTTP client.</returns>
      public static HttpClient CreateHttpClientWithSessionReuse(
         IServerCertificateValidationHandler certificateValidationHandler, string sessionSecret,
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory = null)
      {
         var handler = CreateHttpHandler(certificateValidationHandler);

         var client = CreateHttpClient(handler, clientFactory);
         // Sent as a default header, so the session goes with every request this client makes; the
         // handler's own cookie handling is off for this client.
         client.DefaultRequestHeaders.Add("Cookie",
            $"evteto_soap_session={sessionSecret}");

         return client;
      }

      public static IServerCertificateValidationHandler GetValidationHandlerForCertThumbprint(Uri targetUri,
         BadCertificateAction badCertificateAction, IList<string> hostCertThumbprints)
      {
         // A null list yields no handler, which leaves default certificate validation in place
         // (see CreateHttpHandler).
         if (hostCertThumbprints == null)
         {
            return null;
         }
         return new ExpectedHashCertificateValidationHandler(targetUri, badCertificateAction, hostCertThumbprints);
      }

      public static IServerCertificateValidationHandler GetValidationHandlerForCertThumbprint(Uri targetUri,
         BadCertificateAction badCertificateAction, string hostCertThumbprint)
      {
         // A single null thumbprint is treated like a null list, not wrapped as a one-element list
         // holding null.
         return GetValidationHandlerForCertThumbprint(targetUri, badCertificateAction,
            hostCertThumbprint == null ? null : new[] { hostCertThumbprint });
      }

      public static IServerCertificateValidationHandler GetValidationHandlerForCertificate(Uri targetUri,
         BadCertificateAction badCertAction, System.Security.Cryptography.X509Certificates.X509Certificate2[] hostCertificates)
      {
         // Unlike the thumbprint overloads, a null certificate array is passed through rather than
         // yielding a null handler.
         return new ExpectedCertificateValidationHandler(targetUri, badCertAction, hostCertificates);
      }

      /// <summary>
      /// Provides server certificate validation settings for creating WCF HTTP client.
      /// </summary>
      ///
      /// <param name="targetUri">Target server URI.</param>
      /// <param name="certificateValidationHandler">
      /// Handler for callback related to SSL connection validation.
      /// </param>
      ///
      /// <returns>
      /// Tuple with boolean and certificate validation delegate. The boolean value can be:
      /// true - Server certificate validation should be disabled.
      /// false - Server certificate validation should use the custom validation delegate.
      /// </returns>
      public static Tuple<bool, Action<System.Security.Cryptography.X509Certificates.X509Certificate2>> GetWcfCertificateValidationSettings(
         Uri targetUri, IServerCertificateValidationHandler certificateValidationHandler)
      {
         // No handler means no custom delegate, with validation left enabled.
         if (certificateValidationHandler == null)
         {
            return new Tuple<bool, Action<System.Security.Cryptography.X509Certificates.X509Certificate2>>(false, null);
         }

         var badCertificateAction = certificateValidationHandler.BadCertificateAction;
         // Unset is treated as Ignore, matching GetCertificateValidationCallbackForHandler; Ignore
         // returns true, telling the caller to disable validation.
         if(badCertificateAction == BadCertificateAction.Unset)
         {
             badCertificateAction = BadCertificateAction.Ignore;
         }

         Tuple<bool, Action<System.Security.Cryptography.X509Certificates.X509Certificate2>> validationSettings;

         if (badCertificateAction == BadCertificateAction.Ignore)
         {
            validationSettings = new Tuple<bool, Action<System.Security.Cryptography.X509Certificates.X509Certificate2>>(true, null);
         }
         else if (badCertificateAction == BadCertificateAction.Ignore)
         {
            validationSettings = new Tuple<bool, Action<System.Security.Cryptography.X509Certificates.X509Certificate2>>(
               false, null);
         }
         else
         {
            validationSettings = new Tuple<bool, Action<System.Security.Cryptography.X509Certificates.X509Certificate2>>(
               false, certificate =>
               {
                  System.Security.Cryptography.X509Certificates.X509Chain chain;
                  System.Net.Security.SslPolicyErrors errors;
                  // Runs the standard SSL check for the target host first; its chain and errors
                  // are what the handler receives when the check fails.
                  var success = SslConnectionAuthenticationUtil.AuthenticateSslConnection(targetUri.Host, certificate,
                     out chain, out errors);
                  // The validation handler decides how bad cert policy errors will be treated.
                  if (!success && !certificateValidationHandler.ValidateRemoteCertificate(targetUri, certificate, chain,
                     errors))
                  {
                     // Rejection is signalled by throwing, since the delegate returns nothing.
                     ThrowInvalidCertificate(targetUri.Host, certificate.Thumbprint);
                  }
               });
         }

         return validationSettings;
      }

      /// <summary>
      /// Always throws. Host and thumbprint are carried on the exception as well as in the
      /// formatted message.
      /// </summary>
      private static void ThrowInvalidCertificate(string host, string certificateThumbprint)
      {
         var description = string.Format(
            Strings.Client20_HttpClientUtil_InvalidCertificate,
            host, certificateThumbprint);

         throw new InvalidCertificateException("Core_InvalidCertificate_Fail",
            EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.SecurityError,
            description, null, null, null, null,
            host,
            certificateThumbprint);
      }
   }
}
