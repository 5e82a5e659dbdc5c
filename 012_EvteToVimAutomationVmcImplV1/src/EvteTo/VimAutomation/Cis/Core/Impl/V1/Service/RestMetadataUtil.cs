/*
 * Builds a REST metadata lookup from component metadata. CreateMetadataProvider walks the
 * packages, services and operations of each component and hands each operation to
 * CreateOperationRestMetadata. That method reads the operation's "RequestMapping" annotation and
 * its parameters' annotations into an OperationRestMetadataImpl; operations without a complete
 * mapping give null and are left out. The results are stored in an
 * OperationRestMetadataProviderImpl keyed by service id and then operation id, both lower-cased on
 * insert and on lookup. Callers later use GetRestMetadata to get an operation's URL template, HTTP
 * method, content types, fixed headers and parameter-to-field mappings.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
   

    /// <summary>
    /// Provides utils for generating rest metadata from  cis_object interop.
    /// </summary>
    public class RestMetadataUtil
    {
        /// <summary>
        /// Create an implementation of OperationRestMetadataProvider from IEnumerable of ComponentInfo.
        /// </summary>
        /// <returns>Returns the created OperationRestMetadataProviderImpl.</returns>
        /// <param name="componentMetadata">The metadata used to generate returned OperationRestMetadataProvider.</param>
        public static evteto.vapi.inner.protocol.client.rest.OperationRestMetadataProvider CreateMetadataProvider(IEnumerable<evteto.vapi.metadata.metamodel.ComponentInfo> componentMetadata)
        {

            // Only a null sequence is rejected; an empty sequence gives a provider with no
            // entries.
            if (componentMetadata == null)
            {
                throw new ArgumentNullException("componentMetadata");
            }

            OperationRestMetadataProviderImpl provider = new OperationRestMetadataProviderImpl();

            foreach (evteto.vapi.metadata.metamodel.ComponentInfo componentEntry in componentMetadata)
            {
                // A null level (packages, services or operations) is skipped rather than treated
                // as an error, so partial metadata still produces entries for whatever is present.
                var packages = componentEntry.GetPackages();
                if (packages == null)
                {
                    continue;
                }

                foreach (var packageEntry in packages)
                {
                    var services = packageEntry.Value.GetServices();

                    if (services == null)
                    {
                        continue;
                    }

                    foreach (var serviceEntry in services)
                    {
                        var operations = serviceEntry.Value.GetOperations();
                        if (operations == null)
                        {
                            continue;
                        }

                        foreach (var operationEntry in operations)
                        {
                            // Operations without a usable RequestMapping come back as null and are
                            // not registered, so a later lookup for them fails in GetRestMetadata.
                            evteto.vapi.inner.protocol.client.rest.OperationRestMetadata opMetadata = CreateOperationRestMetadata(operationEntry.Value);

                            if (opMetadata != null)
                            {
                                // The service and operation dictionary keys are used as ids; if
                                // two components define the same pair, the later one replaces the
                                // earlier one in the provider.
                                provider.AddMetadata(serviceEntry.Key, operationEntry.Key, opMetadata);
                            }
                        }
                    }
                }
            }

            return provider;
        }

        private static evteto.vapi.inner.protocol.client.rest.OperationRestMetadata CreateOperationRestMetadata(evteto.vapi.metadata.metamodel.OperationInfo operationInfo)
        {
            // The mapping must exist and carry elements; otherwise the operation has no REST
            // binding and null is returned.
            if (operationInfo == null
                || operationInfo.GetMetadata() == null
                || !operationInfo.GetMetadata().ContainsKey("RequestMapping")
                || operationInfo.GetMetadata()["RequestMapping"].GetElements() == null)
            {
                return null;
            }

            Dictionary<string, evteto.vapi.metadata.metamodel.ElementValue> requestMapping = operationInfo.GetMetadata()["RequestMapping"].GetElements();

            // All four keys are required. For example, a mapping with value, method and accept but
            // no contentType gives null, even though the values themselves are never checked.
            if (!requestMapping.ContainsKey("value")
                || !requestMapping.ContainsKey("method")
                || !requestMapping.ContainsKey("contentType")
                || !requestMapping.ContainsKey("accept"))
            {
                return null;
            }

            // These start as defaults and are filled from the mapping loop below; keys other than
            // the five handled cases are ignored.
            evteto.vapi.inner.protocol.client.rpc.HttpMethod httpMethod = default(evteto.vapi.inner.protocol.client.rpc.HttpMethod);
            string urlTemplate = null;
            string requestBodyFieldName = null;
            string accept = null;
            string contentType = null;

            IDictionary<string, string> pathVariablesToFields = new Dictionary<string, string>();
            IDictionary<string, string> requestParamsToFields = new Dictionary<string, string>();
            IDictionary<string, string> requestHeadersToFields = new Dictionary<string, string>();
            IDictionary<string, List<string>> fixedHeaders = new Dictionary<string, List<string>>();

            foreach (var element in requestMapping)
            {
                switch (element.Key)
                {
                    case "value":
                        urlTemplate = element.Value.GetStringValue();
                        break;
                    case "method":
                        // Matching is case-insensitive, so "post" and "POST" both parse. If the
                        // string does not parse, TryParse leaves httpMethod at the enum's default
                        // value.
                        Enum.TryParse(element.Value.GetStringValue(), true, out httpMethod);
                        break;
                    case "contentType":
                        contentType = element.Value.GetStringValue();
                        break;
                    case "accept":
                        accept = element.Value.GetStringValue();
                        break;
                    case "headers":

                        // "headers" may be a single string or a list of strings, each in the form
                        // name=value; other element types add nothing.
                        if (element.Value.Get_Type().GetEnumValue() == evteto.vapi.metadata.metamodel.ElementValue.Type.Values.TYPE_STRING)
                        {
                            // The text before the first '=' is the header name and the text after
                            // it, up to any further '=', is its only value. For "X-Mode=fast" the
                            // result is X-Mode mapped to ["fast"].
                            var values = element.Value.GetStringValue().Split('=');
                            fixedHeaders[values[0]] = new List<string> { values[1] };
                        }
                        else if (element.Value.Get_Type().GetEnumValue() == evteto.vapi.metadata.metamodel.ElementValue.Type.Values.TYPE_LIST)
                        {
                            // Each list item replaces any earlier entry with the same name, so
                            // ["X=1", "X=2"] ends as X mapped to ["2"].
                            foreach (var item in element.Value.GetListValue())
                            {
                                var values = item.Split('=');
                                fixedHeaders[values[0]] = new List<string> { values[1] };
                            }
                        }

                        break;
                }
            }

            // Each parameter's annotations tell which request part carries it: the annotation's
            // "value" element is the name used in the URL, query or header, and the parameter's
            // own name is the field it maps to.
            var parameters = operationInfo.GetParams();
            if (parameters != null)
            {
                foreach (var param in parameters)
                {
                    if (param.GetMetadata() != null)
                    {
                        foreach (var paramMetadataEntry in param.GetMetadata())
                        {
                            switch (paramMetadataEntry.Key)
                            {
                                case "PathVariable":
                                    // The map runs from the template variable to the field, so a
                                    // parameter "vm_id" annotated PathVariable with value "vm"
                                    // gives "vm" mapped to "vm_id".
                                    pathVariablesToFields[paramMetadataEntry.Value.GetElements()["value"].GetStringValue()] = param.GetName();
                                    break;
                                case "RequestParam":
                                    requestParamsToFields[paramMetadataEntry.Value.GetElements()["value"].GetStringValue()] = param.GetName();
                                    break;
                                case "RequestHeader":
                                    requestHeadersToFields[paramMetadataEntry.Value.GetElements()["value"].GetStringValue()] = param.GetName();
                                    break;
                                case "RequestBody":
                                    // Only a "value" that parses as true marks the body field; if
                                    // several parameters are marked, the last one wins.
                                    if (Boolean.Parse(paramMetadataEntry.Value.GetElements()["value"].GetStringValue()))
                                    {
                                        requestBodyFieldName = param.GetName();
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            // The dictionaries are handed over as they are, not copied.
            return new OperationRestMetadataImpl(pathVariablesToFields, requestParamsToFields, requestHeadersToFields, httpMethod, urlTemplate, requestBodyFieldName, accept, contentType, fixedHeaders);
        }
    }

    /// <summary>
    /// Implementation of Operations Rest Metadata Provider.
    /// </summary>
    public class OperationRestMetadataProviderImpl : evteto.vapi.inner.protocol.client.rest.OperationRestMetadataProvider
    {
        // The dictionary used to save all operations metadata. The key is serviceId. 
        // The value is the operation metadata dictionary, in which key is operation id and value is OperationRestMetadata.
        private readonly Dictionary<string, Dictionary<string, evteto.vapi.inner.protocol.client.rest.OperationRestMetadata>> _metadata = new Dictionary<string, Dictionary<string, evteto.vapi.inner.protocol.client.rest.OperationRestMetadata>>();

        /// <summary>
        /// The provider starts empty and is filled only through AddMetadata.
        /// </summary>
        public OperationRestMetadataProviderImpl() { }

        public void AddMetadata(string serviceId, string operationId, evteto.vapi.inner.protocol.client.rest.OperationRestMetadata metadata)
        {
            if (String.IsNullOrEmpty(serviceId))
            {
                throw new ArgumentException("Value cannot be null or empty.", "serviceId");
            }

            if (String.IsNullOrEmpty(operationId))
            {
                throw new ArgumentException("Value cannot be null or empty.", "operationId");
            }

            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }

            // Lower-casing both ids here and in GetRestMetadata makes lookups case-insensitive:
            // metadata added as ("Com.Svc", "Get") is found by ("com.svc", "GET").
            serviceId = serviceId.ToLowerInvariant();
            operationId = operationId.ToLowerInvariant();

            if (!_metadata.ContainsKey(serviceId))
            {
                _metadata[serviceId] = new Dictionary<string, evteto.vapi.inner.protocol.client.rest.OperationRestMetadata>();
            }

            // A repeated service and operation pair overwrites the stored metadata without error.
            _metadata[serviceId][operationId] = metadata;
        }

        /// <summary>
        /// Unlike the builder, lookup never returns null: an unknown service or operation throws
        /// ApplicationException, naming the lower-cased id.
        /// </summary>
        public evteto.vapi.inner.protocol.client.rest.OperationRestMetadata GetRestMetadata(string serviceId, string operationId)
        {
            if (String.IsNullOrEmpty(serviceId))
            {
                throw new ArgumentException("Value cannot be null or empty.", "serviceId");
            }

            if (String.IsNullOrEmpty(operationId))
            {
                throw new ArgumentException("Value cannot be null or empty.", "operationId");
            }

            serviceId = serviceId.ToLowerInvariant();
            operationId = operationId.ToLowerInvariant();

            if (!_metadata.ContainsKey(serviceId))
            {
                throw new ApplicationException(String.Format("Metadata for service '{0}' not found.", serviceId));
            }

            if (!_metadata[serviceId].ContainsKey(operationId))
            {
                throw new ApplicationException(String.Format("Metadata for operation '{0}' not found.", operationId));
            }

            return _metadata[serviceId][operationId];
        }
    }
}

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
    /// <summary>
    /// Implementation of Operation Rest Metadata.
    /// </summary>
    public class OperationRestMetadataImpl : evteto.vapi.inner.protocol.client.rest.OperationRestMetadata
    {
        public IDictionary<string, string> PathVariablesToFieldNames { get; }
        public IDictionary<string, string> RequestParamsToFieldNames { get; }
        public IDictionary<string, string> RequestHeadersToFieldNames { get; }
        public evteto.vapi.inner.protocol.client.rpc.HttpMethod Method { get; }
        public string UrlTemplate { get; }
        public string RequestBodyFieldName { get; }
        public string Accept { get; }
        public string ContentType { get; }
        public IDictionary<string, List<string>> FixedHeaders { get; }

        /// <summary>
        /// Holds the values gathered by CreateOperationRestMetadata unchanged; the properties are
        /// read-only after construction.
        /// </summary>
        public OperationRestMetadataImpl(IDictionary<string, string> pathVariablesToFieldNames, IDictionary<string, string> requestParamsToFieldNames, IDictionary<string, string> requestHeadersToFieldNames, evteto.vapi.inner.protocol.client.rpc.HttpMethod method, string urlTemplate, string requestBodyFieldName, string accept, string contentType, IDictionary<string, List<string>> fixedHeaders)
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
    }
}
