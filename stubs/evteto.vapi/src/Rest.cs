// Stand-in for the maker's vAPI runtime: the REST client that maps an operation to an HTTP request
// from its RequestMapping metadata and the HTTP response back to a method result.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.client.rest;
using evteto.vapi.inner.protocol.common.json;
using evteto.vapi.protocol;
using evteto.vapi.protocol.client.http;
using evteto.vapi.security;
using HttpMethod = evteto.vapi.inner.protocol.client.rpc.HttpMethod;

namespace evteto.vapi.inner.protocol.client.rest
{
   public interface OperationRestMetadata
   {
      IDictionary<string, string> PathVariablesToFieldNames { get; }
      IDictionary<string, string> RequestParamsToFieldNames { get; }
      IDictionary<string, string> RequestHeadersToFieldNames { get; }
      HttpMethod Method { get; }
      string UrlTemplate { get; }
      string RequestBodyFieldName { get; }
      string Accept { get; }
      string ContentType { get; }
      IDictionary<string, List<string>> FixedHeaders { get; }
   }

   public interface OperationRestMetadataProvider
   {
      OperationRestMetadata GetRestMetadata(string serviceId, string operationId);
   }

   public class HttpRequest
   {
      public HttpRequest(HttpMethod method, string url) { Method = method; Url = url; }
      public HttpMethod Method { get; }
      public string Url { get; }
      public string Body { get; set; }
      public string ContentType { get; set; }
      public List<KeyValuePair<string, string>> Headers { get; } = new List<KeyValuePair<string, string>>();
      public void AddHeader(string name, string value) => Headers.Add(new KeyValuePair<string, string>(name, value));
   }

   public class HttpResponse
   {
      public HttpResponse(int statusCode, byte[] body) { StatusCode = statusCode; Body = body; }
      public int StatusCode { get; }
      public byte[] Body { get; }
   }

   public interface RequestPreProcessor
   {
      HttpRequest Handle(string serviceId, string operationId, HttpRequest request, IDataValue parameters, ExecutionContext context);
   }

   public interface BodyConverter
   {
      IDataValue Convert(byte[] body);
   }

   public interface ErrorConverter
   {
      ErrorValue Convert(int statusCode, byte[] body);
   }

   public interface ResponseParser
   {
      MethodResult Parse(HttpResponse response);
   }

   public class DefaultBodyConverter : BodyConverter
   {
      private readonly JsonDirectDeserializer _deserializer;
      public DefaultBodyConverter(JsonDirectDeserializer deserializer) { _deserializer = deserializer; }
      public IDataValue Convert(byte[] body) => body == null ? null : _deserializer.Deserialize(body);
   }

   /// <summary>Names the standard error from the HTTP status; the body becomes its data.</summary>
   public class StatusCodeErrorConverter : ErrorConverter
   {
      private readonly BodyConverter _bodyConverter;
      public StatusCodeErrorConverter(BodyConverter bodyConverter) { _bodyConverter = bodyConverter; }

      public ErrorValue Convert(int statusCode, byte[] body)
      {
         string name;
         switch (statusCode)
         {
            case 400: name = "invalid_request"; break;
            case 401: name = "unauthenticated"; break;
            case 403: name = "unauthorized"; break;
            case 404: name = "not_found"; break;
            case 409: name = "concurrent_change"; break;
            case 500: name = "internal_server_error"; break;
            case 503: name = "service_unavailable"; break;
            default: name = "error"; break;
         }

         var error = new ErrorValue("com.evteto.vapi.std.errors." + name);
         IDataValue data = null;
         try { data = _bodyConverter.Convert(body); } catch (Exception) { }
         var message = new StructValue("com.evteto.vapi.std.localizable_message");
         message.SetField("id", "vapi.http.status." + statusCode);
         message.SetField("default_message", (data as StructValue)?.GetString("error_message") ?? "HTTP status " + statusCode);
         var messages = new ListValue();
         messages.Add(message);
         error.SetField("messages", messages);
         if (data != null)
         {
            error.SetField("data", data);
         }

         return error;
      }
   }

   public class DefaultResponseParser : ResponseParser
   {
      private readonly BodyConverter _bodyConverter;
      private readonly ErrorConverter _errorConverter;

      public DefaultResponseParser(BodyConverter bodyConverter, ErrorConverter errorConverter)
      {
         _bodyConverter = bodyConverter;
         _errorConverter = errorConverter;
      }

      public MethodResult Parse(HttpResponse response) => response.StatusCode >= 200 && response.StatusCode < 300
         ? MethodResult.NewResult(_bodyConverter.Convert(response.Body))
         : MethodResult.NewErrorResult(_errorConverter.Convert(response.StatusCode, response.Body));
   }

   /// <summary>Builds the HTTP request of an operation from its REST metadata and input.</summary>
   public class RestRequestBuilderFactory
   {
      private readonly string _serviceUri;
      private readonly JsonDirectSerializer _serializer;
      private readonly OperationRestMetadataProvider _metadataProvider;

      public RestRequestBuilderFactory(string serviceUri, JsonDirectSerializer directSerializer, OperationRestMetadataProvider metadataProvider)
      {
         _serviceUri = serviceUri;
         _serializer = directSerializer;
         _metadataProvider = metadataProvider;
      }

      public HttpRequest Build(string serviceId, string operationId, StructValue input)
      {
         var metadata = _metadataProvider.GetRestMetadata(serviceId, operationId);
         var path = metadata.UrlTemplate;
         foreach (var variable in metadata.PathVariablesToFieldNames)
         {
            path = path.Replace("{" + variable.Key + "}", Uri.EscapeDataString(Text(input?.GetFieldValue(variable.Value)) ?? string.Empty));
         }

         var query = metadata.RequestParamsToFieldNames
            .Select(p => (p.Key, Value: Text(input?.GetFieldValue(p.Value))))
            .Where(p => p.Value != null)
            .Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value));
         var url = _serviceUri.TrimEnd('/') + path;
         if (query.Any())
         {
            url += (url.Contains('?') ? "&" : "?") + string.Join("&", query);
         }

         var request = new HttpRequest(metadata.Method, url) { ContentType = metadata.ContentType };
         foreach (var header in metadata.FixedHeaders.SelectMany(h => h.Value.Select(v => (h.Key, v))))
         {
            request.AddHeader(header.Key, header.v);
         }

         foreach (var header in metadata.RequestHeadersToFieldNames)
         {
            var value = Text(input?.GetFieldValue(header.Value));
            if (value != null)
            {
               request.AddHeader(header.Key, value);
            }
         }

         if (metadata.RequestBodyFieldName != null && input?.GetFieldValue(metadata.RequestBodyFieldName) is IDataValue body)
         {
            request.Body = _serializer.Serialize(body);
         }

         if (metadata.Accept != null)
         {
            request.AddHeader("Accept", metadata.Accept);
         }

         return request;
      }

      private static string Text(IDataValue value)
      {
         switch (value)
         {
            case OptionalValue optional: return Text(optional.Value);
            case StringValue s: return s.Value;
            case IntegerValue i: return i.Value.ToString();
            case BooleanValue b: return b.Value ? "true" : "false";
            case DoubleValue d: return d.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            default: return null;
         }
      }
   }


   /// <summary>Invokes operations over REST: build, pre-process, send, parse.</summary>
   public class RestClientApiProvider : IApiProvider
   {
      private readonly CSharpRestTransport _transport;
      private readonly RestRequestBuilderFactory _requestBuilderFactory;
      private readonly ResponseParser _responseParser;

      public RestClientApiProvider(CSharpRestTransport transport, RestRequestBuilderFactory requestBuilderFactory, ResponseParser responseParser, ClientConfiguration clientConfiguration)
      {
         _transport = transport;
         _requestBuilderFactory = requestBuilderFactory;
         _responseParser = responseParser;
      }

      public List<RequestPreProcessor> PreProcessors { get; set; } = new List<RequestPreProcessor>();

      public async Task<MethodResult> InvokeAsync(string serviceId, string operationId, IDataValue input, ExecutionContext ctx, object asyncContext = null)
      {
         var request = _requestBuilderFactory.Build(serviceId, operationId, input as StructValue);
         foreach (var preProcessor in PreProcessors ?? new List<RequestPreProcessor>())
         {
            request = preProcessor.Handle(serviceId, operationId, request, input, ctx);
         }

         return _responseParser.Parse(await _transport.SendAsync(request).ConfigureAwait(false));
      }
   }
}

namespace evteto.vapi.protocol.client.http
{
   /// <summary>Sends HTTP requests through the given client.</summary>
   public class CSharpRestTransport
   {
      private readonly HttpClient _httpClient;

      public CSharpRestTransport(HttpClient httpClient, object transportContext = null) { _httpClient = httpClient; }

      public async Task<inner.protocol.client.rest.HttpResponse> SendAsync(inner.protocol.client.rest.HttpRequest request)
      {
         using (var message = new HttpRequestMessage(new System.Net.Http.HttpMethod(request.Method.ToString()), request.Url))
         {
            if (request.Body != null)
            {
               message.Content = new StringContent(request.Body, Encoding.UTF8);
               message.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(request.ContentType ?? "application/json");
            }

            foreach (var header in request.Headers)
            {
               message.Headers.Remove(header.Key);
               message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            using (var response = await _httpClient.SendAsync(message).ConfigureAwait(false))
            {
               return new inner.protocol.client.rest.HttpResponse((int)response.StatusCode, await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
         }
      }
   }
}

namespace evteto.vapi.inner.protocol.client.rest.authn
{
   /// <summary>Adds "Authorization: Basic base64(user:password)" from a user-pass security context.</summary>
   public class BasicAuthenticationAppender : RequestPreProcessor
   {
      public HttpRequest Handle(string serviceId, string operationId, HttpRequest request, IDataValue parameters, ExecutionContext context)
      {
         var securityContext = context?.ExecSecurityContext;
         if ((string)securityContext?.GetProperty(ExecutionContext.SecurityContext.AUTHENTICATION_SCHEME_ID) == StdSecuritySchemes.USER_PASS)
         {
            var credentials = securityContext.GetProperty(UserPassSecurityContext.USER_KEY) + ":" + securityContext.GetProperty(UserPassSecurityContext.PASSWORD_KEY);
            request.AddHeader("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
         }

         return request;
      }
   }

   /// <summary>Adds "Authorization: Bearer token" from an OAuth security context.</summary>
   public class OauthAuthenticationAppender : RequestPreProcessor
   {
      public HttpRequest Handle(string serviceId, string operationId, HttpRequest request, IDataValue parameters, ExecutionContext context)
      {
         var securityContext = context?.ExecSecurityContext;
         if ((string)securityContext?.GetProperty(ExecutionContext.SecurityContext.AUTHENTICATION_SCHEME_ID) == StdSecuritySchemes.OAUTH)
         {
            request.AddHeader("Authorization", "Bearer " + securityContext.GetProperty(OAuthSecurityContext.ACCESS_TOKEN));
         }

         return request;
      }
   }
}
