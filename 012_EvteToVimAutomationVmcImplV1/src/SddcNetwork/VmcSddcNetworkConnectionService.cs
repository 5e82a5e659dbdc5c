/*
 * Exposes a separate REST API base URL through the connection-service members, riding on an
 * already logged-in VMC connection. The constructor requires a connected VmcConnection and builds
 * a REST API provider that sends through that connection's HttpClient, so the bearer header that
 * connection sets also goes out on these requests. Connection state, server name, user, port, stub
 * configuration and certificate handling are read live from the VMC connection on every access, so
 * they follow its login and logout. The connection id nests under the VMC connection's id with a
 * fresh GUID. Logout and GetService are not supported here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.Service;
using evteto.vapi.core;
using evteto.vapi.bindings;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using evteto.vapi.inner.protocol.client.rest;
using evteto.vapi.inner.protocol.client.rest.authn;
using evteto.vapi.inner.protocol.client.rpc;
using evteto.vapi.inner.protocol.common;
using evteto.vapi.inner.protocol.common.json;
using evteto.vapi.protocol.client.http;
using System.Net.Http;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.SddcNetwork
{
   /// <summary>
   /// Implementation of the connection service to an SDDC network appliance which provides the connection info
   /// to a service interop object that provides API access to an SDDC network appliance.
   /// </summary>
   internal class VmcSddcNetworkConnectionService : CisConnectionServiceBase
   {
      internal CisClientBase Client { get; private set; }

      internal MetadataSource ApiMetadataSource { get; private set; }

      internal VmcConnectionServiceImpl VmcConnection { get; private set; }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="client">CIS client wrapper</param>
      /// <param name="vmcConnection">VMC connection instance</param>
      /// <param name="metadataSource">Metadata source</param>
      /// <param name="apiBaseUrl">Base URL for the SDDC network appliance API</param>
      public VmcSddcNetworkConnectionService(CisClientBase client, VmcConnectionServiceImpl vmcConnection, MetadataSource metadataSource, string apiBaseUrl)
      {
         this.Client = client;

         // The null check must come before AssertConnected, which would otherwise fail with a
         // NullReferenceException.
         this.VmcConnection = vmcConnection ?? throw new ArgumentNullException("vmcConnection");
         // The check comes before the provider is built because CreateRestClientApiProvider
         // captures VmcConnection.HttpClient at that moment.
         this.VmcConnection.AssertConnected();
         this.ApiMetadataSource = metadataSource;
         // ServiceUri and ApiMetadataSource must be set before CreateRestClientApiProvider, which
         // reads both.
         this.ServiceUri = apiBaseUrl;
         this.ApiProvider = CreateRestClientApiProvider();

         // The "N" format gives 32 hex digits without hyphens. Each instance gets its own id under
         // the VMC connection id, even for the same base URL.
         this.ConnectionId = DistinguishedName.AppendRdn(this.VmcConnection.ConnectionId,
            "VmcSddcNetworkConnection", String.Format("{0:N}", Guid.NewGuid()));
      }

      /// <summary>
      /// The provider is bound to the HttpClient instance present at construction. A later login on
      /// the VMC connection creates a new HttpClient that this provider does not pick up, while
      /// token renewals on the same instance do reach it through its default headers.
      /// </summary>
      private RestClientApiProvider CreateRestClientApiProvider()
      {
         // Create converters
         var bodyConverter = new DefaultBodyConverter(new JsonDirectDeserializer());
         var errorConverter = new StatusCodeErrorConverter(bodyConverter);
         var responseParser = new DefaultResponseParser(bodyConverter, errorConverter);
         var requestBuilderFactory =
            new RestRequestBuilderFactory(this.ServiceUri, new JsonDirectSerializer(),
               RestMetadataUtil.CreateMetadataProvider(this.ApiMetadataSource));
         var clientConfiguration = VApiRuntimeHelper.GetClientConfiguration();

         var apiProvider = new RestClientApiProvider(
            new CSharpRestTransport(VmcConnection.HttpClient, null),
            requestBuilderFactory,
            responseParser,
            clientConfiguration
            );

         // The list is replaced rather than appended to, so the OAuth appender is the only
         // preprocessor.
         apiProvider.PreProcessors = new List<RequestPreProcessor>();
         apiProvider.PreProcessors.AddRange(new RequestPreProcessor[] {
            new OauthAuthenticationAppender()
          });

         return apiProvider;
      }

      #region CisConnectionServiceBase implementation
      public IApiProvider ApiProvider { get; }

      public string ServiceUri { get; }

      public string ConnectionId { get; }

      /// <summary>
      /// Reflects the VMC connection's current state, so a keep-alive failure there shows up here
      /// as false.
      /// </summary>
      public bool IsConnected
      {
         get
         {
            return this.VmcConnection.IsConnected;
         }
      }

      public string ServerName
      {
         get
         {
            return this.VmcConnection.ServerName;
         }
      }

      public string User
      {
         get
         {
            return this.VmcConnection.User;
         }
      }

      public int Port
      {
         get
         {
            return this.VmcConnection.Port;
         }
      }

      public IStubConfiguration ApiStubConfiguration
      {
         get
         {
            return this.VmcConnection.ApiStubConfiguration;
         }
      }
      public void AssertConnected()
      {
         VmcConnection.AssertConnected();
      }

      /// <summary>
      /// Session lifetime belongs to the VMC connection, so logging out must go through it.
      /// </summary>
      public void Logout()
      {
         throw new NotSupportedException();
      }

      public TServiceType GetService<TServiceType>() where TServiceType : IService
      {
         throw new NotSupportedException();
      }

      public IServerCertificateValidationHandler GetValidationHandlerForCurrentServer()
      {
         return VmcConnection.GetValidationHandlerForCurrentServer();
      }
      #endregion
   }
}
