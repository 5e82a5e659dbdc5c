/*
 * Endpoint behavior that, on a client endpoint, adds a SoapActionHeaderInterceptor built with the
 * stored SrmClient to the client message inspectors; binding parameters, dispatch and validation
 * are left untouched.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
    public class SoapActionBehavior : IEndpointBehavior
    {
        private SrmClient _srmClient;

        public SoapActionBehavior(SrmClient srmClient)
        {
            _srmClient = srmClient;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(new SoapActionHeaderInterceptor(_srmClient));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        { }

        public void Validate(ServiceEndpoint endpoint)
        { }
    }
}
