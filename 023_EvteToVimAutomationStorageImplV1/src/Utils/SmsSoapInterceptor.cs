/*
 * Adds the session secret to every outgoing SMS SOAP request as a header named vcSessionCookie
 * with an empty namespace. When the endpoint behavior is applied to a client endpoint, it
 * registers the header inspector. It also adds an SmsSoapLogger after that inspector when the
 * PowerCLISmsSoapLoggingFilePath environment variable names a path. Both types keep the secret in
 * a readonly field set at construction.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   internal class SmsSoapInterceptor : System.ServiceModel.Dispatcher.IClientMessageInspector
   {
      private readonly string _sessionSecret;

      public SmsSoapInterceptor(string sessionSecret)
      {
         _sessionSecret = sessionSecret;
      }

      /// <summary>
      /// Returns null because no state needs to reach AfterReceiveReply, which does nothing.
      /// </summary>
      public object BeforeSendRequest(ref Message request, IClientChannel channel)
      {
         var headerName = "vcSessionCookie";
         var headerNamespace = String.Empty;
         var headerContent = _sessionSecret;
         
         MessageHeader header = MessageHeader.CreateHeader(
            headerName,
            headerNamespace,
            headerContent);

         // The header is added on each send, so every request through the channel carries the
         // secret.
         request.Headers.Add(header);

         return null;
      }

      public void AfterReceiveReply(ref Message reply, object correlationState)
      {
      }
   }

   public class SmsSoapInterceptorBehavior : System.ServiceModel.Description.IEndpointBehavior
   {
      private readonly string _sessionSecret;

      public SmsSoapInterceptorBehavior(string sessionSecret)
      {
         _sessionSecret = sessionSecret;
      }

      /// <summary>
      /// The validation, binding and server-side hooks are left empty; only the client runtime is
      /// changed.
      /// </summary>
      public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint) { }

      public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

      public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher) { }

      public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
      {
         clientRuntime.ClientMessageInspectors.Add(new SmsSoapInterceptor(_sessionSecret));
         
         // This is for PCLI internal debugging, not for end users, so it's ok to read from env variable.
         var filePath = Environment.GetEnvironmentVariable("PowerCLISmsSoapLoggingFilePath");
         // The variable is read once, when the behavior is applied; unset or whitespace leaves
         // logging off.
         if (!string.IsNullOrWhiteSpace(filePath))
         {
            // Registered after the header inspector, so a logged request can contain the cookie
            // header, which the logger masks before writing.
            clientRuntime.ClientMessageInspectors.Add(new SmsSoapLogger(filePath, logRequest: true, logResponse: true));
         }
      }
   }
}
