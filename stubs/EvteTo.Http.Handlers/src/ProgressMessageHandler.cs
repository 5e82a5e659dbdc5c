// Stand-in for the maker's HTTP progress handler library: reports bytes sent and received.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace EvteTo.Http.Handlers
{
   public class HttpProgressEventArgs : ProgressChangedEventArgs
   {
      public HttpProgressEventArgs(int progressPercentage, object userToken, long bytesTransferred, long? totalBytes)
         : base(progressPercentage, userToken)
      {
         BytesTransferred = bytesTransferred;
         TotalBytes = totalBytes;
      }

      public long BytesTransferred { get; }

      public long? TotalBytes { get; }
   }

   /// <summary>
   /// Raises HttpSendProgress while a request body is written and HttpReceiveProgress while a
   /// response body is read.
   /// </summary>
   public class ProgressMessageHandler : DelegatingHandler
   {
      public ProgressMessageHandler(HttpMessageHandler innerHandler) : base(innerHandler)
      {
      }

      public event EventHandler<HttpProgressEventArgs> HttpSendProgress;

      public event EventHandler<HttpProgressEventArgs> HttpReceiveProgress;

      protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
      {
         if (request.Content != null && HttpSendProgress != null)
         {
            request.Content = new ProgressContent(request.Content, (n, total) => HttpSendProgress?.Invoke(request, Args(request, n, total)));
         }

         var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
         if (response.Content != null && HttpReceiveProgress != null)
         {
            response.Content = new ProgressContent(response.Content, (n, total) => HttpReceiveProgress?.Invoke(request, Args(request, n, total)));
         }

         return response;
      }

      private static HttpProgressEventArgs Args(object token, long bytes, long? total)
      {
         return new HttpProgressEventArgs(total > 0 ? (int)(bytes * 100 / total.Value) : 0, token, bytes, total);
      }

      private class ProgressContent : HttpContent
      {
         private readonly HttpContent _inner;
         private readonly Action<long, long?> _report;

         public ProgressContent(HttpContent inner, Action<long, long?> report)
         {
            _inner = inner;
            _report = report;
            foreach (var header in inner.Headers)
            {
               Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
         }

         protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
         {
            long? total = _inner.Headers.ContentLength;
            long sent = 0;
            var buffer = new byte[81920];
            using (var source = await _inner.ReadAsStreamAsync().ConfigureAwait(false))
            {
               int read;
               while ((read = await source.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
               {
                  await stream.WriteAsync(buffer, 0, read).ConfigureAwait(false);
                  sent += read;
                  _report(sent, total);
               }
            }
         }

         protected override bool TryComputeLength(out long length)
         {
            length = _inner.Headers.ContentLength ?? -1;
            return length >= 0;
         }

         protected override void Dispose(bool disposing)
         {
            if (disposing)
            {
               _inner.Dispose();
            }

            base.Dispose(disposing);
         }
      }
   }
}
