/*
 * Turns server-supplied component metadata into a lookup of REST routing data per service and
 * operation. CreateMetadataProvider walks components, packages, services and operations, skipping
 * any level whose getter returns null, and passes each operation to CreateOperationRestMetadata.
 * That method reads the operation's RequestMapping element and its parameters' binding metadata
 * into an OperationRestMetadataImpl, and returns null when the mapping is absent or incomplete,
 * which leaves the operation out. The results go into an OperationRestMetadataProviderImpl, keyed
 * by lower-cased service and operation identifiers, where GetRestMetadata later finds them.
 */
using System;
using System.Collections.Generic;

using evteto.vapi.inner.protocol.client.rest;

using evteto.vapi.inner.protocol.client.rpc;

using evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
   /// <summary>
   /// Holds no state of its own; both methods are static, and the provider it builds is the only
   /// place results are kept.
   /// </summary>
   public class RestMetadataUtil
   {
      /// <summary>
      /// Utility method that creates an instance of 
      /// <see cref="OperationRestMetadataProvider"/> using the metadata
      /// received from the server
      /// </summary>
      /// <param name="componentMetadata">Metadata obtained from server</param>
      /// <returns>The <see cref="OperationRestMetadataProvider"/> that can be used
      /// for routing operation invocations across the protocol router.</returns>
      public static OperationRestMetadataProvider CreateMetadataProvider(
         IEnumerable<ComponentInfo> componentMetadata)
      {
         if (componentMetadata == null)
         {
            throw new ArgumentNullException("componentMetadata");
         }

         // Returned even when no operation qualifies; every later GetRestMetadata call on such a
         // provider throws.
         var retVal = new OperationRestMetadataProviderImpl();
         foreach (var component in componentMetadata)
         {
            var packages = component.GetPackages();
            if (packages == null)
            {
               continue;
            }
            foreach (var package in packages)
            {
               // Package keys play no part in the stored key, so services with the same key in
               // different packages or components share one entry map, and a repeated operation
               // key replaces the earlier metadata.
               var services = package.Value.GetServices();
               if (services == null)
               {
                  continue;
               }

               foreach (var service in services)
               {
                  var operations = service.Value.GetOperations();
                  if (operations == null)
                  {
                     continue;
                  }

                  foreach (var operation in operations)
                  {
                     var restMetadata =
                         CreateOperationRestMetadata(operation.Value);
                     if (restMetadata != null)
                     {
                        // add the <service, operation> combination to the metadata map
                        retVal.AddMetadata(service.Key, operation.Key, restMetadata);
                     }
                  }
               }
            }
         }

         return retVal;
      }

      /// <summary>
      /// Utility method to create <see cref="OperationRestMetadata"/> instance
      /// using a given <see cref="OperationInfo"/> instance. If the operation
      /// does not have complete information, <c>null</c> will be returned
      /// </summary>
      /// <param name="operationInfo"><see cref="OperationInfo"/> using which the 
      /// metadata is to be created</param>
      /// <returns>The created <see cref="OperationRestMetadata"/> instance</returns>
      private static OperationRestMetadata CreateOperationRestMetadata(
         OperationInfo operationInfo)
      {
         // Each check guards the next, so the dictionary is indexed only after ContainsKey
         // confirms the RequestMapping entry and its elements are non-null.
         if (operationInfo == null ||
            operationInfo.GetMetadata() == null ||
            !operationInfo.GetMetadata().ContainsKey("RequestMapping") ||
            operationInfo.GetMetadata()["RequestMapping"].GetElements() == null)
         {
            return null;
         }

         var requestMapping =
            operationInfo.GetMetadata()["RequestMapping"].GetElements();

         // All four keys must be present for the operation to be routable; headers is optional,
         // and the empty fixedHeaders map is kept when it is absent.
         if (!requestMapping.ContainsKey("value") ||
             !requestMapping.ContainsKey("method") ||
             !requestMapping.ContainsKey("contentType") ||
             !requestMapping.ContainsKey("accept"))
         {
            return null;
         }

         // These defaults stay for any key the loop does not set; requestBody stays null unless a
         // parameter is marked as the body.
         HttpMethod methodMapping = default(HttpMethod);
         string urlTemplate = null;
         string requestBody = null;
         string acceptType = null;
         string contentType = null;
         IDictionary<string, string> pathVariablesToFieldNames =
             new Dictionary<string, string>();
         IDictionary<string, string> requestParamsToFieldNames =
             new Dictionary<string, string>();
         IDictionary<string, string> requestHeadersToFieldNames =
             new Dictionary<string, string>();
         IDictionary<string, List<string>> fixedHeaders = new Dictionary<string, List<string>>();
         // Keys other than the five handled cases are ignored.
         foreach (var kvp in requestMapping)
         {
            switch (kvp.Key)
            {
               case "value":
                  urlTemplate = kvp.Value.GetStringValue();
                  break;
               case "method":
                  // The parse ignores case, so "get" and "GET" both match; if the text names no
                  // member, TryParse sets methodMapping to the enum's default value and no error
                  // is raised.
                  Enum.TryParse(kvp.Value.GetStringValue(), true, out methodMapping);
                  break;
               case "contentType":
                  contentType = kvp.Value.GetStringValue();
                  break;
               case "accept":
                  acceptType = kvp.Value.GetStringValue();
                  break;
               case "headers":
                  // A single header arrives as one STRING and several as a STRING_LIST; any other
                  // element type adds no headers. Each entry is split on '=': "Accept-Language=en"
                  // becomes the name Accept-Language with the one-item value list [en], and a
                  // later entry with the same name replaces the earlier list.
                  if (kvp.Value.Get_Type().GetEnumValue() == ElementValue.Type.Values.STRING)
                  {
                     var keyValue = kvp.Value.GetStringValue().Split('=');
                     fixedHeaders[keyValue[0]] = new List<string> { keyValue[1] };
                  }
                  else if (kvp.Value.Get_Type().GetEnumValue() == ElementValue.Type.Values.STRING_LIST)
                  {
                     foreach (var header in kvp.Value.GetListValue())
                     {
                        var keyValue = header.Split('=');
                        fixedHeaders[keyValue[0]] = new List<string> { keyValue[1] };
                     }
                  }
                  break;
            }
         }

         // A parameter's name is recorded in every map that its annotations name, keyed by the
         // wire name in the annotation's value element. For example, a parameter nodeId with
         // PathVariable value node-id gives pathVariablesToFieldNames["node-id"] = "nodeId".
         var parameters = operationInfo.GetParams();
         if (parameters != null)
         {
            foreach (var param in parameters)
            {
               if (param.GetMetadata() == null)
               {
                  continue;
               }

               foreach (var kvp in param.GetMetadata())
               {
                  switch (kvp.Key)
                  {
                     case "PathVariable":
                        pathVariablesToFieldNames[kvp.Value.GetElements()["value"].GetStringValue()] = param.GetName();
                        break;
                     case "RequestParam":
                        requestParamsToFieldNames[kvp.Value.GetElements()["value"].GetStringValue()] = param.GetName();
                        break;
                     case "RequestHeader":
                        requestHeadersToFieldNames[kvp.Value.GetElements()["value"].GetStringValue()] = param.GetName();
                        break;
                     case "RequestBody":
                        // Boolean.Parse accepts only true or false in any case, and other text
                        // throws FormatException. When several parameters are marked true, the
                        // last one processed wins.
                        if (Boolean.Parse(kvp.Value.GetElements()["value"].GetStringValue()))
                        {
                           requestBody = param.GetName();
                        }
                        break;
                  }
               }
            }
         }

         // The constructor stores these dictionaries as given, so the returned object holds the
         // same instances built above.
         return new OperationRestMetadataImpl(pathVariablesToFieldNames,
            requestParamsToFieldNames, requestHeadersToFieldNames, methodMapping,
            urlTemplate, requestBody, acceptType, contentType, fixedHeaders);
      }
   }

   /// <summary>
   /// Custom implementation of the (internal) <see cref="OperationRestMetadataProvider"/>
   /// interface
   /// </summary>
   public class OperationRestMetadataProviderImpl : OperationRestMetadataProvider
   {
      /// <summary>
      /// Both identifiers are lower-cased with the invariant culture before storage, so
      /// "Foo.Bar"/"List" and "foo.bar"/"list" name the same entry. Storing the same pair again
      /// overwrites the earlier metadata.
      /// </summary>
      public void AddMetadata(string serviceId, string operationId,
         OperationRestMetadata metadata)
      {
         if (string.IsNullOrEmpty(serviceId))
         {
            throw new ArgumentException("Value cannot be null or empty.",
               "serviceId");
         }

         if (string.IsNullOrEmpty(operationId))
         {
            throw new ArgumentException("Value cannot be null or empty.",
               "operationId");
         }

         if (metadata == null)
         {
            throw new ArgumentNullException("metadata");
         }

         serviceId = serviceId.ToLowerInvariant();
         operationId = operationId.ToLowerInvariant();

         if (!_metadata.ContainsKey(serviceId))
         {
            _metadata[serviceId] = new Dictionary<string, OperationRestMetadata>();
         }
         _metadata[serviceId][operationId] = metadata;
      }

      /// <summary>
      /// Lookup repeats AddMetadata's lower-casing, so callers may use any casing. An unknown
      /// service and an unknown operation each throw their own ApplicationException, naming the
      /// lower-cased identifier.
      /// </summary>
      public OperationRestMetadata GetRestMetadata(string serviceId, string operationId)
      {
         if (string.IsNullOrEmpty(serviceId))
         {
            throw new ArgumentException("Value cannot be null or empty.",
               "serviceId");
         }

         if (string.IsNullOrEmpty(operationId))
         {
            throw new ArgumentException("Value cannot be null or empty.",
               "operationId");
         }

         serviceId = serviceId.ToLowerInvariant();
         operationId = operationId.ToLowerInvariant();

         if (!_metadata.ContainsKey(serviceId))
         {
            throw new ApplicationException(string.Format(
               "Metadata for service '{0}' not found.", serviceId));
         }
         if (!_metadata[serviceId].ContainsKey(operationId))
         {
            throw new ApplicationException(string.Format(
               "Metadata for operation '{0}' not found.", operationId));
         }

         return _metadata[serviceId][operationId];
      }

      /// <summary>
      /// The outer key is the lower-cased service identifier and the inner key the lower-cased
      /// operation identifier.
      /// </summary>
      private readonly Dictionary<string, Dictionary<string, OperationRestMetadata>>
          _metadata = new Dictionary<string, Dictionary<string, OperationRestMetadata>>();
   }

   /// <summary>
   /// Custom implementation of the (internal) <see cref="OperationRestMetadata"/>
   /// interface
   /// </summary>
   public class OperationRestMetadataImpl : OperationRestMetadata
   {
      /// <summary>
      /// Every argument is stored as given, with no validation; the properties are get-only, so
      /// they cannot be reassigned after construction.
      /// </summary>
      public OperationRestMetadataImpl(
         IDictionary<string, string> pathVariablesToFieldNames,
         IDictionary<string, string> requestParamsToFieldNames,
         IDictionary<string, string> requestHeadersToFieldNames,
         HttpMethod method,
         string urlTemplate,
         string requestBodyFieldName,
         string accept,
         string contentType,
         IDictionary<string, List<string>> fixedHeaders)
      {
         PathVariablesToFieldNames = pathVariablesToFieldNames;
         RequestParamsToFieldNames = requestParamsToFieldNames;
         RequestHeadersToFieldNames = requestHeadersToFieldNames;
         Method = method;
         UrlTemplate = urlTemplate;
         RequestBodyFieldName = requestBodyFieldName;
         Accept = accept;
         ContentType = contentType;
         FixedHeaders = fixedHeaders;
      }

      public IDictionary<string, string> PathVariablesToFieldNames { get; }

      public IDictionary<string, string> RequestParamsToFieldNames { get; }

      public IDictionary<string, string> RequestHeadersToFieldNames { get; }

      public HttpMethod Method { get; }

      public string UrlTemplate { get; }

      public string RequestBodyFieldName { get; }

      public string Accept { get; }

      public string ContentType { get; }

      public IDictionary<string, List<string>> FixedHeaders { get; }
   }
}
