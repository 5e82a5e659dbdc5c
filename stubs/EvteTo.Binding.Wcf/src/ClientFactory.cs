// Stand-in for the maker's WCF helper library: a factory of SOAP 1.1 channels over HTTP(S) with
// cookies, the VI session, timeout, proxy, certificate check, user agent and extra endpoint behaviors.
using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;

namespace EvteTo.Binding.Wcf
{
   public class ClientFactory
   {
      /// <summary>Cookie that carries the VI session to the other endpoints of the same server.</summary>
      private const string SessionCookieName = "evteto_soap_session";

      public string Url { get; set; }
      public string SessionSecret { get; set; }
      public int Timeout { get; set; }
      public bool UseSystemProxy { get; set; }
      public Action<X509Certificate2> CertificateValidationHandler { get; set; }
      public bool IgnoreServerCertificateErrors { get; set; }
      public string UserAgent { get; set; }
      public CookieContainer CookieContainer { get; set; }
      public IEnumerable<IEndpointBehavior> EndpointBehaviors { get; set; }

      /// <summary>In-process stand-ins of the servers, keyed by contract type, served instead of a WCF channel.</summary>
      private static readonly Dictionary<Type, Func<ClientFactory, object>> InProcess = new Dictionary<Type, Func<ClientFactory, object>>();

      public static void RegisterInProcess<T>(Func<ClientFactory, T> create)
      {
         lock (InProcess)
            InProcess[typeof(T)] = factory => create(factory);
      }

      public T CreateChannel<T>()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunModuleConstructor(typeof(T).Module.ModuleHandle);
         Func<ClientFactory, object> create;
         lock (InProcess)
            InProcess.TryGetValue(typeof(T), out create);
         if (create != null)
            return (T)create(this);
         var uri = new Uri(Url);
         var timeout = Timeout > 0 ? TimeSpan.FromMilliseconds(Timeout) : TimeSpan.FromMinutes(1);
         var binding = new BasicHttpBinding(uri.Scheme == "https" ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
         {
            AllowCookies = true, UseDefaultWebProxy = UseSystemProxy, MaxReceivedMessageSize = int.MaxValue,
            SendTimeout = timeout, ReceiveTimeout = timeout, OpenTimeout = timeout
         };
         var factory = new ChannelFactory<T>(binding, new EndpointAddress(uri));
         factory.Endpoint.EndpointBehaviors.Add(new HeaderBehavior(UserAgent));
         foreach (var behavior in EndpointBehaviors ?? new IEndpointBehavior[0])
            factory.Endpoint.EndpointBehaviors.Add(behavior);
         if (IgnoreServerCertificateErrors || CertificateValidationHandler != null)
            factory.Credentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication
            {
               CertificateValidationMode = X509CertificateValidationMode.Custom,
               CustomCertificateValidator = new HandlerValidator(IgnoreServerCertificateErrors ? null : CertificateValidationHandler)
            };
         var channel = factory.CreateChannel();
         var cookies = CookieContainer ?? (SessionSecret != null ? new CookieContainer() : null);
         if (SessionSecret != null)
            cookies.Add(uri, new Cookie(SessionCookieName, SessionSecret));
         if (cookies != null)
            ((IChannel)channel).GetProperty<IHttpCookieContainerManager>().CookieContainer = cookies;
         return channel;
      }

      /// <summary>Hands each server certificate to the caller's handler, which throws to refuse it; no handler accepts all.</summary>
      private class HandlerValidator : X509CertificateValidator
      {
         private readonly Action<X509Certificate2> _handler;
         public HandlerValidator(Action<X509Certificate2> handler) { _handler = handler; }
         public override void Validate(X509Certificate2 certificate) { _handler?.Invoke(certificate); }
      }

      /// <summary>Sets the User-Agent header on every request.</summary>
      private class HeaderBehavior : IEndpointBehavior, IClientMessageInspector
      {
         private readonly string _userAgent;
         public HeaderBehavior(string userAgent) { _userAgent = userAgent; }
         public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
         public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.ClientMessageInspectors.Add(this); }
         public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
         public void Validate(ServiceEndpoint endpoint) { }

         public object BeforeSendRequest(ref Message request, IClientChannel channel)
         {
            if (_userAgent == null)
               return null;
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var property))
               request.Properties.Add(HttpRequestMessageProperty.Name, property = new HttpRequestMessageProperty());
            ((HttpRequestMessageProperty)property).Headers[HttpRequestHeader.UserAgent] = _userAgent;
            return null;
         }

         public void AfterReceiveReply(ref Message reply, object correlationState) { }
      }
   }
}
