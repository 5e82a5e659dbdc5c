using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EvteTo.Binding.Ls2
{
   internal partial class Ls2ClientMessageInspector
   {
      /// <summary>
      /// Names the lookup service API version that the request speaks in its SOAPAction, as the vSphere API
      /// version given to the client implies. The operation's own action is dropped, so that this one is sent.
      /// </summary>
      public object BeforeSendRequest(ref Message request, IClientChannel channel)
      {
         if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var property))
         {
            property = new HttpRequestMessageProperty();
            request.Properties.Add(HttpRequestMessageProperty.Name, property);
         }
         request.Headers.Action = null;
         ((HttpRequestMessageProperty)property).Headers[HEADER_NAME] =
            "urn:lookup/" + LookupServiceApiVersionHelper.GetLookupServiceApiVersion(_vSphereApiVersion);
         return null;
      }
   }
}
