/*
 * Endpoint behavior whose only effect is on the client side: ApplyClientBehavior adds one
 * Ls2ClientMessageInspector carrying the vSphere API version to each client runtime it is applied
 * to. The binding-parameter, dispatch and validation hooks are empty, so service hosts and
 * bindings are unaffected.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace EvteTo.Binding.Ls2
{
   internal class Ls2EndpointBehavior : IEndpointBehavior
   {
      private readonly string _vSphereApiVersion;

      public Ls2EndpointBehavior(string vSphereApiVersion)
      {
         _vSphereApiVersion = vSphereApiVersion;
      }

      public void AddBindingParameters(ServiceEndpoint endpoint,
         BindingParameterCollection bindingParameters)
      { }

      public void ApplyClientBehavior(ServiceEndpoint endpoint,
         ClientRuntime clientRuntime)
      {
         clientRuntime.ClientMessageInspectors.Add(new Ls2ClientMessageInspector(_vSphereApiVersion));
      }

      public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
         EndpointDispatcher endpointDispatcher)
      { }

      public void Validate(ServiceEndpoint endpoint)
      { }
   }
}
