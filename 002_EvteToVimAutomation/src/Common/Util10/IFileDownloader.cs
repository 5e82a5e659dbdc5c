/*
 * Declares a disposable downloader that saves a URI to a local path, either blocking or as a Task,
 * and raises progress and completion events.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using EvteTo.Http.Handlers;

namespace EvteTo.VimAutomation.Common.Util10
{
   public interface IFileDownloader : IDisposable
   {
      event EventHandler<AsyncCompletedEventArgs> DownloadFileCompleted;

      event EventHandler<HttpProgressEventArgs> DownloadProgressChanged;

      void Download(Uri uri, string destinationPath);
      Task DownloadAsync(Uri uri, string destinationPath);
   }
}
