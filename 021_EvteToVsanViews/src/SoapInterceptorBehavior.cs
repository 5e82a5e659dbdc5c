/*
 * Hooks only the client side of an endpoint. It always adds the action-rewriting inspector, built
 * with the 6.6 flag. It adds a logger for both requests and replies only when the
 * PowerCLIVsanSoapLoggingFilePath environment variable holds a non-blank path. The validation,
 * binding and dispatch hooks do nothing.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace EvteTo.Vsan.Views
{
   public class SoapInterceptorBehavior : IEndpointBehavior
   {
      private readonly bool _isVsanVersion66;

      public SoapInterceptorBehavior(bool isVsanVersion66) => _isVsanVersion66 = isVsanVersion66;
      public void Validate(ServiceEndpoint endpoint) { }
      public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
      public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
      public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
      {
         clientRuntime.ClientMessageInspectors.Add(new SoapInterceptor(_isVsanVersion66));

         // The variable is read each time the behavior is applied to a client runtime, not once
         // per process.
         var soapLoggingFilePath = Environment.GetEnvironmentVariable("PowerCLIVsanSoapLoggingFilePath");
         if (!string.IsNullOrWhiteSpace(soapLoggingFilePath))
         {
            clientRuntime.ClientMessageInspectors.Add(new SoapLogger(soapLoggingFilePath, true, true));
         }
      }
   }
}
