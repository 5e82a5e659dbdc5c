/*
 * Before each outgoing request, sets the SOAP action and the HTTP SOAPAction header to urn:srm0/
 * plus a negotiated version, and leaves replies untouched. That version is the lower of the
 * client's ApiVersion and a binding version read once from SrmPortType's public instance methods,
 * or 2.0 when the client reports no ApiVersion.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Reflection;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using EvteTo.VimAutomation.Srm.Views;
using EvteTo.VimAutomation.Srm.Views.Utils;

public class SoapActionHeaderInterceptor : IClientMessageInspector
{
   private SrmClient _srmClient;
   private const string HEADER_NAME = "SOAPAction";
   private readonly static Version _defaultConnectionVersion = new Version(2, 0);
   private readonly Version _bindingVersion;

   public SoapActionHeaderInterceptor(SrmClient srmClient)
   {
      _srmClient = srmClient;
      _bindingVersion = BindingVersionExtractor.Extract(typeof(SrmPortType).GetMethods(BindingFlags.Instance | BindingFlags.Public));
   }

   /// <summary>
   /// For example, API 11.0 with binding 8.0 gives 8.0, API 11.0 with a null binding gives 11.0,
   /// and a null API gives the default whatever the binding.
   /// </summary>
   internal static Version GetConnectionVersion(Version srmApiVersion, Version bindingVersion, Version defaultVersion)
   {
      Func<Version, Version, Version> GetLowerVersion = delegate(Version a, Version b)
      {
         return (a < b) ? a : b;
      };

      if (srmApiVersion == null)
      {
         return defaultVersion;
      }
      else
      {
         if (bindingVersion != null)
            return GetLowerVersion(srmApiVersion, bindingVersion);
         return srmApiVersion;
      }
   }

   public object BeforeSendRequest(ref Message request, IClientChannel channel)
   {
      Version srmConnectionVersion = GetConnectionVersion(_srmClient.ApiVersion, _bindingVersion, _defaultConnectionVersion);
      // The HTTP header value carries literal double quotes, while the SOAP Action set below does
      // not.
      string header_value = "\"" + "urn:srm0/" + srmConnectionVersion.ToString() + "\"";
      
      request.Headers.Action = "urn:srm0/" + srmConnectionVersion.ToString();
      object httpRequestMessageObject;
      // An HTTP property already on the message is reused, so its other headers stay in place.
      if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessageObject))
      {
         var httpRequestMessage = httpRequestMessageObject as HttpRequestMessageProperty;
         httpRequestMessage.Headers[HEADER_NAME] = header_value;
      }
      else
      {
         var httpRequestMessage = new HttpRequestMessageProperty();
         httpRequestMessage.Headers[HEADER_NAME] = header_value;
         request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
      }
      return null;
   }

   public void AfterReceiveReply(ref Message reply, object correlationState)
   {
   }
}
