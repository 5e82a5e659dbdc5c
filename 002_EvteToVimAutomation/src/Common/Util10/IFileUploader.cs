using System;
using System.ComponentModel;
using System.Threading.Tasks;
using EvteTo.Http.Handlers;

namespace EvteTo.VimAutomation.Common.Util10
{
   /// <summary>
   /// Uploader of files to a remote VI endpoint via HTTP(s)
   /// </summary>
   public interface IFileUploader : IDisposable
   {
      /// <summary>
      /// Event fired when upload progress information is available
      /// </summary>
      event EventHandler<HttpProgressEventArgs> UploadProgressChanged;

      /// <summary>
      /// Event fired when the file has been uploaded
      /// </summary>
      event EventHandler<AsyncCompletedEventArgs> UploadFileCompleted;

      ///<summary>
      /// Uploads file to the remote endpoint
      ///</summary>
      ///<param name="source">The source local path to upload</param>
      ///<param name="destinationUrl">The destination URL to upload to</param>
      ///<returns>The destination URL that was uploaded to</returns>
      string Upload(string source, Uri destinationUrl);

      ///<summary>
      /// Asynchronously uploads file to the remote endpoint
      ///</summary>
      ///<param name="source">The source local path to upload</param>
      ///<param name="destinationUrl">The destination URL to upload to</param>
      ///<returns>The destination URL that was uploaded to</returns>
      Task<string> UploadAsync(string source, Uri destinationUrl);
   }
}
