using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Errors;
using cmdlet = EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using vmcCore = EvteTo.VimAutomation.Vmc.Interop.V1;
using vmcServices = EvteTo.VimAutomation.Vmc.Impl.V1.Service;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api
{
   /// <summary>
   /// Base client for the VmcCslApi service
   /// </summary>
   internal class BaseClient
   {
      private readonly HttpClient _client;
      private readonly JsonSerializer _serializer;
      protected readonly string _serverName;
      private readonly int _port;

      /// <summary>
      /// Creates new instance of the client given VMC cmdlet client object.
      /// </summary>
      /// <param name="cmdletClient"></param>
      internal BaseClient(cmdlet.VmcCmdletClient cmdletClient)
      {
         // Reuses the HttpClient and port of the connection already open for this connection id,
         // so requests go out over that session.
         var conectivityInterop = (vmcServices.VmcConnectionServiceImpl)vmcCore.VmcServiceFactory.VmcCoreService.ClientManager.GetVmcClientByConnectionId(cmdletClient.ConnectionId).Components.ConnectionBase;
         _port = conectivityInterop.Port;
         _serverName = cmdletClient.ServerName;
         _client = conectivityInterop.HttpClient;
         // Null members are skipped on deserialization, which leaves the model's default values in
         // place.
         _serializer = JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
      }

      /// <summary>
      /// Sends a GET HTTP request and tries to deserialize the response.
      /// </summary>
      /// <typeparam name="T">The type of the expected response.</typeparam>
      /// <param name="path">The request path.</param>
      /// <param name="query">The request query. Example - ?name=value1&name=value2.</param>
      /// <returns></returns>
      protected T Get<T>(string path, IList<Tuple<string, string>> query = null)
          where T : class
      {
         if (path == null)
            throw new ArgumentNullException(nameof(path));

         var uriQuery = default(string);
         // Keys and values are joined exactly as given, with no encoding here; callers must encode
         // them first, as OutpostClient does.
         if (query != null && query.Count > 0)
            uriQuery = string.Join("&", query.Select(q => string.Format("{0}={1}", q.Item1, q.Item2)));

         // Always https, and always on the connection's port with the configured server name.
         var builder = new UriBuilder("https", _serverName, _port, path)
         {
            Query = uriQuery
         };

         // Blocks on the async call so that synchronous cmdlet code can use it.
         return GetAsync<T>(builder.Uri).GetAwaiter().GetResult();
      }

      /// <summary>
      /// Sends a GET HTTP request and tries to deserialize the response.
      /// </summary>
      /// <typeparam name="T">The type of the expected response.</typeparam>
      /// <param name="requestUrl">The request URI.</param>
      protected async Task<T> GetAsync<T>(Uri requestUrl)
          where T : class
      {
         // Any status outside 2xx is turned into a VmcRestApiException built from the error body.
         return await GetApiResponseAsync(requestUrl) is var response && response.IsSuccessStatusCode
             ? await DeserializeJsonResponseAsync<T>(response)
             : throw (await CreateApiClientExceptionAsync(response));
      }

      private async Task<HttpResponseMessage> GetApiResponseAsync(Uri requestUrl)
      {
         using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
         {
            return await _client.SendAsync(requestMessage);
         }
      }

      private async Task<T> DeserializeJsonResponseAsync<T>(HttpResponseMessage response)
         where T : class
      {
         using (var stream = await response.Content.ReadAsStreamAsync())
         {
            using (var reader = new StreamReader(stream))
            {
               using (var jsonReader = new JsonTextReader(reader))
               {
                  // The null check never applies, because a reader was just created; an empty body
                  // deserializes to null.
                  return jsonReader == null
                     ? default(T)
                     : _serializer.Deserialize<T>(jsonReader);
               }
            }
         }
      }

      private async Task<VmcRestApiException> CreateApiClientExceptionAsync(HttpResponseMessage response)
      {
         // Expects a JSON error body; one that is not JSON fails here before the API exception can
         // be built.
         var apierror = await DeserializeJsonResponseAsync<VmcError>(response);
         return VmcRestApiException.Create(response.StatusCode, apierror);
      }
   }
}
