/*
 * Wraps a WCF channel to the SRM SOAP endpoint and serves as the shared context for every view
 * object. The constructor builds the channel through ClientFactory, plus a VIM client for the same
 * host and port. Views reach the server through SrmService, and the session lives in the channel's
 * cookie container, where SessionSecret looks for the named session cookie.
 * InitializeApiVersionForServerCalls stores the server's API version in ApiVersion, which each
 * view method passes to MethodCallValidations.ValidateMethod. Errors from those methods come back
 * through ProcessException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Security.Cryptography.X509Certificates;
using EvteTo.Binding.Wcf;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   /// <summary>
   /// The SRM client.
   /// </summary>
   public class SrmClient
   {
      public const string SRM__SERVICE_INSTANCE_TYPE = "SrmServiceInstance";
      public const int DEFAULT_PUBLIC_API_PORT_UP_TO_58 = 9007;

      /// <summary>
      /// APIs up to 5.8 do not have a versioned path, they are available under /dr or /sms directly.
      /// </summary>
      public const string DEFAULT_API_URL_PATH_UP_TO_58 = "/dr";
      public const string DEFAULT_API_SCHEME = "https";

      private const int DEFAULT_TIMEOUT_MS = 60000; // 1 min

      /// <summary>
      /// Fixed reference to the service instance; type and value are both the same constant, so it
      /// can be addressed without a server lookup.
      /// </summary>
      private readonly WsdlTypes.ManagedObjectReference _serviceInstanceRef =
         new WsdlTypes.ManagedObjectReference {type = SRM__SERVICE_INSTANCE_TYPE, Value = SRM__SERVICE_INSTANCE_TYPE};

      public const string SESSION_COOKIE_NAME = "evteto_soap_session";

      /// <summary>
      /// Volatile, so a converter set on one thread is seen by threads running ProcessException.
      /// </summary>
      private volatile Converter<Exception,Exception> _onException;

      /// <summary>
      /// Takes the cookie container from the channel's HTTP cookie manager. It throws
      /// InvalidOperationException when the channel exposes no such manager, so CookieContainer and
      /// SessionSecret throw rather than return null in that case.
      /// </summary>
      private CookieContainer GetCookieContainer()
      {
         var cookieManager = ((IChannel)SrmService).GetProperty<IHttpCookieContainerManager>();
         if (cookieManager == null)
         {
            throw new InvalidOperationException("Client does not support cookies.");
         }
         return cookieManager.CookieContainer;
      }

      /// <summary>
      /// Returns the first cookie for ServiceUri whose name matches SESSION_COOKIE_NAME ignoring
      /// case, or null when there is no container or no match.
      /// </summary>
      private Cookie TryGetSessionCookie()
      {
         var cookieContainer = GetCookieContainer();
         var srmCookies = cookieContainer?.GetCookies(ServiceUri);
         return srmCookies?.OfType<Cookie>().FirstOrDefault(cookie => SESSION_COOKIE_NAME.Equals(cookie.Name, StringComparison.OrdinalIgnoreCase));
      }

      public Converter<Exception,Exception> OnException
      {
         get { return _onException; }
         set { _onException = value; }
      }

      /// <summary>
      /// This is internal, the client uses it, but it should not be exposed for use.
      /// </summary>
      public WsdlTypes.SrmPortType SrmService { get; protected set; }

      /// <summary>
      /// The service host URI - srm/srms/https://address/messageUri
      /// </summary>
      public Uri ServiceUri { get; set; }

      public string SessionSecret
      {
         get
         {
            var session = TryGetSessionCookie();
            return session != null ? session.Value : null;
         }
      }

      /// <summary>
      /// Derived from ServiceUri, so an https URI without an explicit port reports 443.
      /// </summary>
      public int Port { get { return ServiceUri.Port; } }

      internal VimClient VimClient { get; private set; }

      public CookieContainer CookieContainer { get { return GetCookieContainer(); } }

      public SrmClient(
         Uri uri,
         bool useSystemProxy,
         Action<System.Security.Cryptography.X509Certificates.X509Certificate2> certificateValidationHandler,
         bool ignoreServerCertificateErrors,
         CookieContainer cookieContainer,
         string userAgent,
         int timeout = DEFAULT_TIMEOUT_MS)
      {
         ServiceUri = uri;
         // SoapActionBehavior receives this client while the constructor is still running; timeout
         // defaults to 60000 ms when the caller omits it.
         var factory = new ClientFactory
                       {
                          Url = uri.ToString(),
                          Timeout = timeout,
                          UseSystemProxy = useSystemProxy,
                          CertificateValidationHandler = certificateValidationHandler,
                          IgnoreServerCertificateErrors = ignoreServerCertificateErrors,
                          UserAgent = userAgent,
                          CookieContainer = cookieContainer,
                          EndpointBehaviors = new List<IEndpointBehavior> { new Utils.SoapActionBehavior(this) }
                       };

         SrmService = factory.CreateChannel<WsdlTypes.SrmPortType>();
         // The VIM client is built from the SRM URI's own host and port, not from a separate
         // address.
         VimClient = new Utils.VimClientDelayedResolveProxy(uri.Host, uri.Port, null);
      }

      public ManagedObjectReference GetSrmServiceInstanceMoRef()
      {
         // Converts the fixed WSDL reference into the view-layer type that view constructors take.
         var mo = _serviceInstanceRef.ToView();
         return mo;
      }

      public SrmServiceInstance GetSrmServiceInstance()
      {
         var moRef = GetSrmServiceInstanceMoRef();
         return new SrmServiceInstance(moRef, this);
      }

      /// <summary>
      /// Client side process exception always rethrows the exception with additional data attached or translated to more readable exception types
      /// Provides the ability to do another operation depending on the wrapping exception
      /// </summary>
      public Exception ProcessException(Exception exception, string callerMethodName)
      {
         Exception wrappedException;

         // SOAP faults are translated by FaultUtility.HandleFault. Any other exception is returned
         // as is, with its current stack trace saved under a Data key, because callers rethrow the
         // result with throw, which replaces the recorded trace.
         var faultException = exception as FaultException;
         if (faultException != null)
         {
            wrappedException = FaultUtility.HandleFault(faultException);
         }
         else
         {
            wrappedException = exception;
            exception.Data.Add("SrmClient_ProcessException_OriginalStackTrace", exception.StackTrace);
         }

         // Copied to a local so that a concurrent change of the volatile field cannot make the
         // null check and the call see different values.
         var exceptionConvertor = _onException;
         if (exceptionConvertor != null)
         {
            wrappedException = exceptionConvertor(wrappedException);
         }

         return wrappedException;
      }

      public Version ApiVersion { get; set; }

      /// <summary>
      /// Until this runs or ApiVersion is set directly, ApiVersion is null, and that null is what
      /// the view methods pass to ValidateMethod.
      /// </summary>
      public void InitializeApiVersionForServerCalls()
      {
         var srmSi = GetSrmServiceInstance();
         var apiVersion = srmSi.Content.ApiVersion;
         ApiVersion = apiVersion.ToVersion();
      }
   }
}
