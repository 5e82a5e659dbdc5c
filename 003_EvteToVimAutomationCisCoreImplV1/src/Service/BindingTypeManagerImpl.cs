/*
 * Builds PowerShell objects that expose a metadata-described remote API service, and the help
 * trees that document it. GetCisService looks up a service definition and wraps it in a PSObject
 * that gets one extension method per operation, a Constants property and a Help property; calls to
 * those methods go through the InvocationHandler that the constructor creates. Method signatures
 * are shown as strings built by the recursive GetBindingTypeNameForPsMethodSignature. The
 * CreateExample helpers replace dynamic-structure placeholders with a concrete structure type
 * picked from the metadata's HasFieldsOf restrictions. Help must be built after the methods,
 * because operation help reads the binding's Methods collection to fill in Definition.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
using evteto.vapi.bindings;
using evteto.vapi.metadata.metamodel;
using MethodInfo = EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization.MethodInfo;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
    /// <summary>
    /// Owns the InvocationHandler and passes itself to it, so the handler and this manager refer to
    /// each other as soon as construction finishes.
    /// </summary>
    internal class BindingTypeManagerImpl :
        BindingTypeManager
    {
        /// <summary>
        /// These strings are added to PSObject.TypeNames so that formatting and type data can
        /// target the generated objects; they are identifiers only and do not resolve to CLR types.
        /// </summary>
        private const string ServiceBindingTypeName = "evteto.vimautomation.cis.core.types.bindings.service";
        private const string ServiceConstantsTypeName = "evteto.vimautomation.cis.core.types.bindings.constants";
        private const string StructureBindingTypeName = "evteto.vimautomation.cis.core.types.bindings.structure";
        private const string ServiceHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.service";
        private const string ServiceConstantHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.constant";
        private const string OperationHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.operation";
        private const string ParameterHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.parameter";
        private const string TypeHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.type";
        private const string StructureHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.structure";
        private const string StructureFieldHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.structure_field";

        /// <summary>
        /// Property names shared by the service binding and its help objects; Constants and
        /// Documentation appear at more than one level of the help tree.
        /// </summary>
        private const string ConstantsPropertyName = "Constants";
        private const string HelpPropertyName = "Help";
        private const string NamePropertyName = "Name";
        private const string DocumentationPropertyName = "Documentation";
        private const string ReturnsPropertyName = "Returns";
        private const string ErrorsPropertyName = "Errors";
        /// <summary>
        /// Name of the extension method that AddExampleCreationMembers adds to parameter and type
        /// helpers.
        /// </summary>
        private const string CreateInstanceMethodName = "CreateExample";
        /// <summary>
        /// RDN key that GetCisService appends under the connection id to build the distinguished
        /// name of a service binding.
        /// </summary>
        private const string ServiceUidKey = "Service";

        /// <summary>
        /// Property names used by AddExampleCreationMembers to attach nested helpers for the
        /// element, key and value types of generic types.
        /// </summary>
        private const string ElementTypePropertyName = "Element";
        private const string MapKeyTypePropertyName = "MapKey";
        private const string MapValueTypePropertyName = "MapValue";
        private const string DefinitionPropertyName = "Definition";

        /// <summary>
        /// Supplies service and structure definitions and the full list of structure type ids used
        /// when choosing example types.
        /// </summary>
        private readonly ApiMetadataManager _apiMetadataManager;

        /// <summary>
        /// All three arguments are checked for null, but only the metadata manager is stored;
        /// serverApi and connectionService are only handed on to InvocationHandlerImpl.
        /// </summary>
        public BindingTypeManagerImpl(
            ServerApi serverApi,
            ApiMetadataManager apiMetadataManager,
            CisConnectionService connectionService)
        {
            if (serverApi == null)
            {
                throw new ArgumentNullException("serverApi");
            }

            if (apiMetadataManager == null)
            {
                throw new ArgumentNullException("apiMetadataManager");
            }

            if (connectionService == null)
            {
                throw new ArgumentNullException("connectionService");
            }

            _apiMetadataManager = apiMetadataManager;

            // The handler is created after _apiMetadataManager is set and receives this instance.
            InvocationHandler = new InvocationHandlerImpl(
                serverApi,
                apiMetadataManager,
                this,
                connectionService);
        }

        public InvocationHandler InvocationHandler { get; private set; }

        /// <summary>
        /// Throws ArgumentNullException for a null id and a CisException in the ObjectNotFound
        /// category when the metadata manager returns no definition; otherwise builds a new binding
        /// on each call.
        /// </summary>
        public PSObject GetCisService(string serviceId)
        {
            if (serviceId == null)
            {
                throw new ArgumentNullException("serviceId");
            }

            var serviceDefinition = _apiMetadataManager.GetServiceDefinition(serviceId);
            if (serviceDefinition == null)
            {
                var errorMsg = String.Format("Service not found: '{0}'.", serviceId);
                throw new CisException(
                    "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.GetCisService.ServiceDoesNotExist",
                    VimException.ErrorCategory.ObjectNotFound,
                    errorMsg);
            }

            return CreateServiceBinding(serviceDefinition);
        }

        /// <summary>
        /// The wrapped CisServiceBase gets a distinguished name made of the connection id with a
        /// Service=&lt;service name&gt; RDN appended, plus the service name itself.
        /// </summary>
        private PSObject CreateServiceBinding(ServiceInfo serviceDefinition)
        {
            var serviceBinding = new PSObject(
                new CisServiceBase(
                    DistinguishedName.AppendRdn(
                        InvocationHandler.ConnectionService.ConnectionId,
                        ServiceUidKey,
                        serviceDefinition.GetName()),
                    serviceDefinition.GetName()));

            // The generic binding type name is added first and the service's own name second, so
            // type data can target either all services or a single one.
            serviceBinding.TypeNames.Add(ServiceBindingTypeName);
            serviceBinding.TypeNames.Add(serviceDefinition.GetName());

            // Each operation becomes an extension method named by its key. The output and
            // parameter types are rendered as signature strings, the parameters keep metadata
            // order, and the CisOperationInfo payload identifies the operation for
            // PSMethodInvocationHandler.
            foreach (var operation in serviceDefinition.GetOperations())
            {
                var invokerInfo = new CisOperationInfo(operation.Key, serviceDefinition.GetName(), operation.Value);
                var methodOutput = new CisTypeElementInfo(GetBindingTypeNameForPsMethodSignature(operation.Value.GetOutput().Get_Type()), "output", false);
                var methodParams = new List<ElementInfo>();

                foreach (var parameter in operation.Value.GetParams())
                {
                    var methodParam = new CisTypeElementInfo(GetBindingTypeNameForPsMethodSignature(parameter.Get_Type()), parameter.GetName(), false);
                    methodParams.Add(methodParam);
                }

                var methodInfo = new SimpleMethodInfo(operation.Key, methodOutput, methodParams.ToArray(), InvocationHandler.PSMethodInvocationHandler);

                serviceBinding.Methods.Add(new ExtensionMethod(invokerInfo, methodInfo));
            }

            // Constants are converted through the handler's ConvertToBindingValue; help is created
            // last because CreateOperationHelpObject looks up the methods added above.
            var constantsObject = CreateServiceConstantsObject(serviceDefinition);
            serviceBinding.Properties.Add(new PSNoteProperty(ConstantsPropertyName, constantsObject));

            var helpObject = CreateServiceHelpObject(serviceDefinition, serviceBinding);
            serviceBinding.Properties.Add(new PSNoteProperty(HelpPropertyName, helpObject));

            return serviceBinding;
        }

        /// <summary>
        /// Each constant becomes a note property named by its key and holding the converted value;
        /// a service with no constants still gets an empty typed object.
        /// </summary>
        private PSObject CreateServiceConstantsObject(ServiceInfo serviceDefinition)
        {
            var constantsObject = new PSObject();
            constantsObject.TypeNames.Add(ServiceConstantsTypeName);

            foreach (var constant in serviceDefinition.GetConstants())
            {
                constantsObject.Properties.Add(
                    new PSNoteProperty(constant.Key, InvocationHandler.ConvertToBindingValue(constant.Value)));
            }

            return constantsObject;
        }

        /// <summary>
        /// The help object carries Documentation, a Constants list, and then one note property per
        /// operation, named by the operation key, holding that operation's help.
        /// </summary>
        private PSObject CreateServiceHelpObject(
            ServiceInfo serviceDefinition,
            PSObject serviceBinding)
        {
            var helpObject = new PSObject();
            helpObject.TypeNames.Add(ServiceHelpTypeName);
            helpObject.Properties.Add(
                new PSNoteProperty(
                    DocumentationPropertyName, serviceDefinition.GetDocumentation()));

            var constantsHelp = CreateServiceConstantsHelpObjects(serviceDefinition);
            helpObject.Properties.Add(new PSNoteProperty(ConstantsPropertyName, constantsHelp));

            foreach (var operation in serviceDefinition.GetOperations())
            {
                var operationHelp = CreateOperationHelpObject(operation.Value, serviceBinding);
                helpObject.Properties.Add(
                    new PSNoteProperty(operation.Key, operationHelp));
            }

            return helpObject;
        }

        /// <summary>
        /// Returns one Name/Documentation object per constant, in the order the metadata yields
        /// them; returns an empty list when there are no constants.
        /// </summary>
        private List<PSObject> CreateServiceConstantsHelpObjects(
            ServiceInfo serviceDefinition)
        {
            var constantsHelp = new List<PSObject>();

            foreach (var constant in serviceDefinition.GetConstants())
            {
                var constantHelp = new PSObject();
                constantHelp.TypeNames.Add(ServiceConstantHelpTypeName);
                constantHelp.Properties.Add(
                    new PSNoteProperty(NamePropertyName, constant.Key));
                constantHelp.Properties.Add(
                    new PSNoteProperty(
                        DocumentationPropertyName, constant.Value.GetDocumentation()));

                constantsHelp.Add(constantHelp);
            }

            return constantsHelp;
        }

        /// <summary>
        /// Operation help holds the operation documentation, the output documentation as Returns,
        /// an Errors map, an optional Definition, and one property per parameter.
        /// </summary>
        private PSObject CreateOperationHelpObject(
            OperationInfo operationDefinition,
            PSObject serviceBinding)
        {
            var operationHelp = new PSObject();
            operationHelp.TypeNames.Add(OperationHelpTypeName);
            operationHelp.Properties.Add(
                new PSNoteProperty(
                    DocumentationPropertyName, operationDefinition.GetDocumentation()));
            operationHelp.Properties.Add(
                new PSNoteProperty(
                    ReturnsPropertyName, operationDefinition.GetOutput().GetDocumentation()));
            operationHelp.Properties.Add(
                new PSNoteProperty(
                    ErrorsPropertyName, CreateErrorsHelpObject(operationDefinition.GetErrors())));

            // Methods are matched by the definition's GetName(). Definition is added only when
            // exactly one method matches and it has exactly one overload; otherwise the property
            // is left out.
            var candidateMethods = serviceBinding.Methods.Match(operationDefinition.GetName());
            if (candidateMethods != null && candidateMethods.Count == 1)
            {
                var overloads = candidateMethods[0].OverloadDefinitions;
                if (overloads.Count == 1)
                {
                    operationHelp.Properties.Add(
                        new PSNoteProperty(
                            DefinitionPropertyName, overloads[0]));
                }
            }

            // Parameter help objects are keyed by parameter name and receive the operation so that
            // its metadata can restrict example types.
            foreach (var parameter in operationDefinition.GetParams())
            {
                operationHelp.Properties.Add(
                    new PSNoteProperty(
                        parameter.GetName(), CreateParameterHelpObject(parameter, operationDefinition)));
            }

            return operationHelp;
        }

        /// <summary>
        /// Maps each error's structure id to its documentation. A null list gives an empty map,
        /// errors without a structure id are skipped, and null documentation becomes an empty
        /// string; a repeated structure id makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> CreateErrorsHelpObject(List<ErrorInfo> errors)
        {
            var errorsHelp = new Dictionary<string, string>();
            if (errors != null)
            {
                foreach (var error in errors)
                {
                    var errorStructDefinitionId = error.GetStructureId();
                    var errorDocumentation = error.GetDocumentation();
                    if (errorStructDefinitionId != null)
                    {
                        errorsHelp.Add(errorStructDefinitionId, errorDocumentation ?? string.Empty);
                    }
                }
            }

            return errorsHelp;
        }

        /// <summary>
        /// No restrictions are passed here, so a dynamic structure found at this level is resolved
        /// against every known structure id.
        /// </summary>
        private PSObject CreatePlainHelperForType(Type type)
        {
            var helperObject = new PSObject();
            helperObject.TypeNames.Add(TypeHelpTypeName);
            AddExampleCreationMembers(helperObject, type);
            return helperObject;
        }

        /// <summary>
        /// Adds "exemplar creation" members to a helper object. These include an extension method for
        /// creating an instance of a parameter or data elements, or entry, key and value types from a map
        /// or a set.
        /// </summary>
        /// <param name="targetObject"> Object whose methods need to be updated. </param>
        /// <param name="type"> Type of the entity for which instances can be created. </param>
        /// <param name="restrictions"> Application specific restrictions on the output type. </param>
        private void AddExampleCreationMembers(PSObject targetObject, Type type, params Dictionary<string, ElementMap>[] restrictions)
        {
            // The signature is computed from the type before any dynamic-structure substitution,
            // so the displayed output type stays the declared one while the method's payload may
            // be a concrete structure.
            var methodOutput = new CisTypeElementInfo(GetBindingTypeNameForPsMethodSignature(type), "output", false);
            var methodParams = new ElementInfo[]{};
            var methodInfo = new SimpleMethodInfo(CreateInstanceMethodName, methodOutput, methodParams, InvocationHandler.PSCreateParameterInstanceInvocationHandler);

            // Replaces a dynamic-structure type with a user-defined structure type from
            // SelectConcreteTypeForExample; after that, the generic branch below does not run.
            if (IsDynamicStructure(type))
            {
                type = SelectConcreteTypeForExample(restrictions);
            }

            // The Type attached to the extension method is what
            // PSCreateParameterInstanceInvocationHandler gets as the target for CreateExample.
            targetObject.Methods.Add(new ExtensionMethod(type, methodInfo));

            // add helper objects for the element, key and value types of generic types
            if (Type.Category.GENERIC.Equals(type.GetCategory()))
            {
                GenericInstantiation instantiation = type.GetGenericInstantiation();
                var elementType = instantiation.GetElementType();
                if (elementType != null)
                {
                    // Element and value types use the caller's restrictions when substituted here,
                    // but deeper levels reached through CreatePlainHelperForType do not; map key
                    // types are not checked for dynamic structures.
                    if (IsDynamicStructure(elementType))
                    {
                        elementType = SelectConcreteTypeForExample(restrictions);
                    }
                    var paramElement = CreatePlainHelperForType(elementType);
                    targetObject.Properties.Add( new PSNoteProperty( ElementTypePropertyName, paramElement));
                }

                var keyType = instantiation.GetMapKeyType();
                if (keyType != null)
                {
                    var mapKeyElementHelper = CreatePlainHelperForType(keyType);
                    targetObject.Properties.Add(new PSNoteProperty( MapKeyTypePropertyName, mapKeyElementHelper));
                }

                var valueType = instantiation.GetMapValueType();
                if (valueType != null)
                {
                    if (IsDynamicStructure(valueType))
                    {
                        valueType = SelectConcreteTypeForExample(restrictions);
                    }
                    var mapValueElementHelper = CreatePlainHelperForType(valueType);
                    targetObject.Properties.Add( new PSNoteProperty( MapValueTypePropertyName, mapValueElementHelper));
                }
            }
        }
        
        /// <summary>
        /// Checks if a given type is the special StructValue used as a generic parameter
        /// for dynamically typed structures.
        /// </summary>
        /// <param name="type">Type to check.</param>
        /// <returns>True if the type is a dynamic structure.</returns>
        internal static bool IsDynamicStructure(Type type)
        {
            // Both conditions must hold. Short-circuit evaluation means GetBuiltinType is only
            // read for builtin types.
            return type.GetCategory().GetEnumValue() == Type.Category.Values.BUILTIN
                   && type.GetBuiltinType().GetEnumValue() == Type.BuiltinType.Values.DYNAMIC_STRUCTURE;
        }

        /// <summary>
        /// Parameter metadata comes before operation metadata in the restrictions array;
        /// GetAllowedStructureTypes merges the HasFieldsOf entries from both.
        /// </summary>
        private PSObject CreateParameterHelpObject(
            FieldInfo paramDefinition, OperationInfo operationDefinition)
        {
            var paramHelp = new PSObject();
            paramHelp.TypeNames.Add(ParameterHelpTypeName);
            paramHelp.Properties.Add(
                new PSNoteProperty(
                    DocumentationPropertyName, paramDefinition.GetDocumentation()));

            AddExampleCreationMembers(
                targetObject: paramHelp,
                type: paramDefinition.Get_Type(),
                restrictions: new[]
                {
                    paramDefinition.GetMetadata(),
                    operationDefinition.GetMetadata()
                });

            return paramHelp;
        }
        
        /// <summary>
        /// Returns an example of a type that has specified types among its fields.
        /// </summary>
        /// <param name="restrictions"> 
        /// Dictionaries containing metadata elements for restricting the example type. The metadata element has to be an instance
        /// of HasFieldsOf. The given elements have to be ordered with rising priority. Only one HasFieldsOf
        /// datamaps will be considered per dictionary. The first HasFieldsOf datamap found in the
        /// dictionaries will be selected and all subsequent ones will be ignored.
        /// </param>
        internal Type SelectConcreteTypeForExample(
            params Dictionary<string, ElementMap>[] restrictions)
        {
            // The candidates come from GetAllowedStructureTypes, which collects HasFieldsOf
            // entries from every dictionary it is given. With candidates [a, b], the result is a;
            // if the candidates include this id, or there are none, this id is used.
            const string ExampleTypeMention = "com.evteto.cis.tagging.tag.create_spec";
            var allowedTypes = GetAllowedStructureTypes(restrictions);
            if (allowedTypes.Count > 0 && !allowedTypes.Contains(ExampleTypeMention))
            {
                return CreateStructureTypeDefinition(allowedTypes[0]);
            }

            return CreateStructureTypeDefinition(ExampleTypeMention);
        }

        /// <summary>
        /// Builds a USER_DEFINED metamodel type whose resource type marks a structure and whose
        /// resource id is the given name; the name is not checked against the metadata.
        /// </summary>
        private static Type CreateStructureTypeDefinition(string structureTypeName)
        {
            var udt = new UserDefinedType();
            udt.SetResourceType("com.evteto.vapi.structure");
            udt.SetResourceId(structureTypeName);

            var type = new Type();
            type.SetCategory(Type.Category.USER_DEFINED);
            type.SetUserDefinedType(udt);

            return type;
        }

        /// <summary>
        /// Starts with every structure type id from the metadata manager, in its order, and gathers
        /// the required types from all restriction dictionaries; null arrays and null dictionaries
        /// are skipped.
        /// </summary>
        private List<string> GetAllowedStructureTypes(
            params Dictionary<string, ElementMap>[] restrictionsInfo)
        {
            var result = new List<string>(_apiMetadataManager.GetStructureTypeIds());
            var hasFieldsOfTypes = new List<string>();

            if (restrictionsInfo != null)
            {
                foreach (var restrictions in restrictionsInfo)
                {
                    if (restrictions != null)
                    {
                        foreach (var entry in restrictions)
                        {
                            // Only HAS_FIELDS_OF entries count. Each element value may be a single
                            // string or structure id, or a list of either; any other value type
                            // throws ArgumentOutOfRangeException, which propagates out of help
                            // creation.
                            if (entry.Key == MetadataIdentifierTypes.HAS_FIELDS_OF)
                            {
                                foreach (var hasFieldsOfValue in entry.Value.GetElements())
                                {
                                    switch (hasFieldsOfValue.Value.Get_Type().GetEnumValue())
                                    {
                                        case ElementValue.Type.Values.STRING:
                                            hasFieldsOfTypes.Add(hasFieldsOfValue.Value.GetStringValue());
                                            break;
                                        case ElementValue.Type.Values.STRING_LIST:
                                            hasFieldsOfTypes.AddRange(hasFieldsOfValue.Value.GetListValue());
                                            break;
                                        case ElementValue.Type.Values.STRUCTURE_REFERENCE:
                                            hasFieldsOfTypes.Add(hasFieldsOfValue.Value.GetStructureId());
                                            break;
                                        case ElementValue.Type.Values.STRUCTURE_REFERENCE_LIST:
                                            hasFieldsOfTypes.AddRange(hasFieldsOfValue.Value.GetStructureIds());
                                            break;
                                        default:
                                            throw new ArgumentOutOfRangeException();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Filtering happens only when HasValue reports collected types; otherwise every
            // structure id stays a candidate.
            if (hasFieldsOfTypes.HasValue())
            {
                // Leave only the types from the candidate types that have fields of all types 
                // specified in HasFieldsOf metadata. 
                result = result.FindAll(
                    candidateType => hasFieldsOfTypes.TrueForAll(
                        requiredFieldsType => HasFieldsOf(candidateType, requiredFieldsType)));
            }

            return result;
        }

        /// <summary>
        /// Checks whether a given candidate type has all fields of a given required fields type.
        /// </summary>
        /// <param name="candidateType"> Type to check.</param>
        /// <param name="requiredFieldsType"> Type whose fields to look for.</param>
        /// <returns> True if the candidate type has all fields of the required fields type. </returns>
        private bool HasFieldsOf(string candidateType, string requiredFieldsType)
        {
            var candidateTypeDefinition = _apiMetadataManager.GetStructureDefinition(candidateType);
            var requiredFieldsTypeDefinition = _apiMetadataManager.GetStructureDefinition(requiredFieldsType);

            bool hasAllRequiredFields = true;

            foreach (var requiredField in requiredFieldsTypeDefinition.GetFields())
            {
                if (!candidateTypeDefinition.GetFields().Exists(
                    field => field.GetName() == requiredField.GetName() && field.Get_Type() == requiredField.Get_Type()))
                {
                    hasAllRequiredFields = false;
                    break;
                }
            }

            return hasAllRequiredFields;
        }

        /// <summary>
        /// Binding for dynamically typed structures: it has only type names, with no help and no
        /// properties.
        /// </summary>
        internal PSObject CreateDynamicStructureBinding()
        {
            return new PSObject { TypeNames = { StructureBindingTypeName, "com.evteto.vapi.structure" } };
        }

        /// <summary>
        /// The structure's own name follows the generic structure type name in TypeNames, and a
        /// Help property describes the structure and each of its fields.
        /// </summary>
        internal PSObject CreateStructureBinding(StructureInfo structDefinition)
        {
            var structBinding = new PSObject { TypeNames = { StructureBindingTypeName, structDefinition.GetName() } };

            var helpObject = CreateStructureHelpObject(structDefinition);
            structBinding.Properties.Add(new PSNoteProperty(HelpPropertyName, helpObject));

            return structBinding;
        }

        /// <summary>
        /// Each field becomes a help property named after the field and holding an object that
        /// carries only that field's documentation.
        /// </summary>
        private static PSObject CreateStructureHelpObject(StructureInfo structDefinition)
        {
            var helpObject = new PSObject();
            helpObject.TypeNames.Add(StructureHelpTypeName);
            helpObject.Properties.Add(new PSNoteProperty(
                DocumentationPropertyName,
                structDefinition.GetDocumentation()));

            foreach (var field in structDefinition.GetFields())
            {
                var fieldHelpObject = new PSObject();
                fieldHelpObject.TypeNames.Add(StructureFieldHelpTypeName);
                fieldHelpObject.Properties.Add(
                    new PSNoteProperty(DocumentationPropertyName,
                    field.GetDocumentation()));
                helpObject.Properties.Add(
                    new PSNoteProperty(field.GetName(), fieldHelpObject));
            }

            return helpObject;
        }

        /// <summary>
        /// Recursively renders a metamodel type as a signature string. A builtin type gives the
        /// lowercased name of its builtin value, a user-defined type gives its resource id, and
        /// generics nest: a map from a builtin LONG to a list of structure x.y becomes
        /// Dictionary&lt;long,List&lt;x.y&gt;&gt;, and an optional string becomes string?.
        /// </summary>
        internal string GetBindingTypeNameForPsMethodSignature(Type apiType)
        {
            string resultType;
            switch (apiType.GetCategory().GetEnumValue())
            {
                // For unknown categories, the CLR type name of the object returned by _GetType()
                // is used.
                case Type.Category.Values._UNKNOWN:
                    resultType = apiType._GetType().Name;
                    break;
                case Type.Category.Values.BUILTIN:
                    resultType = apiType.GetBuiltinType().Name.ToLower();
                    break;
                case Type.Category.Values.USER_DEFINED:
                    resultType = apiType.GetUserDefinedType().GetResourceId();
                    break;
                case Type.Category.Values.GENERIC:
                    var type = apiType.GetGenericInstantiation().GetGenericType().GetEnumValue();
                    switch (type)
                    {
                        case GenericInstantiation.GenericType.Values._UNKNOWN:
                            resultType = apiType.GetGenericInstantiation()._GetType().Name;
                            break;
                        case GenericInstantiation.GenericType.Values.MAP:
                            resultType = string.Format("Dictionary<{0},{1}>",
                                GetBindingTypeNameForPsMethodSignature(apiType.GetGenericInstantiation().GetMapKeyType()),
                                GetBindingTypeNameForPsMethodSignature(apiType.GetGenericInstantiation().GetMapValueType()));
                            break;
                        case GenericInstantiation.GenericType.Values.LIST:
                            resultType = string.Format("List<{0}>",
                                GetBindingTypeNameForPsMethodSignature(apiType.GetGenericInstantiation().GetElementType()));
                            break;
                        case GenericInstantiation.GenericType.Values.OPTIONAL:
                            resultType = string.Format("{0}?",
                                GetBindingTypeNameForPsMethodSignature(apiType.GetGenericInstantiation().GetElementType()));
                            break;
                        case GenericInstantiation.GenericType.Values.SET:
                            resultType = string.Format("HashSet<{0}>",
                                GetBindingTypeNameForPsMethodSignature(apiType.GetGenericInstantiation().GetElementType()));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                // Any other category value throws ArgumentOutOfRangeException, and so does any
                // other generic kind above.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return resultType;
        }
    }

    /// <summary>
    /// Immutable payload attached to each operation's extension method. Note the constructor takes
    /// the operation id before the service id, and CreateServiceBinding passes them in that order.
    /// </summary>
    internal class CisOperationInfo
    {
        private readonly string _serviceId;
        private readonly string _operationId;
        private readonly OperationInfo _definition;

        internal CisOperationInfo(
            string operationId,
            string serviceId,
            OperationInfo definition)
        {
            _operationId = operationId;
            _serviceId = serviceId;
            _definition = definition;
        }

        public string ServiceId
        {
            get { return _serviceId; }
        }

        public string OperationId
        {
            get { return _operationId; }
        }

        public OperationInfo Definition
        {
            get { return _definition; }
        }
    }

    /// <summary>
    /// Immutable element description for SimpleMethodInfo signatures. Type holds a rendered
    /// signature string rather than a CLR type, and every construction here passes false for
    /// optional.
    /// </summary>
    public class CisTypeElementInfo : ElementInfo
    {
        private readonly string _type;
        private readonly string _name;
        private readonly bool _optional;

        public CisTypeElementInfo(string type, string name, bool optional)
        {
            _type = type;
            _name = name;
            _optional = optional;
        }

        public string Type
        {
            [DebuggerStepThrough]
            get { return _type; }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get { return _name; }
        }

        public bool Optional
        {
            [DebuggerStepThrough]
            get { return _optional; }
        }
    }
}
