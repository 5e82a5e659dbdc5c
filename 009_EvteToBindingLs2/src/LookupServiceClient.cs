/*
 * Builds a SOAP 1.1 over HTTPS client for the lookup service and wraps it in a facade that finds
 * registered services. Create assembles the binding, the certificate validation and an endpoint
 * behavior carrying the vSphere API version, then passes the port to the constructor. The service
 * content and the ServiceRegistration wrapper are fetched lazily: the first read of either calls
 * RetrieveServiceContent once, and later reads reuse the result. Each finder builds a
 * LookupServiceRegistrationFilter, sends it through ServiceRegistration.List and then narrows the
 * returned array locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using EvteTo.Binding.Ls2.Contract;

namespace EvteTo.Binding.Ls2
{
   public class LookupServiceClient
   {
      /// <summary>
      /// Default cap on a single reply in bytes: 10 * 1024 * 1024 = 10,485,760 (10 MiB); the
      /// transport rejects larger replies.
      /// </summary>
      public const int MAX_RECEIVED_MESSAGE_SIZE = 10 * 1024 * 1024;
      private const string SSO_SERVICE_TYPE = "cs.identity";
      /// <summary>
      /// Service type and product that GetStsEndpoint filters on to find the single sign-on
      /// registration; SSO_PRODUCT_TYPE is also the product in every other filter built here.
      /// </summary>
      private const string SSO_PRODUCT_TYPE = "com.evteto.cis";
      /// <summary>
      /// An STS endpoint inside the found registration must match both this protocol and
      /// STS_ENDPOINT_TYPE.
      /// </summary>
      private const string STS_PROTOCOL = "wsTrust";
      private const string STS_ENDPOINT_TYPE = "com.evteto.cis.cs.identity.sso";
      /// <summary>
      /// Attribute key whose value links a vCenter registration to its inventory service
      /// registration in FindInventoryServiceForVCenter.
      /// </summary>
      private const string HOST_ID_ATTRIBUTE_KEY = "com.evteto.cis.cm.HostId";

      /// <summary>
      /// Filled on first access by Connect; later reads return the same content.
      /// </summary>
      private readonly Lazy<LookupServiceContent> _serviceContent;
      public LookupServiceContent ServiceContent => _serviceContent.Value;

      /// <summary>
      /// Depends on _serviceContent, so reading it first also triggers Connect.
      /// </summary>
      private readonly Lazy<ServiceRegistration> _serviceRegistration;
      public ServiceRegistration ServiceRegistration => _serviceRegistration.Value;

      /// <summary>
      /// Generated WCF client that every ServiceRegistration call reaches through the internal
      /// ServicePort property.
      /// </summary>
      private readonly LsPortType _servicePort;
      /// <summary>
      /// Fixed reference to the root object on which RetrieveServiceContent is called.
      /// </summary>
      private static readonly ManagedObjectReference RootMoRef = new ManagedObjectReference
      {
         type = "LookupServiceInstance", Value = "ServiceInstance"
      };

      internal LsPortType ServicePort => _servicePort;

      /// <summary>
      /// Derived once in the constructor; GetFederatedVcs reads its major number to decide whether
      /// to search all SSO domains.
      /// </summary>
      private readonly Version _lookupServiceApiVersion;

      /// <summary>
      /// Main factory: bundles the two certificate options, builds the port and hands the same
      /// vSphereApiVersion to both the port's endpoint behavior and the constructor, so the message
      /// inspector and the version check see one value.
      /// </summary>
      public static LookupServiceClient Create(Uri lookupServiceEndpoint, bool ignoreCertificateErrors,
         Action<X509Certificate2> certificateValidationHandler, 
         int maxReceivedMessageSize = MAX_RECEIVED_MESSAGE_SIZE, bool useSystemProxy = true, TimeSpan? timeout = null,
         string vSphereApiVersion = null) {
         var certificateValidationSetting = new CertificateValidationSetting
         {
            IgnoreCertificateErrors = ignoreCertificateErrors,
            CertificateValidationHandler = certificateValidationHandler
         };

         return new LookupServiceClient(
            CreatePort(lookupServiceEndpoint, maxReceivedMessageSize, certificateValidationSetting, useSystemProxy, timeout, 
               vSphereApiVersion), vSphereApiVersion);
      }

      /// <summary>
      /// Uses the system proxy, leaves the binding timeouts at their defaults and passes no vSphere
      /// version, so the lookup API version becomes 4.0.
      /// </summary>
      public static LookupServiceClient Create(Uri lookupServiceEndpoint, bool ignoreCertificateErrors,
         Action<X509Certificate2> certificateValidationHandler, int maxReceivedMessageSize) =>
         Create(lookupServiceEndpoint, ignoreCertificateErrors, certificateValidationHandler, maxReceivedMessageSize, true, null, 
            null);

      /// <summary>
      /// Same as the main factory without a vSphere version, so the lookup API version defaults to
      /// 4.0.
      /// </summary>
      public static LookupServiceClient Create(Uri lookupServiceEndpoint, bool ignoreCertificateErrors,
         Action<X509Certificate2> certificateValidationHandler, int maxReceivedMessageSize,
         bool useSystemProxy, TimeSpan? timeout) =>
         Create(lookupServiceEndpoint, ignoreCertificateErrors, certificateValidationHandler, maxReceivedMessageSize, 
            useSystemProxy, timeout, null);

      /// <summary>
      /// Lookup service messages use SOAP 1.1 text encoding in UTF-8.
      /// </summary>
      private static MessageEncodingBindingElement GetWcfEncoding() =>
         new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8);

      /// <summary>
      /// HTTPS only: no client certificate is sent, the size cap applies to each received message,
      /// and useSystemProxy decides whether the default web proxy is used.
      /// </summary>
      private static HttpsTransportBindingElement GetWcfTransport(bool useSystemProxy, int maxReceivedMessageSize) =>
         new HttpsTransportBindingElement
         {
            RequireClientCertificate = false,
            MaxReceivedMessageSize = maxReceivedMessageSize,
            UseDefaultWebProxy = useSystemProxy
         };

      private static CustomBinding GetWcfBinding(bool useSystemProxy, TimeSpan? timeout, int maxReceivedMessageSize)
      {
         // In a CustomBinding the transport element must come last, so the order of these two
         // arguments matters.
         var binding = new CustomBinding(GetWcfEncoding(), GetWcfTransport(useSystemProxy, maxReceivedMessageSize));
         // A null timeout keeps WCF's defaults; otherwise the one value sets open, close, receive
         // and send alike, e.g. 30 seconds for each.
         if (timeout != null)
         {
            binding.OpenTimeout = timeout.Value;
            binding.CloseTimeout = timeout.Value;
            binding.ReceiveTimeout = timeout.Value;
            binding.SendTimeout = timeout.Value;
         }
         return binding;
      }

      private static LsPortType CreatePort(Uri lookupServiceEndpoint, int maxReceivedMessageSize,
         CertificateValidationSetting certificateValidationSetting, bool useSystemProxy, TimeSpan? timeout, 
         string vSphereApiVersion = null) {
         // Creates the generated client on the binding and endpoint, then adds certificate checks
         // and the behavior; the caller only sees it as LsPortType.
         var client = new LsPortTypeClient(GetWcfBinding(useSystemProxy, timeout, maxReceivedMessageSize),
            new EndpointAddress(lookupServiceEndpoint));

         var serverAuthentication = GetServerAuthentication(certificateValidationSetting);
         // GetServerAuthentication returns null when neither option is set, and the client then
         // keeps its default certificate validation.
         if (serverAuthentication != null)
         {
            client.ClientCredentials.ServiceCertificate.SslCertificateAuthentication = serverAuthentication;
         }

         // Ls2EndpointBehavior registers an Ls2ClientMessageInspector built with vSphereApiVersion
         // on this client's runtime.
         client.Endpoint.EndpointBehaviors.Add(new Ls2EndpointBehavior(vSphereApiVersion));
         return client;
      }

      // Note that only one validation setting is used - more are available but we'll ignore these for
      // backwards compatibility
      private static System.ServiceModel.Security.X509ServiceCertificateAuthentication GetServerAuthentication(
         CertificateValidationSetting certificateValidationSetting) {
         // IgnoreCertificateErrors takes precedence: when it is true the handler is never
         // consulted and the server certificate is not validated.
         if (certificateValidationSetting.IgnoreCertificateErrors)
         {
            return new System.ServiceModel.Security.X509ServiceCertificateAuthentication
            {
               CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None
            };
         }

         // Otherwise a supplied handler becomes the validator; because Validate returns nothing,
         // the handler rejects a certificate by throwing.
         if (certificateValidationSetting.CertificateValidationHandler != null)
         {
            return new System.ServiceModel.Security.X509ServiceCertificateAuthentication
            {
               CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.Custom,
               CustomCertificateValidator =
                  new CustomX509CertificateValidator(certificateValidationSetting.CertificateValidationHandler)
            };
         }

         return null;
      }



      /// <summary>
      /// Only stores the port and sets up the lazy fields; no network call happens until
      /// ServiceContent or ServiceRegistration is first read.
      /// </summary>
      internal LookupServiceClient(LsPortType servicePort, string vSphereApiVersion = null)
      {
         _servicePort = servicePort;
         _serviceContent = new Lazy<LookupServiceContent>(Connect);
         // The lambda reads _serviceContent.Value, so building the registration wrapper fetches
         // the content first, and both share one round trip.
         _serviceRegistration =
            new Lazy<ServiceRegistration>(() => new ServiceRegistration(_serviceContent.Value.serviceRegistration, this));
         _lookupServiceApiVersion = LookupServiceApiVersionHelper.GetLookupServiceApiVersion(vSphereApiVersion);
      }

      /// <summary>
      /// Runs through the Lazy, so a failure here surfaces on the first ServiceContent or
      /// ServiceRegistration read. A reply without a serviceRegistration reference means a lookup
      /// service version this client cannot use.
      /// </summary>
      private LookupServiceContent Connect()
      {
         var content = _servicePort.RetrieveServiceContent(RootMoRef);
         if (content.serviceRegistration == null)
            throw new InvalidOperationException("The only supported version is Lookup Service 2.0/4.0");

         return content;
      }

      /// <summary>
      /// Takes the first SSO registration listed and returns its first endpoint whose endpointType
      /// matches both STS_PROTOCOL and STS_ENDPOINT_TYPE; returns null when no registration or no
      /// matching endpoint exists.
      /// </summary>
      public LookupServiceRegistrationEndpoint GetStsEndpoint()
      {
         var serviceFilter = new LookupServiceRegistrationFilter
         {
            serviceType = new LookupServiceRegistrationServiceType {type = SSO_SERVICE_TYPE, product = SSO_PRODUCT_TYPE }
         };

         // The ?. handles List returning null, which happens when the reply carries no return
         // value.
         var serviceInfo = this.ServiceRegistration.List(serviceFilter)?.FirstOrDefault();
         if (serviceInfo == null)
            return null;

         return serviceInfo.serviceEndpoints.Where(endpoint =>
               endpoint.endpointType != null && endpoint.endpointType.protocol == STS_PROTOCOL &&
               endpoint.endpointType.type == STS_ENDPOINT_TYPE)
            .FirstOrDefault();
      }


      /// <summary>
      /// Marked as a compile error for any caller. The break leaves only the inner loop, so when
      /// several registrations have a matching host, the last one is returned.
      /// </summary>
      [Obsolete("It is not correct/reliable to match VCenter service by its host name. Use FindVcServiceByUuid instead.", error:true)]
      public LookupServiceRegistrationInfo FindVcServiceByHostName(string hostName)
      {
         var hostFilter = new LookupServiceRegistrationFilter
         {
            serviceType = new LookupServiceRegistrationServiceType {product = SSO_PRODUCT_TYPE, type = "vcenterserver" },
            endpointType = new LookupServiceRegistrationEndpointType {protocol = "vmomi", type = "com.evteto.vim"}
         };

         IEnumerable<LookupServiceRegistrationInfo> registrationInfoList = _serviceRegistration.Value.List(hostFilter);

         LookupServiceRegistrationInfo foundService = null;
         if (registrationInfoList != null)
         {
            registrationInfoList = registrationInfoList.Where(info => info.serviceEndpoints != null);
            foreach (var info in registrationInfoList)
            {
               foreach (var endpoint in info.serviceEndpoints)
               {
                  // Endpoints with a null or relative URL are skipped; a URL whose host is VC01
                  // matches hostName "vc01" because case is ignored.
                  if (endpoint.url != null && Uri.TryCreate(endpoint.url, UriKind.Absolute, out var url) &&
                      hostName.Equals(url.Host, StringComparison.InvariantCultureIgnoreCase))
                  {
                     foundService = info;
                     break;
                  }
               }
            }
         }
         return foundService;
      }

      /// <summary>
      /// Asks for vCenter registrations that have a vmomi endpoint, then picks the one whose
      /// serviceId equals vCenterUuid.
      /// </summary>
      public LookupServiceRegistrationInfo FindVcServiceByUuid(string vCenterUuid)
      {
         var hostFilter = new LookupServiceRegistrationFilter
         {
            serviceType = new LookupServiceRegistrationServiceType { product = SSO_PRODUCT_TYPE, type = "vcenterserver" },
            endpointType = new LookupServiceRegistrationEndpointType { protocol = "vmomi", type = "com.evteto.vim" }
         };

         var registrationInfoList = _serviceRegistration.Value.List(hostFilter);

         LookupServiceRegistrationInfo foundService = null;
         if (registrationInfoList != null) {
            // Case is ignored, so "ABC-1" matches "abc-1"; SingleOrDefault returns null for no
            // match and throws InvalidOperationException when two registrations share the id.
            foundService = registrationInfoList.SingleOrDefault(
               info => info.serviceId.Equals(vCenterUuid, StringComparison.OrdinalIgnoreCase));
         }
         return foundService;
      }

      /// <summary>
      /// Shared lookup for node-scoped services: the filter fixes node, product, service type and
      /// endpoint type, and the first listed registration is returned, or null when none is listed.
      /// </summary>
      private LookupServiceRegistrationInfo FindServiceRegistrationInfo(string nodeId, string serviceProduct, string serviceType, string endpointType)
      {
         var serviceFilter = new LookupServiceRegistrationFilter
         {
            serviceType = new LookupServiceRegistrationServiceType { product = serviceProduct, type = serviceType },
            nodeId = nodeId,
            endpointType = new LookupServiceRegistrationEndpointType { type = endpointType }
         };

         var registrationInfoList = _serviceRegistration.Value.List(serviceFilter);
         var foundService = registrationInfoList?.FirstOrDefault();
         return foundService;
      }

      public LookupServiceRegistrationInfo FindInventoryServiceByNodeId(string nodeId)
         => FindServiceRegistrationInfo(nodeId, SSO_PRODUCT_TYPE, "cs.inventory", "com.evteto.cis.inventory");

      public LookupServiceRegistrationInfo FindVApiByNodeId(string nodeId)
         => FindServiceRegistrationInfo(nodeId, SSO_PRODUCT_TYPE, "cs.vapi", "com.evteto.vapi.endpoint");

      /// <summary>
      /// Pairs a vCenter registration with the inventory service that carries the same host ID
      /// attribute, compared ignoring case.
      /// </summary>
      public LookupServiceRegistrationInfo FindInventoryServiceForVCenter(
         LookupServiceRegistrationInfo vcRegistration)
      {
         // Attribute throws when the vCenter registration lacks this key or has it twice.
         var vcHostId = vcRegistration.Attribute(HOST_ID_ATTRIBUTE_KEY);
         var serviceFilter = new LookupServiceRegistrationFilter
         {
            serviceType = new LookupServiceRegistrationServiceType {product = SSO_PRODUCT_TYPE, type = "cs.inventory"},
            endpointType = new LookupServiceRegistrationEndpointType {type = "com.evteto.cis.inventory"}
         };

         // Each listed candidate must also have exactly one host ID attribute or Attribute throws;
         // SingleOrDefault returns null for no match and throws for more than one.
         var result = _serviceRegistration.Value.List(serviceFilter).SingleOrDefault(serviceInfo =>
               serviceInfo.Attribute(HOST_ID_ATTRIBUTE_KEY).Equals(vcHostId, StringComparison.OrdinalIgnoreCase));
         return result;
      }

      /// <summary>
      /// Lists vCenter registrations and drops the caller's own instance by comparing upper-cased
      /// service IDs, so "abc" and "ABC" count as the same instance.
      /// </summary>
      public IList<LookupServiceRegistrationInfo> GetFederatedVcs(string localInstanceUuid)
      {
         // Upper-casing once here lets the filter below compare with a plain !=.
         localInstanceUuid = localInstanceUuid.ToUpperInvariant();
         var serviceFilter = new LookupServiceRegistrationFilter
         {
            serviceType = new LookupServiceRegistrationServiceType {product = SSO_PRODUCT_TYPE, type = "vcenterserver" },
            endpointType = new LookupServiceRegistrationEndpointType { type = "com.evteto.vim", protocol = "vmomi" }
         };

         // Only lookup API 4.0 and later gets searchAllSsoDomains; with 2.0 (vSphere below 7) the
         // field is not sent.
         if (_lookupServiceApiVersion.Major >= LookupServiceApiVersionHelper.NEW_LOOKUPSERVICE_API_VERSION_MAJOR)
         {
            serviceFilter.searchAllSsoDomains = true;
            // The XML serializer emits searchAllSsoDomains only when its Specified flag is true;
            // setting just the value would leave it out.
            serviceFilter.searchAllSsoDomainsSpecified = true;
         }

         var registrationInfoList = _serviceRegistration.Value.List(serviceFilter);
         // Filter self instance out as per vSphere API
         return registrationInfoList.Where(serviceInfo => serviceInfo.serviceId.ToUpperInvariant() != localInstanceUuid).ToArray();
      }

      /// <summary>
      /// Carries the two certificate options from Create to GetServerAuthentication.
      /// </summary>
      private struct CertificateValidationSetting
      {
         public bool IgnoreCertificateErrors { get;set;  }
         public Action<X509Certificate2> CertificateValidationHandler {get; set; }
      }

      /// <summary>
      /// Adapts the caller's Action to WCF's validator: returning normally accepts the certificate,
      /// and throwing rejects it.
      /// </summary>
      private class CustomX509CertificateValidator : System.IdentityModel.Selectors.X509CertificateValidator
      {
         private readonly Action<X509Certificate2> _validator;

         public CustomX509CertificateValidator(Action<X509Certificate2> validator)
         {
            if (validator == null)
               throw new ArgumentNullException(nameof(validator));
            _validator = validator;
         }

         public override void Validate(X509Certificate2 certificate) =>
            _validator.Invoke(certificate);
      }
   }
}
