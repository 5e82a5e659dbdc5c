/*
 * Client-side inspector that holds the vSphere API version it was built with; replies pass through
 * unchanged, since AfterReceiveReply is empty.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace EvteTo.Binding.Ls2
{
   internal partial class Ls2ClientMessageInspector : IClientMessageInspector
   {
      private readonly string _vSphereApiVersion;
      private const string HEADER_NAME = "SOAPAction";

      public Ls2ClientMessageInspector(string vSphereApiVersion)
      {
         _vSphereApiVersion = vSphereApiVersion;
      }

      public void AfterReceiveReply(ref Message reply, object correlationState) { }
   }
}
