using System;
using System.ComponentModel;
using System.Net.Http;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.Http.Handlers;

namespace EvteTo.VimAutomation.Common.Util10
{
   /// <summary>
   /// Class with means for downloading (synchronously and asynchronously) files through HTTP(S).
   /// </summary>
   public class HttpDownloadHelper : IDisposable, IFileDownloader
   {
      /// <summary>
      /// Owned by this instance and disposed with it; every constructor replaces its timeout with
      /// an infinite one.
      /// </summary>
      private readonly HttpClient _client;

      #region Events

      /// <summary>
      /// Occurs when a file, downloaded through <see cref="DownloadFileAsync(System.Uri,string,bool)"/>.
      /// </summary>
      public event EventHandler<AsyncCompletedEventArgs> DownloadFileCompleted;

      /// <summary>
      /// Occurs when the progress of an asynchronous file download operation changes.
      /// </summary>
      /// 
      /// <remarks>
      /// This is essentially an interface mirror of the same event when using
      /// asynchronous file downloads from a .NET <see cref="System.Net.WebClient"/> instance.
      /// </remarks>
      public event EventHandler<HttpProgressEventArgs> DownloadProgressChanged;

      #endregion

      #region Constructor

      protected HttpDownloadHelper(string username, SecureString password, IServerCertificateValidationHandler validationHandler)
      {
         _client = HttpClientUtil.CreateHttpClientWithCredentialAuth(validationHandler, username, password, ProgressEnabledClientFactory);
         ConfigureClient(_client);
      }

      protected HttpDownloadHelper(string sessionSecret, IServerCertificateValidationHandler validationHandler)
      {
         _client = HttpClientUtil.CreateHttpClientWithSessionReuse(validationHandler, sessionSecret, ProgressEnabledClientFactory);
         ConfigureClient(_client);
      }

      protected HttpDownloadHelper(IServerCertificateValidationHandler validationHandler)
      {
         _client = HttpClientUtil.CreateHttpClient(validationHandler, ProgressEnabledClientFactory);
         ConfigureClient(_client);
      }

      #endregion

      /// <summary>
      /// The infinite timeout replaces the settings-based one set in HttpClientUtil, so a long
      /// download is never cut off by a client timeout.
      /// </summary>
      private static void ConfigureClient(HttpClient client)
      {
         client.Timeout = Timeout.InfiniteTimeSpan;
      }

      #region Client factories

      /// <summary>
      /// Creates <see cref="HttpDownloadHelper"/> instance, configured with credential authentication.
      /// </summary>
      /// 
      /// <param name="validationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      /// <param name="username">Credential used to create secure session with the server.</param>
      /// <param name="password">Credential used to create secure session with the server.</param>
      public static HttpDownloadHelper CreateClientWithCredentialAuth(IServerCertificateValidationHandler validationHandler, string username, SecureString password)
      {
         return new HttpDownloadHelper(username, password, validationHandler);
      }

      /// <summary>
      /// Creates <see cref="HttpDownloadHelper"/> instance, configured (via cookie container) to reuse existing session.
      /// </summary>
      /// 
      /// <param name="validationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      /// <param name="sessionSecret">Session secret representing session with the server.</param>
      public static HttpDownloadHelper CreateClientWithSessionReuse(IServerCertificateValidationHandler validationHandler, string sessionSecret)
      {
         return new HttpDownloadHelper(sessionSecret, validationHandler);
      }

      /// <summary>
      /// Creates <see cref="HttpDownloadHelper"/> instance, without any HTTP state.
      /// </summary>
      /// 
      /// <param name="validationHandler">
      /// Allows specifying how: bad certificates errors, warnings and OK should be treated.
      /// </param>
      public static HttpDownloadHelper CreateSessionlessClient(IServerCertificateValidationHandler validationHandler)
      {
         return new HttpDownloadHelper(validationHandler);
      }

      #endregion

      /// <summary>
      /// Called from the constructor while the client is built; subscribes this instance to the
      /// received-bytes progress of every response read through this client.
      /// </summary>
      private HttpMessageHandler ProgressEnabledClientFactory(HttpMessageHandler handler)
      {
         var progressEnabledHandler = new ProgressMessageHandler(handler);
         progressEnabledHandler.HttpReceiveProgress += OnReceiveProgressChanged;
         return progressEnabledHandler;
      }

      #region Download API

      /// <summary>
      /// Asynchronously downloads a file from the specified <paramref name="uri"/> to a local file specified
      /// by <paramref name="destinationPath"/>.
      /// </summary>
      /// 
      /// <param name="uri">URI of the file to download.</param>
      /// <param name="destinationPath">The local path where the file will be downloaded.</param>
      /// <param name="usePostHttpMethod">
      /// Should the HTTP POST method be used to download the file.
      /// </param>
      public void DownloadFileAsync(Uri uri, string destinationPath, bool usePostHttpMethod)
      {
         // Despite its name this blocks until the file is written. Download failures are not
         // thrown: success and failure alike are reported only through DownloadFileCompleted, with
         // Error null on success.
         Exception error = null;

         try
         {
            // The destination is created or truncated before the request is sent, so a failed
            // request leaves an empty file behind.
            using (var destinationFile = System.IO.File.Create(destinationPath))
            {
               System.IO.Stream downloadStream;
               if (usePostHttpMethod)
               {
                  var packageDownloadMessage = new HttpRequestMessage(HttpMethod.Post, uri);
                  // ResponseHeadersRead returns once headers arrive, so the status is checked next
                  // and the body is streamed straight into the file.
                  var packageDownloadResponse = _client
                     .SendAsync(packageDownloadMessage, HttpCompletionOption.ResponseHeadersRead)
                     .GetAwaiter().GetResult();
                  packageDownloadResponse.EnsureSuccessStatusCode();
                  downloadStream = packageDownloadResponse.Content.ReadAsStreamAsync().GetAwaiter().GetResult();

               }
               else
               {
                  // GetStreamAsync throws on a non-success status, matching the explicit check in
                  // the POST branch.
                  downloadStream = _client.GetStreamAsync(uri).GetAwaiter().GetResult();
               }

               downloadStream.CopyTo(destinationFile);
            }
         }
         catch (Exception ex)
         {
            error = ex;
         }

         if(DownloadFileCompleted != null)
         {
            DownloadFileCompleted(
               this,
               new AsyncCompletedEventArgs(error, cancelled: false, userState: null));
         }
      }

      /// <summary>
      /// Blocking synchronous file download.
      /// </summary>
      public void Download(Uri uri, string destinationPath)
      {
         // With this handler attached, DownloadAsync reports failures through the event instead of
         // throwing, and raises no event on success, so error stays null then.
         Exception error = null;

         // Attach to the download complete event and take care of the result
         EventHandler<AsyncCompletedEventArgs> handler = (sender, args) => { error = args.Error; };

         DownloadFileCompleted += handler;

         DownloadAsync(uri, destinationPath).Wait();

         // Detached before rethrowing so the captured handler does not outlive this call.
         DownloadFileCompleted -= handler;

         if (error != null)
         {
            throw error;
         }
      }

      /// <summary>
      /// Downloads <paramref name="uri"/> to <paramref name="destinationPath"/>.
      /// </summary>
      public async Task DownloadAsync(Uri uri, string destinationPath)
      {
         // Only failures raise DownloadFileCompleted here; success completes silently. With no
         // subscribers the exception propagates instead.
         try
         {
            using (var destinationFile = System.IO.File.Create(destinationPath))
            {
               var input = await _client.GetStreamAsync(uri);
               input.CopyTo(destinationFile);
            }
         }
         catch (Exception exc)
         {
            // Copied to a local so an unsubscription between the check and the call cannot cause a
            // null invocation.
            var completed = DownloadFileCompleted;
            if (completed == null)
               throw;
            completed.Invoke(this, new AsyncCompletedEventArgs(exc, false, null));
         }
      }
      #endregion

      #region Event raisers

      protected virtual void OnReceiveProgressChanged(object sender, HttpProgressEventArgs e)
      {
         if (DownloadProgressChanged != null)
            DownloadProgressChanged(this, e);
      }

      #endregion

      #region IDispose

      private bool disposedValue = false;

      /// <summary>
      /// Repeated calls dispose the client only once.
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
