/*
 * Wraps an inner HTTP handler so that, during a diagnostic session, each request and its response
 * are written to the diagnostics log. SendAsync forwards the call first and traces both messages
 * afterwards. Each message is logged twice: once as the raw object and once as text laid out like
 * an HTTP message. Both entries carry the same hash-code suffix, so a reader can match the object
 * dump to its formatted form.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Common.Util10
{
   public class DiagnosticProxyHandler : DelegatingHandler
   {
      /// <summary>
      /// Looked up on every access rather than stored, so the handler uses whichever diagnostic
      /// service the core service factory holds at that moment.
      /// </summary>
      protected DiagnosticService Diagnostics => CoreServiceFactory.CoreService.Diagnostics;

      public DiagnosticProxyHandler(HttpMessageHandler innerHandler)
         : base(innerHandler)
      {
      }

      protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
      {
         // The request is traced only after the response returns, so an exception from the inner
         // handler skips tracing for both messages.
         var response = await base.SendAsync(request, cancellationToken);
         if (Diagnostics.IsDiagnosticSession)
         {
            TraceRequest(request);
            TraceResponse(response);
         }

         return response;
      }

      private void TraceRequest(HttpRequestMessage request)
      {
         Diagnostics.WriteInfo($"{nameof(HttpRequestMessage)}#{request.GetHashCode()}", request);

         var formatted = new StringBuilder()
            .Append($"{request.Method.Method} {request.RequestUri} HTTP/{request.Version}\r\n")

            // See RFC 2616, Section 14.23: http://www.ietf.org/rfc/rfc2616.txt
            .Append($"Host: {request.RequestUri.Host}{(request.RequestUri.IsDefaultPort ? "" : $":{request.RequestUri.Port}")}\r\n")

            .Append($"{request.Headers}{request.Content?.Headers}\r\n")

            .Append($"{request.Content?.ReadAsStringAsync().Result}")
            .ToString();

         Diagnostics.WriteInfo($"Formatted {nameof(HttpRequestMessage)}#{request.GetHashCode()}\r\n{formatted}");
      }

      private void TraceResponse(HttpResponseMessage response)
      {
         Diagnostics.WriteInfo($"{nameof(HttpResponseMessage)}#{response.GetHashCode()}", response);

         // The status code is printed as its number, so NotFound appears as 404.
         var formatted = new StringBuilder()
            .Append($"HTTP/{response.Version} {(int)response.StatusCode:D} {response.ReasonPhrase}\r\n")
            .Append($"{response.Headers}{response.Content?.Headers}\r\n")
            .Append($"{response.Content?.ReadAsStringAsync().Result}")
            .ToString();

         Diagnostics.WriteInfo($"Formatted {nameof(HttpResponseMessage)}#{response.GetHashCode()}\r\n{formatted}");
      }
   }
}
