// Stand-in for the maker's vAPI runtime: client configuration and the connection to a CIS server.
// The connection reaches the in-memory CIS server stand-in registered for the URL's host; no socket.
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using EvteTo.Cis.Server;
using evteto.vapi.bindings;
using evteto.vapi.core;
using evteto.vapi.data;

namespace evteto.vapi.protocol
{
   public class ClientConfiguration
   {
      public string ProductName { get; private set; }
      public Version ProductVersion { get; private set; }

      public class Builder
      {
         private readonly ClientConfiguration _config = new ClientConfiguration();
         public Builder SetProductName(string name) { _config.ProductName = name; return this; }
         public Builder SetProductVersion(Version version) { _config.ProductVersion = version; return this; }
         public ClientConfiguration GetConfig() => _config;
      }
   }

   public class HttpConfiguration
   {
      public int SoTimeout { get; private set; }
      public bool UseSystemProxy { get; private set; }
      public Func<HttpMessageHandler, HttpMessageHandler> ClientHandlerFactory { get; private set; }
      public Func<HttpRequestMessage, X509Certificate2, X509Chain, System.Net.Security.SslPolicyErrors, bool> ServerCertificateValidationCallback { get; private set; }

      public class Builder
      {
         private readonly HttpConfiguration _config = new HttpConfiguration();
         public Builder SetSoTimeout(int timeoutMs) { _config.SoTimeout = timeoutMs; return this; }
         public Builder SetUseSystemProxy(bool useSystemProxy) { _config.UseSystemProxy = useSystemProxy; return this; }
         public Builder SetClientHandlerFactory(Func<HttpMessageHandler, HttpMessageHandler> factory) { _config.ClientHandlerFactory = factory; return this; }
         public Builder SetServerCertificateValidationCallback(Func<HttpRequestMessage, X509Certificate2, X509Chain, System.Net.Security.SslPolicyErrors, bool> callback) { _config.ServerCertificateValidationCallback = callback; return this; }
         public HttpConfiguration GetConfig() => _config;
      }
   }

   public class ProtocolConnectionFactory
   {
      public client.rpc.ProtocolConnection GetHttpConnection(string uri, ClientConfiguration clientConfiguration, HttpConfiguration httpConfiguration) =>
         new client.rpc.ProtocolConnection(new Uri(uri));
   }

}

namespace evteto.vapi.protocol.client.rpc
{
   public class ProtocolConnection
   {
      private readonly Uri _uri;
      public ProtocolConnection(Uri uri) { _uri = uri; }
      public IApiProvider GetApiProvider() => new core.connector.LocalApiProvider(_uri);
   }

}

namespace evteto.vapi.core.connector
{
   /// <summary>Hands each invocation to the CIS server stand-in registered for the host (with its port, when not the scheme's default).</summary>
   public class LocalApiProvider : IApiProvider
   {
      private readonly Uri _uri;
      public LocalApiProvider(Uri uri) { _uri = uri; }

      public Task<MethodResult> InvokeAsync(string serviceId, string operationId, IDataValue input, ExecutionContext ctx, object asyncContext = null)
      {
         var server = CisServer.Find(_uri.Authority);
         return server == null
            ? Task.FromException<MethodResult>(new WebException("Unable to connect to the remote server " + _uri.Host, WebExceptionStatus.ConnectFailure))
            : Task.FromResult(server.Invoke(serviceId, operationId, input as StructValue, ctx));
      }
   }
}

namespace evteto.vapi.inner.protocol.client.rpc.http
{
   public static class HttpUtil
   {
      public static string GetVapiUserAgent(evteto.vapi.protocol.ClientConfiguration config) =>
         "vAPI/1.0 " + config.ProductName + "/" + config.ProductVersion;
   }
}

namespace evteto.vapi.inner.protocol.client.rpc
{
   public enum HttpMethod { GET, POST, PUT, PATCH, DELETE, HEAD, OPTIONS }
}

namespace evteto.vapi.inner.protocol
{
   public class RestProtocol
   {
      public static readonly RestProtocol Instance = new RestProtocol();
      public ITypeConverter GetTypeConverter(IStubConfiguration config = null) => new TypeConverter(true);
   }
}
