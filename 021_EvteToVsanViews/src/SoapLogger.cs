/*
 * Appends outgoing requests and incoming replies, as text, to one log file, and the constructor
 * flags choose which directions are written. Each entry is a header line with the local time, then
 * the message text, then a blank line. Every call opens the file in append mode (creating it if
 * absent) and closes it again, so no handle is kept between messages.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace EvteTo.Vsan.Views
{
    internal class SoapLogger : IClientMessageInspector
    {
        private readonly string _logFilePath;
        private readonly bool _logRequest;
        private readonly bool _logResponse;

        public SoapLogger(string logFilePath, bool logRequest, bool logResponse)
        {
            _logFilePath = logFilePath;
            _logRequest = logRequest;
            _logResponse = logResponse;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (_logRequest)
            {
                var writer = new StreamWriter(new FileStream(_logFilePath, FileMode.Append, FileAccess.Write));
                writer.WriteLine("-----SoapRequest at " + DateTime.Now.ToString());
                writer.WriteLine(request.ToString());
                writer.WriteLine();
                writer.Flush();
                writer.Close();
            }

            // No correlation state is needed, since the reply is logged without reference to its
            // request.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (_logResponse)
            {
                var writer = new StreamWriter(new FileStream(_logFilePath, FileMode.Append, FileAccess.Write));
                writer.WriteLine("-----SoapResponse at " + DateTime.Now.ToString());
                writer.WriteLine(reply.ToString());
                writer.WriteLine();
                writer.Flush();
                writer.Close();
            }
        }
    }
}
