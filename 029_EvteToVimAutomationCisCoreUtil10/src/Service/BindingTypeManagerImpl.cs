/*
 * Builds PowerShell PSObject bindings from service and structure metadata that it reads through
 * the client's metadata manager. GetCisService looks up a service definition. CreateServiceBinding
 * then turns each operation into an extension method whose calls go to the client's invocation
 * handler, and attaches a Constants object and the documentation. The nested help tree is built
 * only when the Help script property is first read. The help tree comes from the
 * CreateXxxHelpObject methods, and parameter help gets CreateExample methods from
 * AddExampleCreationMembers, which recurses into generic element, map key and map value types. The
 * binding and help type names this class adds are all built from the base namespace given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;

using evteto.vapi.data;
using evteto.vapi.metadata.metamodel;

using EvteTo.VimAutomation.Cis.Core.Impl.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject;
using EvteTo.VimAutomation.Sdk.Types.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;

using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
    /// <summary>
    /// Holds only the client and the per-instance type names, and each method that returns a
    /// binding or help node builds a new PSObject.
    /// </summary>
    public class BindingTypeManagerImpl : BindingTypeManager
    {
        /// <summary>
        /// Supplies the metadata manager, the connection id and the invocation handlers used by the
        /// bindings. Only the constructor sets it, and it is never null afterwards.
        /// </summary>
        private CisClientBase _client { get; set; }

        /// <summary>
        /// The constructor overwrites these initial values, rebuilding each name from its
        /// baseNamespace argument. With the default argument it produces the same strings.
        /// </summary>
        private readonly string ServiceBindingTypeName = "evteto.vimautomation.cis.core.types.bindings.service";
        private readonly string ServiceConstantsTypeName = "evteto.vimautomation.cis.core.types.bindings.constants";
        private readonly string StructureBindingTypeName = "evteto.vimautomation.cis.core.types.bindings.structure";

        /// <summary>
        /// PowerShell type names added to the help objects, by which type and format data can
        /// select each kind of help node. The constructor also rebuilds these from baseNamespace.
        /// </summary>
        private readonly string ServiceHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.service";
        private readonly string ServiceConstantHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.constant";
        private readonly string OperationHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.operation";
        private readonly string ParameterHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.parameter";
        private readonly string TypeHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.type";
        private readonly string StructureHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.structure";
        private readonly string StructureFieldHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.structure_field";

        /// <summary>
        /// Member names shown on the PowerShell objects. HelpCachePropertyName must match the
        /// member read by the Help script block in CreateServiceBinding, because that script reads
        /// $this._help_cache.
        /// </summary>
        private const string ConstantsPropertyName = "Constants";
        private const string HelpPropertyName = "Help";
        private const string NamePropertyName = "Name";
        internal const string DocumentationPropertyName = "Documentation";
        private const string ReturnsPropertyName = "Returns";
        private const string ErrorsPropertyName = "Errors";
        /// <summary>
        /// AddCreateInstanceMethodToExistingHelperObject looks methods up by this name when it
        /// merges one helper into another.
        /// </summary>
        private const string CreateInstanceMethodName = "CreateExample";
        private const string ServiceUidKey = "Service";
        private const string ElementTypePropertyName = "Element";
        private const string MapKeyTypePropertyName = "MapKey";
        private const string MapValueTypePropertyName = "MapValue";
        private const string DefinitionPropertyName = "Definition";
        private const string HelpCachePropertyName = "_help_cache";

        /// <summary>
        /// Throws for a null client before any name is built. A baseNamespace of "x" yields names
        /// such as "x.service" and "x.util.structure_field".
        /// </summary>
        public BindingTypeManagerImpl(CisClientBase client,
            string baseNamespace = "evteto.vimautomation.cis.core.types.bindings")
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            this._client = client;

            ServiceBindingTypeName = baseNamespace + ".service";
            ServiceConstantsTypeName = baseNamespace + ".constants";
            StructureBindingTypeName = baseNamespace + ".structure";
            ServiceHelpTypeName = baseNamespace + ".util.service";
            ServiceConstantHelpTypeName = baseNamespace + ".util.constant";
            OperationHelpTypeName = baseNamespace + ".util.operation";
            ParameterHelpTypeName = baseNamespace + ".util.parameter";
            TypeHelpTypeName = baseNamespace + ".util.type";
            StructureHelpTypeName = baseNamespace + ".util.structure";
            StructureFieldHelpTypeName = baseNamespace + ".util.structure_field";
        }

        /// <summary>
        /// Rejects a null id up front. If the metadata manager returns null, this throws a
        /// CisException in the ObjectNotFound category, so CreateServiceBinding never receives a
        /// null definition.
        /// </summary>
        public PSObject GetCisService(string serviceId)
        {
            if (serviceId == null)
            {
                throw new ArgumentNullException("serviceId");
            }

            ServiceInfo serviceDefinition = _client.Components.MetadataManager.GetServiceDefinition(serviceId);
            if (serviceDefinition == null)
            {
                throw new CisException(
                    "EvteTo.VimAutomation.Cis.Core.Util10.Service.GetCisService.ServiceDoesNotExist",
                    VimException.ErrorCategory.ObjectNotFound,
                    String.Format("Service not found: '{0}'.", serviceId),
                    VimException.VimExceptionSeverity.Critical,
                    null, null, null, null);
            }

            return CreateServiceBinding(serviceDefinition);
        }

        /// <summary>
        /// A structure binding with no Help member. It is tagged with the structure binding name
        /// and the generic structure resource type name, because no concrete structure id is known.
        /// </summary>
        public PSObject CreateDynamicStructureBinding()
        {
            return new PSObject
            {
                TypeNames =
                {
                    StructureBindingTypeName,
                    "com.evteto.vapi.structure"
                }
            };
        }

        /// <summary>
        /// Unlike the StructValue overload, this attaches a Help note built from the structure's
        /// documentation and its field documentation. The structure's name is added as a second
        /// type name.
        /// </summary>
        public PSObject CreateStructureBinding(StructureInfo structDefinition)
        {
            return new PSObject
            {
                TypeNames =
                {
                    StructureBindingTypeName,
                    structDefinition.GetName()
                },
                Properties =
                {
                    new PSNoteProperty(HelpPropertyName, CreateStructureHelpObject(structDefinition))
                }
            };
        }

        /// <summary>
        /// Tags the binding only with the value's name and adds no Help, so callers that hold just
        /// a value get a lighter binding than the definition-based overload gives.
        /// </summary>
        public PSObject CreateStructureBinding(StructValue structValue)
        {
            return new PSObject
            {
                TypeNames =
                {
                    StructureBindingTypeName,
                    structValue.Name
                }
            };
        }

        /// <summary>
        /// Chooses a concrete structure to use in place of a dynamic structure when an example is
        /// created. The fixed preferred id is kept when the allowed list contains it or is empty;
        /// otherwise the first allowed id wins. For allowed ids [a, b] without the preferred id,
        /// the result refers to a.
        /// </summary>
        public Type SelectConcreteTypeForExample(params Dictionary<string, ElementMap>[] restrictions)
        {
            string preferredUserTypeId = @"com.evteto.cis.tagging.tag.create_spec";

            // Copied into a list so it can be counted, searched and indexed. The restrictions come
            // from parameter and operation metadata when CreateParameterHelpObject is the caller.
            IList<string> allowedStructureTypeIds = new List<string>(_client.Components.MetadataManager.GetAllowedStructureTypes(restrictions));

            if ((allowedStructureTypeIds.Count > 0) && !allowedStructureTypeIds.Contains(preferredUserTypeId))
            {
                preferredUserTypeId = allowedStructureTypeIds[0];
            }

            return CreateStructureTypeDefinition(preferredUserTypeId);
        }

        /// <summary>
        /// The base object is a CisServiceBase whose uid is built by AppendRdn from the connection
        /// id, the Service key and the service name. The same service name on two connections
        /// therefore gets two different uids.
        /// </summary>
        private PSObject CreateServiceBinding(ServiceInfo serviceDefinition)
        {
            CisServiceBase serviceUid = new CisServiceBase(
                DistinguishedName.AppendRdn(_client.Components.ConnectionBase.ConnectionId,
                    ServiceUidKey,
                    serviceDefinition.GetName()),
                serviceDefinition.GetName());

            PSObject serviceBinding = new PSObject(serviceUid);
            serviceBinding.TypeNames.Add(ServiceBindingTypeName);
            serviceBinding.TypeNames.Add(serviceDefinition.GetName());

            // Each operation becomes an extension method named by its operation key. Its signature
            // lists binding type names for the output and for each parameter, and invocation goes
            // through the client's PSMethodInvocationHandler.
            foreach (KeyValuePair<string, OperationInfo> operation in serviceDefinition.GetOperations())
            {
                CisOperationInfo psMethodUid = new CisOperationInfo(
                    operation.Key,
                    serviceDefinition.GetName(),
                    operation.Value);

                // These element types shape the method's overload definition, which
                // CreateOperationHelpObject later copies into the Definition help property.
                var outputType = new CisTypeElementInfo(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(operation.Value.GetOutput().Get_Type()), "output", false);
                ElementInfo[] inputTypes;

                // An operation without parameters gets an empty array, not null.
                if (operation.Value.GetParams().Count == 0)
                {
                    inputTypes = new ElementInfo[0];
                }
                else
                {
                    List<ElementInfo> params_ = new List<ElementInfo>();

                    foreach (FieldInfo input in operation.Value.GetParams())
                    {
                        var param = new CisTypeElementInfo(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(input.Get_Type()), input.GetName(), false);
                        params_.Add(param);
                    }
                    inputTypes = params_.ToArray();
                }

                MethodInfo psMethod = new SimpleMethodInfo(
                    operation.Key,
                    outputType,
                    inputTypes,
                    _client.Components.InvocationHandler.PSMethodInvocationHandler);

                ExtensionMethod method = new ExtensionMethod(psMethodUid, psMethod);
                serviceBinding.Methods.Add(method);
            }

            // Constants are converted to binding values eagerly, when the binding is created,
            // unlike the help tree.
            PSObject constants = CreateServiceConstantsObject(serviceDefinition);
            serviceBinding.Properties.Add(new PSNoteProperty(ConstantsPropertyName, constants));

            // Help is built on the first read and then reused: the Lazy is stored under
            // _help_cache, and the Help script property reads its Value. The lambda runs only
            // after every method has been added to serviceBinding, which CreateOperationHelpObject
            // needs in order to find each operation's overload definition.
            serviceBinding.Properties.Add(new PSNoteProperty(
                HelpCachePropertyName,
                new Lazy<PSObject>(() => CreateServiceHelpObject(serviceDefinition, serviceBinding))));
            serviceBinding.Properties.Add(new PSScriptProperty(
                HelpPropertyName,
                ScriptBlock.Create("$this._help_cache.Value")));

            serviceBinding.Properties.Add(new PSNoteProperty(
                DocumentationPropertyName,
                serviceDefinition.GetDocumentation()));

            return serviceBinding;
        }

        private PSObject CreateServiceConstantsObject(ServiceInfo serviceDefinition)
        {
            PSObject constants = new PSObject();
            constants.TypeNames.Add(ServiceConstantsTypeName);
            foreach (KeyValuePair<string, ConstantInfo> constant in serviceDefinition.GetConstants())
            {
                constants.Properties.Add(new PSNoteProperty(
                    constant.Key,
                    _client.Components.InvocationHandler.ConvertToBindingValue(constant.Value)));
            }

            return constants;
        }

        /// <summary>
        /// Each operation's help is stored as a note property named by the operation key, next to
        /// the Documentation and Constants notes.
        /// </summary>
        private PSObject CreateServiceHelpObject(ServiceInfo serviceDefinition, PSObject serviceBinding)
        {
            PSObject result = new PSObject();
            result.TypeNames.Add(ServiceHelpTypeName);

            result.Properties.Add(new PSNoteProperty(
                DocumentationPropertyName,
                serviceDefinition.GetDocumentation()));

            List<PSObject> constants = CreateServiceConstantsHelpObjects(serviceDefinition);
            result.Properties.Add(new PSNoteProperty(ConstantsPropertyName, constants));

            foreach (KeyValuePair<string, OperationInfo> operation in serviceDefinition.GetOperations())
            {
                PSObject operationHelp = CreateOperationHelpObject(operation.Value, serviceBinding);
                result.Properties.Add(new PSNoteProperty(operation.Key, operationHelp));
            }

            return result;
        }

        /// <summary>
        /// Constant help carries only the name and the documentation, not the value; the values are
        /// on the binding's Constants object.
        /// </summary>
        private List<PSObject> CreateServiceConstantsHelpObjects(ServiceInfo serviceDefinition)
        {
            List<PSObject> result = new List<PSObject>();

            foreach (KeyValuePair<string, ConstantInfo> constant in serviceDefinition.GetConstants())
            {
                PSObject psConstant = new PSObject();
                psConstant.TypeNames.Add(ServiceConstantHelpTypeName);
                psConstant.Properties.Add(new PSNoteProperty(
                    NamePropertyName,
                    constant.Key));
                psConstant.Properties.Add(new PSNoteProperty(
                    DocumentationPropertyName,
                    constant.Value.GetDocumentation()));

                result.Add(psConstant);
            }

            return result;
        }

        /// <summary>
        /// Definition is set only when exactly one method matches the operation name and that
        /// method has exactly one overload; otherwise the property is absent. Each parameter then
        /// gets its own note property, built by CreateParameterHelpObject.
        /// </summary>
        private PSObject CreateOperationHelpObject(OperationInfo operationDefinition, PSObject serviceBinding)
        {
            PSObject result = new PSObject();
            result.TypeNames.Add(OperationHelpTypeName);

            result.Properties.Add(new PSNoteProperty(DocumentationPropertyName, operationDefinition.GetDocumentation()));
            result.Properties.Add(new PSNoteProperty(ReturnsPropertyName, operationDefinition.GetOutput().GetDocumentation()));
            result.Properties.Add(new PSNoteProperty(ErrorsPropertyName, CreateErrorsHelpObject(operationDefinition.GetErrors())));

            ReadOnlyPSMemberInfoCollection<PSMethodInfo> methodsDefinitions = serviceBinding.Methods.Match(operationDefinition.GetName());
            if (methodsDefinitions != null && methodsDefinitions.Count == 1)
            {
                Collection<string> overloads = methodsDefinitions[0].OverloadDefinitions;
                if (overloads.Count == 1)
                {
                    result.Properties.Add(new PSNoteProperty(DefinitionPropertyName, overloads[0]));
                }
            }

            foreach (FieldInfo paramDefinition in operationDefinition.GetParams())
            {
                result.Properties.Add(new PSNoteProperty(
                  paramDefinition.GetName(),
                  CreateParameterHelpObject(paramDefinition, operationDefinition)));
            }

            return result;
        }

        /// <summary>
        /// Maps each error's structure id to its documentation, using an empty string when the
        /// documentation is null. Errors without an id are skipped, a null list yields an empty
        /// dictionary, and a repeated id makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, string> CreateErrorsHelpObject(List<ErrorInfo> errors)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            if (errors != null)
            {
                foreach (ErrorInfo errorInfo in errors)
                {
                    string errorUid = errorInfo.GetStructureId();
                    string errorDocumentation = errorInfo.GetDocumentation();

                    if (errorUid != null)
                    {
                        result.Add(errorUid, errorDocumentation ?? string.Empty);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A type help node that holds only the example-creation members for one type. It is used
        /// for element, map key and map value types.
        /// </summary>
        private PSObject CreatePlainHelperForType(Type type)
        {
            PSObject helpObject = new PSObject();
            helpObject.TypeNames.Add(TypeHelpTypeName);

            AddExampleCreationMembers(helpObject, type);

            return helpObject;
        }

        /// <summary>
        /// Adds a CreateExample method whose extension data is the type and whose calls go to
        /// PSCreateParameterInstanceInvocationHandler. A dynamic structure is first swapped for a
        /// concrete type chosen by SelectConcreteTypeForExample. For a generic type, it also adds
        /// help nodes under Element, MapKey and MapValue. When such a node already exists, the new
        /// node's CreateExample methods are merged into it rather than replacing it.
        /// </summary>
        private void AddExampleCreationMembers(PSObject targetObject, Type type, params Dictionary<string, ElementMap>[] restrictions)
        {
            // The output type is taken from the declared type before any dynamic-structure
            // substitution. The method therefore advertises the declared type, while its extension
            // data holds the chosen concrete type.
            var outputType = new CisTypeElementInfo(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(type), "output", false);
            MethodInfo psMethod = new SimpleMethodInfo(
                CreateInstanceMethodName,
                outputType,
                new ElementInfo[0],
                _client.Components.InvocationHandler.PSCreateParameterInstanceInvocationHandler);

            if (IsDynamicStructure(type))
            {
                type = SelectConcreteTypeForExample(restrictions);
            }

            targetObject.Methods.Add(new ExtensionMethod(type, psMethod));

            // Recursion goes through CreatePlainHelperForType, which calls back here without
            // restrictions. Nested generics therefore produce nested Element and MapValue nodes,
            // and deeper dynamic structures are resolved without restrictions.
            if (Type.Category.GENERIC.Equals(type.GetCategory()))
            {
                GenericInstantiation genericType = type.GetGenericInstantiation();
                Type elementType = genericType.GetElementType();
                if (elementType != null)
                {
                    if (IsDynamicStructure(elementType))
                    {
                        elementType = SelectConcreteTypeForExample(restrictions);
                    }
                    PSObject elementTypeHelpObject = CreatePlainHelperForType(elementType);
                    PSObject existingElementTypeHelp = (targetObject.Properties[ElementTypePropertyName]?.Value) as PSObject;
                    if (existingElementTypeHelp != null)
                    {
                        AddCreateInstanceMethodToExistingHelperObject(elementTypeHelpObject, existingElementTypeHelp);
                    }
                    else
                    {
                        targetObject.Properties.Add(new PSNoteProperty(ElementTypePropertyName, elementTypeHelpObject));
                    }
                }

                // Unlike elements and map values, map keys are not checked for dynamic structure.
                Type mapKeyType = genericType.GetMapKeyType();
                if (mapKeyType != null)
                {
                    PSObject keyTypeHelpObject = CreatePlainHelperForType(mapKeyType);
                    PSObject existingElementKeyTypeHelp = (targetObject.Properties[MapKeyTypePropertyName]?.Value) as PSObject;
                    if (existingElementKeyTypeHelp != null)
                    {
                        AddCreateInstanceMethodToExistingHelperObject(keyTypeHelpObject, existingElementKeyTypeHelp);
                    }
                    else
                    {
                        targetObject.Properties.Add(new PSNoteProperty(MapKeyTypePropertyName, keyTypeHelpObject));
                    }
                }

                Type mapValueType = genericType.GetMapValueType();
                if (mapValueType != null)
                {
                    if (IsDynamicStructure(mapValueType))
                    {
                        mapValueType = SelectConcreteTypeForExample(restrictions);
                    }
                    PSObject mapValueTypeHelpObject = CreatePlainHelperForType(mapValueType);
                    PSObject existingMapValueTypeHelp = (targetObject.Properties[MapValueTypePropertyName]?.Value) as PSObject;
                    if (existingMapValueTypeHelp != null)
                    {
                        AddCreateInstanceMethodToExistingHelperObject(mapValueTypeHelpObject, existingMapValueTypeHelp);
                    }
                    else
                    {
                        targetObject.Properties.Add(new PSNoteProperty(MapValueTypePropertyName, mapValueTypeHelpObject));
                    }
                }
            }
        }

        /// <summary>
        /// Copies the source's CreateExample method onto the target. It then walks the source
        /// properties that also exist on the target and repeats the merge on their values. A null
        /// or non-PSObject value on either side ends that branch.
        /// </summary>
        private void AddCreateInstanceMethodToExistingHelperObject(PSObject sourcePsObject, PSObject targetPsObject)
        {
            if (sourcePsObject != null && targetPsObject != null)
            {
                if (sourcePsObject.Methods[CreateInstanceMethodName] != null)
                {
                    targetPsObject.Methods.Add(sourcePsObject.Methods[CreateInstanceMethodName]);
                }

                foreach (PSPropertyInfo sourceProperty in sourcePsObject.Properties)
                {
                    if (targetPsObject.Properties[sourceProperty.Name] != null)
                    {
                        AddCreateInstanceMethodToExistingHelperObject(sourceProperty.Value as PSObject, (targetPsObject.Properties[sourceProperty.Name]).Value as PSObject);
                    }
                }
            }
        }

        /// <summary>
        /// True only for the builtin DYNAMIC_STRUCTURE type; any user-defined or generic type gives
        /// false.
        /// </summary>
        internal static bool IsDynamicStructure(Type type)
        {
            return type.GetCategory().GetEnumValue() == Type.Category.Values.BUILTIN &&
                type.GetBuiltinType().GetEnumValue() == Type.BuiltinType.Values.DYNAMIC_STRUCTURE;
        }

        /// <summary>
        /// The help object comes from ParameterHelpFactory. Example members are then added with
        /// both the parameter's metadata and the operation's metadata as restrictions, which
        /// narrows the structures SelectConcreteTypeForExample can choose.
        /// </summary>
        private PSObject CreateParameterHelpObject(FieldInfo paramDefinition, OperationInfo operationDefinition)
        {
            PSObject result = ParameterHelpFactory.Create(
              paramDefinition.Get_Type(),
              _client,
              paramDefinition.GetDocumentation(),
              paramDefinition.GetMetadata(),
              null,
              paramDefinition.GetName()).PsObject;

            AddExampleCreationMembers(result, paramDefinition.Get_Type(), paramDefinition.GetMetadata(), operationDefinition.GetMetadata());

            return result;
        }

        /// <summary>
        /// Builds a user-defined type that refers to the structure id. It uses the same resource
        /// type string that CreateDynamicStructureBinding uses for its type name.
        /// </summary>
        private static Type CreateStructureTypeDefinition(string structureTypeName)
        {
            UserDefinedType userDefinedType = new UserDefinedType();
            userDefinedType.SetResourceType("com.evteto.vapi.structure");
            userDefinedType.SetResourceId(structureTypeName);

            Type type = new Type();
            type.SetCategory(Type.Category.USER_DEFINED);
            type.SetUserDefinedType(userDefinedType);

            return type;
        }

        /// <summary>
        /// Structure help holds the documentation plus one note per field, named after the field,
        /// each holding only that field's documentation.
        /// </summary>
        private PSObject CreateStructureHelpObject(StructureInfo structDefinition)
        {
            PSObject result = new PSObject();
            result.TypeNames.Add(StructureHelpTypeName);

            result.Properties.Add(new PSNoteProperty(DocumentationPropertyName, structDefinition.GetDocumentation()));
            foreach (FieldInfo fieldDesc in structDefinition.GetFields())
            {
                PSObject fieldPsObj = new PSObject();
                fieldPsObj.TypeNames.Add(StructureFieldHelpTypeName);
                fieldPsObj.Properties.Add(new PSNoteProperty(DocumentationPropertyName, fieldDesc.GetDocumentation()));

                result.Properties.Add(new PSNoteProperty(fieldDesc.GetName(), fieldPsObj));
            }

            return result;
        }
    }
}
