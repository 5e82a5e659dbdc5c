/*
 * Rewrites the SOAP action of outgoing requests and leaves replies untouched. When
 * _isVsanVersion66 is set, any existing action becomes a fixed 6.6 action. Then, if the action
 * contains one of the listed version strings, the message action is dropped and a SOAPAction HTTP
 * header carrying that version is added instead.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace EvteTo.Vsan.Views
{
    internal class SoapInterceptor : IClientMessageInspector
    {
        private static readonly List<string> VsanVersionWithSpace = new List<string> { "vSAN 6.7U3", "vSAN 7.0U1", "vSAN 7.0U2", "vSAN 7.0U3" };
        private readonly bool _isVsanVersion66;

        public SoapInterceptor(bool isVsanVersion66) => _isVsanVersion66 = isVsanVersion66;

        /// <summary>
        /// If the message has no HTTP request property, the action is still cleared but no header
        /// is added.
        /// </summary>
        private void UpdateHeaderWithSpace(ref Message request,string version)
        {
            request.Headers.Action = null;
            if(request.Properties.TryGetValue(HttpRequestMessageProperty.Name,out var value))
            {
                ((HttpRequestMessageProperty)value).Headers.Add("SOAPAction:urn:vsan/" + version);
            }
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The fixed 6.6 action contains none of the listed strings, so after this rewrite the
            // loop below never matches.
            if (_isVsanVersion66 && request.Headers.Action != null)
                request.Headers.Action = "urn:vsan/6.6";
            if (request.Headers.Action != null)
            {
                foreach (var vsanVersion in VsanVersionWithSpace)
                {
                    if (request.Headers.Action.Contains(vsanVersion))
                    {
                        UpdateHeaderWithSpace(ref request, vsanVersion);
                        break;
                    }
                }
            }
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
    }
}
