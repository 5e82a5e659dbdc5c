/*
 * Sets up the HTTP side of vAPI connections for this module. GetClientConfiguration stamps the
 * product name and this assembly's version, and both the User-Agent header set by CreateHttpClient
 * and the JSON-RPC API provider use it. GetVApiHttpConfiguration takes the socket timeout and the
 * system-proxy choice from SettingsManager, and adds the handler factory and certificate callback
 * only when they are given. The overloads without a factory wrap the HTTP message handler in a
 * DiagnosticProxyHandler.
 */
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Util10;
using System;
using System.Net.Http;
using System.Reflection;
using EvteTo.VimAutomation.ViCore.Util10;
using vmwa = evteto.vapi;
using vmweic = EvteTo.VimAutomation.Common.Interop.V1.Certificate;

namespace EvteTo.VimAutomation.Cis.Core.Util10
{
   public static class VApiRuntimeHelper
   {
      public static string POWERCLI_CIS_PRODUCT_NAME = "PowerCLI.Cis";

      #region Dependencies

      public static evteto.vapi.protocol.ClientConfiguration GetClientConfiguration()
      {
         // Only Major, Minor and Build are passed on, so the assembly's revision number never
         // appears in the product version.
         Version powerCliVersion = Assembly.GetExecutingAssembly().GetName().Version;
         return new evteto.vapi.protocol.ClientConfiguration.Builder()
            .SetProductName(POWERCLI_CIS_PRODUCT_NAME)
            .SetProductVersion(new Version(
               powerCliVersion.Major, 
               powerCliVersion.Minor, 
               powerCliVersion.Build))
            .GetConfig();
      }

      public static HttpClient CreateHttpClient(this IServerCertificateValidationHandler certificateValidationHandler)
      {
         HttpClient httpClient = HttpClientUtil.CreateHttpClient(certificateValidationHandler, null);

         string userAgent =
            vmwa.inner.protocol.client.rpc.http.HttpUtil.GetVapiUserAgent(GetClientConfiguration());
         // Any User-Agent values already on the client are cleared, so the header carries only the
         // vAPI agent built from the client configuration.
         httpClient.DefaultRequestHeaders.UserAgent.Clear();
         httpClient.DefaultRequestHeaders.UserAgent.ParseAdd(userAgent);

         return httpClient;
      }

      [Obsolete]
      public static vmwa.protocol.HttpConfiguration GetVApiHttpConfiguration(
         vmweic.IServerCertificateValidationHandler certificateValidationHandler)
      {
         return GetVApiHttpConfiguration(
            certificateValidationHandler,
            (oldHandler) => new Common.Util10.DiagnosticProxyHandler(oldHandler));
      }

      public static vmwa.protocol.HttpConfiguration GetVApiHttpConfiguration(
         vmweic.IServerCertificateValidationHandler certificateValidationHandler, Func<HttpMessageHandler, 
             HttpMessageHandler> clientHandlerFactory)
      {
         var builder = new vmwa.protocol.HttpConfiguration.Builder();
         
         builder.SetSoTimeout(SettingsManager.WebOperationTimeoutMs);
         // Proxy use is a yes-or-no flag: only the UseSystemProxy policy turns it on, and every
         // other policy value turns it off.
         builder.SetUseSystemProxy(SettingsManager.WebRequestDefaultProxyPolicy ==
            ViCore.Types.V1.ProxyPolicy.UseSystemProxy);
         
         // A null factory or handler skips its setter, leaving that setting on the builder
         // untouched.
         if (clientHandlerFactory != null)
         {
            builder.SetClientHandlerFactory(clientHandlerFactory);
         }

         if (certificateValidationHandler != null)
         {
            builder.SetServerCertificateValidationCallback(
               HttpClientUtil.GetCertificateValidationCallbackForHandler(
                  certificateValidationHandler));
         }

         return builder.GetConfig();
      }

      public static vmwa.core.IApiProvider CreateJsonRpcApiProvider(
         string serverUri, 
         vmweic.IServerCertificateValidationHandler certificateValidationHandler)
      {
         return CreateJsonRpcApiProvider(
            serverUri, 
            certificateValidationHandler, 
            (oldHandler) => new DiagnosticProxyHandler(oldHandler));
      }

      public static vmwa.core.IApiProvider CreateJsonRpcApiProvider(
         string serverUri,
         vmweic.IServerCertificateValidationHandler certificateValidationHandler,
         Func<HttpMessageHandler, HttpMessageHandler> clientHandlerFactory)
      {
         // Get the http connection
         var protocolConnectionFactory = new vmwa.protocol.ProtocolConnectionFactory();

         // A new client configuration and HTTP configuration are built on every call, so settings
         // changed in SettingsManager apply to the next provider created.
         var clientConfiguration = GetClientConfiguration();

         var httpConfiguration = GetVApiHttpConfiguration(
            certificateValidationHandler, 
            clientHandlerFactory);

         // Each call opens a new protocol connection and returns the API provider taken from it.
         return protocolConnectionFactory.GetHttpConnection(
            serverUri,
            clientConfiguration,
            httpConfiguration).GetApiProvider();
      }
      #endregion
   }
}
