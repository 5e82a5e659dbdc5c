/*
 * Connects to an NSX-T server and keeps the session alive. Login saves the server and credentials,
 * then builds a separate HttpClient that sends a fixed Basic or Remote Authorization header. It
 * uses that client to read the server version and to probe whether the server is a global manager.
 * It then builds the vAPI stub configuration and REST provider, and confirms the credentials by
 * fetching the user name. Keep-alive repeats that user-name call, and any failure during login or
 * keep-alive clears the connection state. RemoteAuthenticationAppender adds the Remote header to
 * vAPI requests.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;
using System.Text;
using Newtonsoft.Json;
using evteto.vapi.bindings;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.client.rest;
using evteto.vapi.inner.protocol.client.rest.authn;
using evteto.vapi.inner.protocol.client.rpc;
using evteto.vapi.inner.protocol.common;
using evteto.vapi.inner.protocol.common.json;
using evteto.vapi.protocol;
using evteto.vapi.protocol.client.http;
using evteto.vapi.protocol.client.rpc;
using evteto.vapi.security;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Impl.Resources;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.Service
{
   /// <summary>
   /// The login steps share state through base-class properties, and later steps read values that
   /// earlier steps set.
   /// </summary>
   internal class NsxtConnectionServiceImpl : CisConnectionServiceBaseImpl, NsxtConnectionService
   {
      /// <summary>
      /// Only the client and metadata source are stored here; ServiceUri, credentials, provider and
      /// stubs stay unset until Login.
      /// </summary>
      public NsxtConnectionServiceImpl(CisClientBase client, MetadataSource metadata)
      {
         this.Metadata = metadata;
         this.Client = client;
      }

      /// <summary>
      /// Carries the Authorization header fixed at login and is used only by the version and
      /// appliance-type probes, not by API stubs.
      /// </summary>
      internal HttpClient MetadataHttpClient;
      public NsxtVersion NsxtVersion { get; private set; }
      public NsxtApplianceType NsxtApplianceType { get; private set; }
      private CisClientBase Client { get; set; }
      internal MetadataSource Metadata { get; }

      /// <summary>
      /// Uses Basic authentication by passing false for useRemoteAuthentication.
      /// </summary>
      public void Login(
         string serverUrl,
         int port,
         string user,
         SecureString password,
         IServerCertificateValidationHandler certificateValidationCallback)
      {
         this.Login(serverUrl, port, user, password, certificateValidationCallback, false);
      }

      /// <summary>
      /// The order matters: ServiceUri must be set before GetNsxtVersion builds its URL, and User
      /// and Password before CreateStubConfiguration. ApiProvider and ApiStubConfiguration must
      /// exist before GetUserName invokes them. User is then replaced with the name the server
      /// reports, and IsConnected becomes true only after every step has succeeded.
      /// </summary>
      public void Login(
         string serverUrl,
         int port,
         string user,
         SecureString password,
         IServerCertificateValidationHandler certificateValidationCallback,
         bool useRemoteAuthentication)
      {
         try
         {
            this.ServiceUri = serverUrl;
            this.Port = port;
            this.User = user;
            this.Password = password;

            MetadataHttpClient = BuildMetadataHttpClient(certificateValidationCallback, user, password, useRemoteAuthentication);
            NsxtVersion = GetNsxtVersion();
            NsxtApplianceType = GetNsxtApplianceType(NsxtVersion);

            ApiStubConfiguration = CreateStubConfiguration();
            ApiProvider = CreateRestClientApiProvider(certificateValidationCallback, useRemoteAuthentication);
            ServerApiStubFactory = new StubFactory(ApiProvider);

            this.User = GetUserName();

            StartSessionKeepAlive();
            Client.Components.MetadataManager.StartMetadataUpdate();
            IsConnected = true;
         }
         catch
         {
            // Logout clears whatever partial state was built, and the bare throw rethrows the
            // original exception to the caller.
            Logout();
            throw;
         }
      }

      /// <summary>
      /// The header value is Base64 of "user:password" in ASCII, under the scheme "Remote" or
      /// "Basic". For example, user "a" and password "b" give "a:b", which becomes "Basic YTpi".
      /// </summary>
      private HttpClient BuildMetadataHttpClient(
         IServerCertificateValidationHandler certificateValidationCallback,
         string user,
         System.Security.SecureString password,
         bool useRemoteAuthentication)
      {
         var httpClient = VApiRuntimeHelper.CreateHttpClient(certificateValidationCallback);
         var base64authorizationData = Encoding.ASCII.GetBytes(user + ":" + CommonUtil.ConvertSecureStringToString(password));
         httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(useRemoteAuthentication ? "Remote" : "Basic", Convert.ToBase64String(base64authorizationData));

         return httpClient;
      }

      /// <summary>
      /// Blocks on the request through .Result. A transport failure is wrapped in an
      /// ApplicationException that keeps the inner exception. A success status parses the body as a
      /// flat string dictionary, and any other status raises a fatal CisException.
      /// </summary>
      private NsxtVersion GetNsxtVersion()
      {
         HttpResponseMessage response;
         string requestUri;
         try
         {
            UriBuilder builder = new UriBuilder(ServiceUri);
            builder.Path = "/api/v1/node/version";
            requestUri = builder.ToString();
            response = MetadataHttpClient.GetAsync(requestUri).Result;
         }
         catch (Exception e)
         {
            throw new ApplicationException(
               string.Format(Strings.NsxtConnectionServiceImpl_GetNsxtVersion_ErrorRetrievingServerVersion,
               e.Message), e);
         }

         if (response.IsSuccessStatusCode)
         {
            var nsxtVersionResult = JsonConvert
               .DeserializeObject<Dictionary<string, string>>(response.Content.ReadAsStringAsync().Result);

            // TryGetValue leaves productVersion null when the key is absent, and the ?? below
            // relies on that null.
            nsxtVersionResult.TryGetValue("product_version", out var productVersion);

            // node_version is read with the indexer, so a success body without it throws
            // KeyNotFoundException. For example, {"node_version":"3.2.0"} yields "3.2.0" for both
            // versions.
            return new NsxtVersion(
                nsxtVersionResult["node_version"], productVersion ?? nsxtVersionResult["node_version"]);
         }

         var jsonResponse = response.Content.ReadAsStringAsync().Result;

         // The message is error_message when the body has it; otherwise it is the whole raw body
         // text.
         if (!JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonResponse)
            .TryGetValue("error_message", out string error))
         {
            error = jsonResponse;
         }

         throw new CisException(
            "EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.Service.NsxtConnectionServiceImpl.GetNsxtVersion",
            VimException.ErrorCategory.InternalError,
            error,
            VimException.VimExceptionSeverity.Fatal);
      }

      /// <summary>
      /// A null version gives Cloud, and a product version starting with "2." gives Virtual without
      /// any request. Otherwise the global-manager endpoint is probed. For example, "3.1.0" with a
      /// 404 reply gives Virtual, and with a 200 reply gives Manager.
      /// </summary>
      private NsxtApplianceType GetNsxtApplianceType(NsxtVersion nsxtVersion)
      {
         if (nsxtVersion == null)
         {
            return NsxtApplianceType.Cloud;
         }

         if (nsxtVersion.ProductVersion.StartsWith("2."))
         {
            return NsxtApplianceType.Virtual;
         }

         try
         {
            UriBuilder builder = new UriBuilder(ServiceUri);
            builder.Path = "/global-manager/api/v1/global-infra/";
            var requestUri = builder.ToString();
            var responseMessage = MetadataHttpClient.GetAsync(requestUri).Result;

            // Any non-success status, not only 404, is treated as Virtual; only exceptions thrown
            // while sending become errors.
            if (responseMessage.IsSuccessStatusCode)
            {
               return NsxtApplianceType.Manager;
            }

            return NsxtApplianceType.Virtual;
         }
         catch (Exception e)
         {
            throw new ApplicationException(
               string.Format(Strings.NsxtConnectionServiceImpl_GetNsxtApplianceType_ErrorRetrievingApplianceType,
               e.Message), e);
         }
      }

      /// <summary>
      /// Calls the user_info get operation through ApiProvider with the stub configuration's
      /// security context and blocks on the result. Login uses it to check the credentials, and
      /// KeepAliveAction uses it to check the session.
      /// </summary>
      private string GetUserName()
      {
         MethodResult getUserInfoResult;

         try
         {
            getUserInfoResult =
               ApiProvider.InvokeAsync("com.evteto.nsx.aaa.user_info",
                           "get",
                           new StructValue("get_user_info_empty_input"),
                           new ExecutionContext(null, ApiStubConfiguration.GetSecurityContext()),
                           null)
                         .Result;
         }
         catch (Exception ex)
         {
            throw Client.Components.InvocationHandler
                        .ConvertServerException(
                           ExceptionHelper.FindInner(ex, innerEx => innerEx is System.Net.WebException) ?? ex,
                           null, null, VimException.VimExceptionSeverity.Fatal);
         }

         string userName;

         if (getUserInfoResult.Success)
         {
            StructValue getUserInfoOutput = (StructValue)getUserInfoResult.Output;
            userName = getUserInfoOutput.GetString("user_name");
         }
         else
         {
            // The error name is always in brackets, and error_message is appended only when the
            // error has a data struct with that field. For example, name "x" with message "y"
            // gives "[x]: y".
            var errorMessage = "[" + getUserInfoResult.Error.Name + "]";
            if (getUserInfoResult.Error.HasField("data"))
            {
               StructValue data = getUserInfoResult.Error.GetStruct("data");
               if (data.HasField("error_message"))
               {
                  errorMessage += ": " + data.GetString("error_message");
               }
            }

            throw new CisException(
               "EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.Service.NsxtConnectionServiceImpl.GetUserName",
               VimException.ErrorCategory.InternalError,
               errorMessage,
               VimException.VimExceptionSeverity.Fatal);
         }
         return userName;
      }

      public SecureString Password { get; set; }

      /// <summary>
      /// Converts Password to plain text and places it with User in the security context. The
      /// authentication pre-processor then reads them back for each request.
      /// </summary>
      private StubConfiguration CreateStubConfiguration()
      {
         ExecutionContext.SecurityContext securityContext = new UserPassSecurityContext(User, CommonUtil.ConvertSecureStringToString(Password).ToCharArray());
         StubConfiguration stubConfiguration = new StubConfiguration();
         stubConfiguration.SetSecurityContext(securityContext);
         return stubConfiguration;
      }

      /// <summary>
      /// Builds its own HttpClient with no default Authorization header, so authentication comes
      /// only from the pre-processor chosen here. REST paths are resolved from the Metadata source.
      /// </summary>
      private RestClientApiProvider CreateRestClientApiProvider(IServerCertificateValidationHandler certificateValidationCallback, bool useRemoteAuthentication)
      {
         BodyConverter bodyConverter = new DefaultBodyConverter(new JsonDirectDeserializer());
         ErrorConverter errorConverter = new StatusCodeErrorConverter(bodyConverter);
         ResponseParser responseParser = new DefaultResponseParser(bodyConverter, errorConverter);

         var httpClient = VApiRuntimeHelper.CreateHttpClient(certificateValidationCallback);
         var restRequestBuilderFactory = new RestRequestBuilderFactory(
                 serviceUri: ServiceUri,
                 directSerializer: new JsonDirectSerializer(),
                 metadataProvider: RestMetadataUtil.CreateMetadataProvider(Metadata));

         var clientConfiguration = VApiRuntimeHelper.GetClientConfiguration();

         RequestPreProcessor authenticationAppender =
            useRemoteAuthentication
            ? new RemoteAuthenticationAppender() as RequestPreProcessor
            : new BasicAuthenticationAppender();

         RestClientApiProvider restClientApiProvider = new RestClientApiProvider(
             new CSharpRestTransport(httpClient),
             restRequestBuilderFactory,
             responseParser,
             clientConfiguration);
         // Assigning a new list makes the chosen authentication appender the only pre-processor.
         restClientApiProvider.PreProcessors = new List<RequestPreProcessor>() { authenticationAppender };

         return restClientApiProvider;
      }

      /// <summary>
      /// Runs only while connected. A CisException from the user-name check ends keep-alive and
      /// clears the state; other exception types are not caught here.
      /// </summary>
      protected override void KeepAliveAction()
      {
         if (IsConnected)
         {
            try
            {
               GetUserName();
            }
            catch (CisException)
            {
               StopSessionKeepAlive();
               ClearServiceState();
            }
         }
      }

      /// <summary>
      /// Does not contact the server. The finally block clears the state even when stopping
      /// keep-alive throws.
      /// </summary>
      public override void Logout()
      {
         try
         {
            StopSessionKeepAlive();
         }
         finally
         {
            ClearServiceState();
         }
      }

      /// <summary>
      /// Leaves MetadataHttpClient, NsxtVersion, NsxtApplianceType, User and Password as they are;
      /// only the connection flag and the API objects are reset.
      /// </summary>
      private void ClearServiceState()
      {
         IsConnected = false;
         ServerApiStubFactory = null;
         ApiProvider = null;
         ApiStubConfiguration = null;
      }
   }

   /// <summary>
   /// Runs before each REST request and adds a Remote Authorization header only for a user-password
   /// security context that holds both values. In every other case it logs the reason, and it
   /// always returns the same request instance.
   /// </summary>
   public class RemoteAuthenticationAppender : RequestPreProcessor
   {
      protected DiagnosticService Diagnostics
      {
         get { return CoreServiceFactory.CoreService.Diagnostics; }
      }

      public HttpRequest Handle(
         string serviceId,
         string operationId,
         HttpRequest request,
         IDataValue parameters,
         ExecutionContext context)
      {
         // Used only in the log messages below.
         string originalRequestUrl = string.Format("{0} {1}", request.Method, request.Url);
         Diagnostics.WriteInfo("Appending HTTP Remote authorization header to the request: " + originalRequestUrl);

         // A missing context, a scheme other than USER_PASS, or a missing user or password each
         // leave the request unchanged apart from logging.
         var securityCtx = context.ExecSecurityContext;
         if (securityCtx != null)
         {
            string schemeId = (string) securityCtx.GetProperty(ExecutionContext.SecurityContext.AUTHENTICATION_SCHEME_ID);
            if (schemeId == StdSecuritySchemes.USER_PASS)
            {
               string username = (string) securityCtx.GetProperty(UserPassSecurityContext.USER_KEY);
               var passwordObj = securityCtx.GetProperty(UserPassSecurityContext.PASSWORD_KEY);
               // A character array is used as stored; any other non-null stored value is read
               // through ToString, whatever its type.
               var password = passwordObj == null ? null : (passwordObj as char[] ?? passwordObj.ToString().ToCharArray());

               if (username != null && password != null)
               {
                  // Unlike the metadata client, this encodes in UTF-8. For example, "a" and "b"
                  // give "Remote YTpi".
                  var credentials = username + ":" + new string(password);
                  var base64Credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials));
                  var authorizationHeader = "Remote " + base64Credentials;
                  request.AddHeader("Authorization", authorizationHeader);
                  Diagnostics.WriteInfo("HTTP Remote Authorization header appended successfully to request: " + originalRequestUrl);
               }
               else
               {
                  Diagnostics.WriteInfo("Either username or password is missing from " +
                     " security context - HTTP Remote Authorization Header " +
                     " will not be added to the request: " + originalRequestUrl);
               }
            }
            else
            {
               Diagnostics.WriteInfo("Security scheme is not user pass - HTTP Remote Authorization Header " +
                  "will not be added to " + " the request: " + originalRequestUrl);
            }
         }
         else
         {
            Diagnostics.WriteInfo("No security context available - Remote Authorization Header " +
               "will not be added to the request: " + originalRequestUrl);
         }

         return request;
      }
   }
}
