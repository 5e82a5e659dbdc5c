/*
 * Writes SMS SOAP traffic to a text file for debugging. Each request or reply becomes one block
 * headed by a local timestamp, followed by a blank line. The session-cookie value is masked before
 * the text is written.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   /// <summary>
   /// Appends request and reply text to a file. The file is opened and closed on each message, and
   /// concurrent calls are serialised by a lock.
   /// </summary>
   internal class SmsSoapLogger : System.ServiceModel.Dispatcher.IClientMessageInspector
   {
      /// <summary>
      /// Static, so every logger instance in the process shares one lock, even when the instances
      /// use different file paths.
      /// </summary>
      private static readonly object LogFileLock = new object();
      private readonly string _logFilePath;
      private readonly bool _logRequest;
      private readonly bool _logResponse;

      public SmsSoapLogger(string logFilePath, bool logRequest, bool logResponse)
      {
         _logFilePath = logFilePath;
         _logRequest = logRequest;
         _logResponse = logResponse;
      }
      
      public object BeforeSendRequest(ref Message request, IClientChannel channel)
      {
         if (_logRequest)
         {
            lock (LogFileLock)
            {
               // FileMode.Append creates the file if it is missing. A bad path or an I/O error
               // throws out of this inspector call.
               var writer = new StreamWriter(new FileStream(_logFilePath, FileMode.Append, FileAccess.Write));
               writer.WriteLine("-----SoapRequest at " + DateTime.Now);
               writer.WriteLine(MaskSessionCookie(request.ToString()));
               writer.WriteLine();
               writer.Flush();
               writer.Close();
            }
         }

         return null;
      }

      public void AfterReceiveReply(ref Message reply, object correlationState)
      {
         if (_logResponse)
         {
            lock (LogFileLock)
            {
               var writer = new StreamWriter(new FileStream(_logFilePath, FileMode.Append, FileAccess.Write));
               writer.WriteLine("-----SoapResponse at " + DateTime.Now);
               writer.WriteLine(MaskSessionCookie(reply.ToString()));
               writer.WriteLine();
               writer.Flush();
               writer.Close();
            }
         }
      }

      /// <summary>
      /// Null or empty input is returned unchanged. Otherwise the text between each opening
      /// vcSessionCookie tag, with any attributes, and its closing tag becomes eight asterisks. For
      /// example, &lt;vcSessionCookie&gt;abc&lt;/vcSessionCookie&gt; becomes
      /// &lt;vcSessionCookie&gt;********&lt;/vcSessionCookie&gt;.
      /// </summary>
      private static string MaskSessionCookie(string message)
      {
         if (string.IsNullOrEmpty(message))
         {
            return message;
         }

         return Regex.Replace(message, "(<vcSessionCookie[^>]*>)[^<]*(</vcSessionCookie>)", "$1********$2");
      }
   }
}
