/*
 * Builds an uploader that sends a local file with HTTP PUT as an octet-stream body and reports
 * send progress and completion through events. Each constructor gets its client from
 * HttpClientUtil, passing a factory that wraps the handler chain in a ProgressMessageHandler whose
 * send progress is forwarded to UploadProgressChanged. The client's timeout is then made infinite.
 * Upload blocks on UploadAsync, which raises UploadFileCompleted on success and on failure.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.Http.Handlers;

namespace EvteTo.VimAutomation.Common.Util10
{
   /// <summary>
   /// Class with means for uploading files through HTTP(S).
   /// </summary>
   public class HttpUploadHelper : IDisposable, IFileUploader
   {

      /// <summary>
      /// Created once per helper and reused by every upload; released by Dispose together with its
      /// handler chain.
      /// </summary>
      private readonly HttpClient _client;

      #region Events

      /// <summary>
      /// Occurs when the progress of an upload operation changes.
      /// </summary>
      public event EventHandler<HttpProgressEventArgs> UploadProgressChanged;

      /// <summary>
      /// Occurs when an asynchronous file upload operation completes.
      /// </summary>
      public event EventHandler<AsyncCompletedEventArgs> UploadFileCompleted;

      #endregion

      #region Constructor

      private HttpUploadHelper(
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         // Order matters: the caller's factory wraps the base handler first, and the progress
         // handler wraps that result. HttpClientUtil then adds DiagnosticProxyHandler outermost,
         // so a request passes diagnostics, then progress, then the caller's handler.
         Func<HttpMessageHandler, HttpMessageHandler> wrappedClientFactory =
            handler =>
            {
               var messageHandler = handler;

               // With a null factory, only the progress wrapper is applied.
               if (clientFactory != null)
               {
                  messageHandler = clientFactory(messageHandler);
               }

               return ProgressEnabledClientFactory(messageHandler);
            };

         // Sessionless: no credentials are set and cookies are turned off on the handler.
         _client = HttpClientUtil.CreateHttpClient(certificateValidationHandler, wrappedClientFactory);
         ConfigureClient(_client);
      }

      private HttpUploadHelper(
         string username,
         SecureString password,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         // The credentials go into a NetworkCredential with pre-authentication enabled.
         _client = HttpClientUtil.CreateHttpClientWithCredentialAuth(certificateValidationHandler, username, password, ProgressEnabledClientFactory);
         ConfigureClient(_client);
      }

      private HttpUploadHelper(
         string sessionSecret,
         IServerCertificateValidationHandler certificateValidationHandler)
      {
         // The session secret is sent as a fixed Cookie header on every request, not through a
         // cookie container.
         _client = HttpClientUtil.CreateHttpClientWithSessionReuse(certificateValidationHandler, sessionSecret, ProgressEnabledClientFactory);
         ConfigureClient(_client);
      }

      #endregion

      private static void ConfigureClient(HttpClient client)
      {
         // NOTE: We have seen problems with the contract stream URL having invalid time-base expiration period. Not having timeout
         // should guarantee that the upload will succeed.
         client.Timeout = Timeout.InfiniteTimeSpan;
      }

      public static HttpUploadHelper CreateClientWithCredentialAuth(
         IServerCertificateValidationHandler validationHandler,
         string username,
         SecureString password)
      {
         return new HttpUploadHelper(username, password, validationHandler);
      }

      public static HttpUploadHelper CreateClientWithSessionReuse(
         IServerCertificateValidationHandler validationHandler,
         string sessionSecret)
      {
         return new HttpUploadHelper(sessionSecret, validationHandler);
      }

      /// <summary>
      /// This is the only factory that lets the caller insert a custom handler.
      /// </summary>
      public static HttpUploadHelper CreateSessionlessClient(
         IServerCertificateValidationHandler validationHandler,
         Func<HttpMessageHandler, HttpMessageHandler> clientFactory = null)
      {
         return new HttpUploadHelper(clientFactory, validationHandler);
      }

      /// <summary>
      /// An instance method, so the subscription ties the handler's send progress to this helper's
      /// event. Receive progress is not forwarded.
      /// </summary>
      private HttpMessageHandler ProgressEnabledClientFactory(HttpMessageHandler handler)
      {
         var progressEnabledHandler = new ProgressMessageHandler(handler);
         progressEnabledHandler.HttpSendProgress += OnUploadProgressChanged;
         return progressEnabledHandler;
      }

      /// <summary>
      /// Blocking synchronous file upload.
      /// </summary>
      public string Upload(string source, Uri destinationUrl)
      {
         Exception ex = null;

         // Captures any error the completion event reports during the call below.
         EventHandler<AsyncCompletedEventArgs> asyncInvocationHandler = (sender, args) => { ex = args.Error; };

         UploadFileCompleted += asyncInvocationHandler;

         // GetResult rethrows a failure from UploadAsync as the original exception, not wrapped in
         // an AggregateException.
         var result = UploadAsync(source, destinationUrl).GetAwaiter().GetResult();

         UploadFileCompleted -= asyncInvocationHandler;

         if (ex != null)
         {
            throw ex;
         }

         return result;
      }

      /// <summary>
      /// Asynchronously uploads the specified file from the local machine to the specified resource.
      /// </summary>
      ///
      /// <param name="source">Source file name.</param>
      /// <param name="destinationUrl">Destination URL.</param>
      ///
      /// <returns>
      /// Returns the result of the asynchronous operation.
      /// </returns>
      public async Task<string> UploadAsync(string source, Uri destinationUrl)
      {
         try
         {
            var uploadMessage = new HttpRequestMessage(HttpMethod.Put, destinationUrl);

            // The file stays open until the response body is read, because StreamContent reads
            // from it while the request is sent. A missing file throws here and takes the catch
            // path.
            using (var fileStream = new FileStream(source, FileMode.Open, FileAccess.Read))
            {
               uploadMessage.Content = new StreamContent(fileStream);
               uploadMessage.Content.Headers.Add("Content-Type", "application/octet-stream");

               // With the default completion option the response body is buffered before the await
               // returns. A non-success status makes the next line throw HttpRequestException.
               var uploadResponse = await _client.SendAsync(uploadMessage);
               uploadResponse.EnsureSuccessStatusCode();

               // The server's response body becomes the string returned to the caller.
               var result = await uploadResponse.Content.ReadAsStringAsync();

               UploadFileCompleted?.Invoke(this, new AsyncCompletedEventArgs(error: null, cancelled: false, userState: null));

               return result;
            }
         }
         catch (Exception ex)
         {
            // Subscribers are told about the failure first, then the exception is rethrown with
            // its stack trace kept.
            UploadFileCompleted?.Invoke(this, new AsyncCompletedEventArgs(ex, cancelled: false, userState: null));
            throw;
         }
      }

      #region Event raisers

      protected virtual void OnUploadProgressChanged(object sender, HttpProgressEventArgs e)
      {
         // The sender is replaced with this helper, so subscribers don't see the internal progress
         // handler.
         UploadProgressChanged?.Invoke(this, e);
      }

      #endregion

      #region IDispose

      private bool disposedValue = false;

      /// <summary>
      /// The flag makes repeated calls do nothing after the first.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         if (!disposedValue)
         {
            if (disposing)
            {
               _client.Dispose();
            }

            disposedValue = true;
         }
      }

      public void Dispose()
      {
         Dispose(true);
      }

      #endregion
   }
}
