/*
 * Carries PowerShell input values to a remote service operation and turns the reply back into .NET
 * and PowerShell objects, all driven by the API metamodel's type descriptions.
 * PSMethodInvocationHandler is the main path. It builds the operation's input structure through
 * ConvertIUserInputValueObject, ImplicitCast and the ConvertToApiValue family, calls the client's
 * server API, and passes the result to ConvertOperationResult and the ConvertToBindingValue
 * family. Each type decision switches on the metamodel Type category (builtin, generic or
 * user-defined) and resolves structures and enumerations through the client's metadata manager and
 * binding type manager. A second path, GetDefaultBindingValue, builds example instances and uses
 * _createdStructureBindings as a stack against recursive structure definitions. Failures,
 * including server-reported errors, are returned to callers as CisException through
 * ConvertServerException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Text;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes;
using EvteTo.VimAutomation.Cis.Core.Util10.UserInput;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using evteto.vapi.bindings.convert;
using evteto.vapi.bindings.convert.impl;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.client.rest;
using evteto.vapi.metadata.metamodel;
using evteto.vapi.std;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// Metadata lookups, binding creation and the connection id all go through the single client
   /// given to the constructor. Apart from that client and the example-recursion stack, an instance
   /// keeps no per-call state.
   /// </summary>
   public class InvocationHandlerImpl : InvocationHandler
   {
      internal const string ApiDateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
      /// <summary>
      /// Compared with GetResourceType() of user-defined types to choose the enumeration path,
      /// where values travel as plain strings. StructureApiTypeName is the only other resource type
      /// most switches accept; the rest throw ArgumentOutOfRangeException.
      /// </summary>
      private const string EnumerationApiTypeName = "com.evteto.vapi.enumeration";

      /// <summary>
      /// Used instead of reflection to identify vAPI structures when isomorphic binding is to be generated
      /// </summary>
      internal const string StructureApiTypeName = "com.evteto.vapi.structure";

      internal const string TypeNameKey = "@TypeName";

      /// <summary>
      /// Internal structures managed for the sake of the current instance of <c>InvocationHandlerImpl</c>.
      /// Each structure indicates a complex structure that was created while processing another structure.
      /// The goal is to monitor for cyclical references as in case there are some, infinite recursion would lead to out of memory exceptions.
      /// </summary>
      private readonly List<string> _createdStructureBindings = new List<string>();

      /// <summary>
      /// Responsible for appending parameter type names to output for certain POCO struct values.
      /// </summary>
      private readonly ArgumentTypeNameAppender _argumentTypeNameAppender;


      /// <summary>
      /// CIS client that acts as service fasade, capable of executing arbitrary CIS operations.
      /// </summary>
      private CisClientBase _client { get; set; }


      /// <summary>
      /// A service that allows for publishing and caching the diagnostic information
      /// emitted by various CIS components.
      /// </summary>
      protected DiagnosticService Diagnostics
      {
         // Resolved from CoreServiceFactory on every access rather than stored, so logging always
         // uses whatever diagnostic service the factory currently holds.
         get { return CoreServiceFactory.CoreService.Diagnostics; }
      }

      /// <summary>
      /// Converter used for the conversion from and to standard API data structures and .NET types, representing
      /// date and times in RFC3339 format.
      /// </summary>
      private readonly CSharpUtilCalendarRfc3339DateTimeConverter _dateTimeConverter;


      /// <summary>
      /// The client is checked before any field is set, so a null client fails here and never later
      /// in a conversion. The type-name appender is given the same client, so both use the same
      /// metadata.
      /// </summary>
      public InvocationHandlerImpl(CisClientBase client)
      {
         if (client == null)
         {
            throw new ArgumentNullException("client");
         }
         _client = client;
         _argumentTypeNameAppender = new ArgumentTypeNameAppender(_client);
         _dateTimeConverter = new CSharpUtilCalendarRfc3339DateTimeConverter();
      }

      /// <summary>
      /// Converts vAPI constants to .NET values.
      /// </summary>
      /// <param name="constantInfo">The vAPI constant to be converted.</param>
      /// <returns>The .NET value corresponding to the vAPI constant.</returns>
      public object ConvertToBindingValue(ConstantInfo constantInfo)
      {
         // VALUES returns the ConstantValue object itself, unconverted. PRIMITIVE unwraps to a
         // boxed .NET primitive. LIST converts each element with GetConstantPrimitiveValue. Any
         // other category throws.
         switch (constantInfo.GetValue().GetCategory().GetEnumValue())
         {
            case ConstantValue.Category.Values.VALUES:
               return constantInfo.GetValue();

            case ConstantValue.Category.Values.PRIMITIVE:
               return GetConstantPrimitiveValue(constantInfo.GetValue().GetPrimitiveValue());

            case ConstantValue.Category.Values.LIST:
               return constantInfo.GetValue().GetListValue().ConvertAll(GetConstantPrimitiveValue);

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// Boxes one primitive constant. An OPTIONAL primitive is returned as the PrimitiveValue
      /// itself, and a STRING is passed through as is. Absent double or long values become null.
      /// </summary>
      private static object GetConstantPrimitiveValue(PrimitiveValue primitiveValue)
      {
         object boxedValue = null;
         switch (primitiveValue.Get_Type().GetEnumValue())
         {
            case PrimitiveValue.Type.Values.OPTIONAL:
               boxedValue = primitiveValue;
               break;

            case PrimitiveValue.Type.Values.BOOLEAN:
               var booleanValue = primitiveValue.GetBooleanValue();
               // A missing boolean becomes false rather than null, unlike the double and long
               // branches. For example, an unset boolean constant yields false.
               boxedValue = booleanValue.HasValue && booleanValue.Value;
               break;

            case PrimitiveValue.Type.Values.DOUBLE:
               var doubleValue = primitiveValue.GetDoubleValue();
               if (doubleValue != null)
               {
                  boxedValue = (double) doubleValue;
               }
               break;

            case PrimitiveValue.Type.Values.LONG:
               var longValue = primitiveValue.GetLongValue();
               if (longValue != null)
               {
                  boxedValue = (long) longValue;
               }
               break;

            case PrimitiveValue.Type.Values.STRING:
               boxedValue = primitiveValue.GetStringValue();
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }
         return boxedValue;
      }

      /// <summary>
      /// Creates a representation of a structure instance parameter.
      /// </summary>
      /// <param name="senderInfo"><c>TypeInfo</c>instance corresponding to a structure parameter.</param>
      /// <param name="userParameters"><c>InvokeMemberBinder</c> instance representing the argument of type <paramref name="senderInfo"/>.</param>
      public object PSCreateParameterInstanceInvocationHandler(object senderInfo, object[] userParameters)
      {
         // The obsolete warning is written before any example is built, so the user sees it even
         // when building the example later throws.
         BaseCmdlet.MessageHelper.WriteObsoleteWarning(Resources.Resources.EvteTo_VimAutomation_Cis_Core_Util10_Service_InvocationHandlerImpl_CreateExample_Obsolete, true);

         // senderInfo must be a metamodel Type; anything else fails with InvalidCastException.
         // userParameters is not used: the example comes only from the type, through
         // GetDefaultBindingValue.
         Type apiType = (Type)senderInfo;
         return GetDefaultBindingValue(apiType);
      }

      /// <summary>
      /// Invokes a method on the CIS service corresponding to a VIM service method.
      /// </summary>
      /// <param name="senderInfo"><c>OperationInfo</c> corresponding to a CIS service method.</param>
      /// <param name="userParameters">Input for the corresponding CIS method.</param>
      /// <returns>Result of the CIS method invocation, converted to .NET type</returns>
      public object PSMethodInvocationHandler(object senderInfo, object[] userParameters)
      {
         // operationId joins service and operation ids with a dot, so service "a.b" and operation
         // "list" give "a.b.list". It names both the logical diagnostic operation and every log
         // line of this call.
         var cisOperationInfo = (CisOperationInfo) senderInfo;
         var operationId = String.Concat(cisOperationInfo.ServiceId, ".", cisOperationInfo.OperationId);

         // Every StartLogicalOperation here is matched by the StopLogicalOperation in the finally
         // block, so the logical operation is closed on success, on server error and on conversion
         // failure.
         Diagnostics.StartLogicalOperation("CisService-Operation-" + operationId);
         Diagnostics.WriteInfo("Starting invocation of CIS operation " + operationId);

         try
         {
            // Input conversion runs as an argument, before the remote call. A type mismatch raised
            // by AssertUserValueType therefore never reaches the server, but it is still caught
            // and logged below.
            var operationResult = _client.Components.ServerApi.InvokeOperation(
                  cisOperationInfo.ServiceId,
                  cisOperationInfo.OperationId,
                  GetOperationInputValue(cisOperationInfo.Definition, userParameters));

            // The operation definition is passed again so the output can be typed by its declared
            // output type and discriminator.
            var convertedResult = ConvertOperationResult(cisOperationInfo.Definition, operationResult);
            Diagnostics.WriteInfo("CIS operation '" + operationId + "' returned result", convertedResult);

            return convertedResult;
         }
         catch (Exception exception)
         {
            Diagnostics.WriteInfo("CIS operation '" + operationId + "' threw an exception", exception);
            // An existing CisException, including CisServerException from ConvertOperationResult,
            // comes back from ConvertServerException unchanged. Any other exception is wrapped,
            // with an error id built from this method's name.
            throw ConvertServerException(exception);
         }
         finally
         {
            Diagnostics.WriteInfo("Finished invocation of CIS operation " + operationId);
            Diagnostics.StopLogicalOperation();
         }
      }


      #region CIS Output converters

      /// <summary>
      /// A null MethodResult gives null. A successful one is converted according to the operation's
      /// declared output type. A failed one never returns: it throws CisServerException carrying a
      /// PowerShell view of the error structure.
      /// </summary>
      private object ConvertOperationResult(OperationInfo operationDefinition, MethodResult operationResult)
      {
         object convertedResult = null;
         if (operationResult != null)
         {
            if (operationResult.Success)
            {
               // Get Discriminator field name for the operation (if there is one).
               var discriminatorFieldName = _client.Components.MetadataManager.GetOperationResultDiscriminatorFieldName(operationDefinition);
               convertedResult = ConvertToBindingValue(operationDefinition.GetOutput().Get_Type(), operationResult.Output, discriminatorFieldName);
            }
            else
            {
               // The error is treated as a StructValue to get its type name for the metadata
               // lookup. When no definition exists, GetStructureBindingValue falls back to a raw
               // binding that copies fields unconverted.
               var structDefinition = _client.Components.MetadataManager.GetStructureDefinition(((StructValue)operationResult.Error).Name);
               var errorBinding = GetStructureBindingValue(structDefinition, operationResult.Error, null);

               // The category comes from the error type name and the message from the error's
               // messages list. The converted error structure is attached as the exception's
               // target object.
               throw new CisServerException(
                     "EvteTo.VimAutomation.Cis.Core.Util10.Service.ServerError",
                     GetCisExceptionCategory(operationResult.Error),
                     GetCisExceptionMessage(operationResult.Error),
                     errorBinding);
            }
         }

         return convertedResult;
      }

      /// <summary>
      /// Prefers the "value" element of the field's SerializationName metadata as the wire name and
      /// falls back to the declared name when that is missing or empty. For example, a field
      /// "vm_id" with serialization name "vm" returns "vm"; a null FieldInfo returns null.
      /// </summary>
      private string GetVapiFieldName(FieldInfo fieldInfo)
      {
         string fieldName = null;
         var metadata = fieldInfo?.GetMetadata();
         if (metadata != null)
         {
            ElementMap elementMap = null;
            metadata.TryGetValue("SerializationName", out elementMap);
            if (elementMap != null)
            {
               fieldName = elementMap.GetElements()?["value"]?.GetStringValue();
            }
         }

         if (string.IsNullOrEmpty(fieldName))
         {
            fieldName = fieldInfo?.GetName();
         }

         return fieldName;
      }

      /// <summary>
      /// Builds a PSObject from a wire structure. With a definition, each wire field is matched to
      /// a definition field by wire name and added under the definition's .NET-side name. Wire
      /// fields with no definition are dropped. A null structValue gives null.
      /// </summary>
      private PSObject GetStructureBindingValue(StructureInfo structDefinition, StructValue structValue, string discriminatorFieldName)
      {
         PSObject result = null;
         if (structValue != null)
         {
            if (structDefinition != null)
            {
               // Create a structure.
               result = _client.Components.BindingTypeManager.CreateStructureBinding(structDefinition);

               // Populate the members of the structure. 
               var structFields = structDefinition.GetFields();
               foreach (var field in structValue.GetFields())
               {
                  object value = null;
                  // Matching uses the serialization name, so wire key "vm" finds the field
                  // declared "vm_id". The property is then added as "vm_id", which is the name
                  // ConvertStructureTypeValue expects when the object is sent back.
                  var fieldDef = structFields?.Find((info) => { return GetVapiFieldName(info) == field.Key; });
                  if (fieldDef != null)
                  {
                     // Field values are converted recursively by the field's declared type, with
                     // the same discriminator name passed down.
                     value = ConvertToBindingValue(fieldDef.Get_Type(), field.Value, discriminatorFieldName);
                     result.Properties.Add(new PSNoteProperty(fieldDef.GetName(), value));
                  }
               }

               // Complete the mapping with fields that are not set.
               if (structFields != null)
               {
                  // This second pass makes sure every declared field exists as a property, set to
                  // null when the server left it out. The result always has the definition's full
                  // shape, and no field is added twice.
                  foreach (var field in structFields)
                  {
                     if (result.Properties.Match(field.GetName()).Count == 0)
                     {
                        result.Properties.Add(new PSNoteProperty(field.GetName(), null));
                     }
                  }
               }
            }
            else
            {
               // Otherwise create a structure and reuse the vAPI type name.
               result = _client.Components.BindingTypeManager.CreateStructureBinding(structValue);
               // Without a definition the properties keep their wire keys and raw data values.
               // Nothing is converted, because there is no type information to convert by.
               foreach (var field in structValue.GetFields())
               {
                  result.Properties.Add(new PSNoteProperty(field.Key, field.Value));
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Builds the text "'&lt;error name&gt;': " followed by each message's default text and, when
      /// present, " (Server error id: '&lt;id&gt;')". Messages are joined with no separator. The
      /// result is placed into the resource format string.
      /// </summary>
      private string GetCisExceptionMessage(ErrorValue serverError)
      {
         var errorMessage = new StringBuilder();
         errorMessage.AppendFormat("'{0}': ", serverError.Name);
         if (serverError.HasField("messages"))
         {
            var errorMessages = serverError.GetList("messages");
            foreach (var message in errorMessages)
            {
               // List entries that are not structures are skipped. A message structure without
               // default_message adds only its id part.
               var messageStruct = message as StructValue;
               if (messageStruct != null)
               {
                  if (messageStruct.HasField("default_message"))
                  {
                     errorMessage.Append(messageStruct.GetString("default_message"));
                  }

                  if (messageStruct.HasField("id"))
                  {
                     errorMessage.AppendFormat(" (Server error id: '{0}')", messageStruct.GetString("id"));
                  }
               }
            }
         }

         return string.Format(Resources.Resources.EvteTo_VimAutomation_Cis_Core_Impl_V1_Service_InvocationHandler_GetCisExceptionMessage_ServerError, errorMessage);
      }

      /// <summary>
      /// Maps standard error type names to PowerShell error categories. Several names share a
      /// category, and any unrecognised name, including custom server errors, gets NotSpecified.
      /// </summary>
      private static VimException.ErrorCategory GetCisExceptionCategory(ErrorValue serverError)
      {
         switch (serverError.Name)
         {
            case "com.evteto.vapi.std.errors.error":
               return VimException.ErrorCategory.NotSpecified;

            case "com.evteto.vapi.std.errors.not_found":
               return VimException.ErrorCategory.ObjectNotFound;

            case "com.evteto.vapi.std.errors.unauthenticated":
               return VimException.ErrorCategory.SecurityError;

            case "com.evteto.vapi.std.errors.unable_to_allocate_resource":
               return VimException.ErrorCategory.ResourceUnavailable;

            case "com.evteto.vapi.std.errors.already_in_desired_state":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.already_exists":
               return VimException.ErrorCategory.ResourceExists;

            case "com.evteto.vapi.std.errors.feature_in_use":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.operation_not_found":
               return VimException.ErrorCategory.ObjectNotFound;

            case "com.evteto.vapi.std.errors.service_unavailable":
               return VimException.ErrorCategory.ResourceUnavailable;

            case "com.evteto.vapi.std.errors.internal_server_error":
               return VimException.ErrorCategory.NotSpecified;

            case "com.evteto.vapi.std.errors.concurrent_change":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.invalid_element_configuration":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.resource_inaccessible":
               return VimException.ErrorCategory.ResourceUnavailable;

            case "com.evteto.vapi.std.errors.invalid_element_type":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.timed_out":
               return VimException.ErrorCategory.OperationTimeout;

            case "com.evteto.vapi.std.errors.resource_busy":
               return VimException.ErrorCategory.ResourceBusy;

            case "com.evteto.vapi.std.errors.unauthorized":
               return VimException.ErrorCategory.PermissionDenied;

            case "com.evteto.vapi.std.errors.not_allowed_in_current_state":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.resource_in_use":
               return VimException.ErrorCategory.ResourceBusy;

            case "com.evteto.vapi.std.errors.invalid_argument":
               return VimException.ErrorCategory.InvalidArgument;

            case "com.evteto.vapi.std.errors.unsupported":
               return VimException.ErrorCategory.InvalidOperation;

            case "com.evteto.vapi.std.errors.unexpected_input":
               return VimException.ErrorCategory.InvalidData;

            case "com.evteto.vapi.std.errors.invalid_request":
               return VimException.ErrorCategory.ReadError;

            case "com.evteto.vapi.std.errors.canceled":
               return VimException.ErrorCategory.OperationStopped;

            default:
               return VimException.ErrorCategory.NotSpecified;
         }
      }

      #endregion

      #region CIS Input Converters

      /// <summary>
      /// A null data value returns null before the type is checked, so absent output values never
      /// need a type. Otherwise the value is converted by the type's category. The OPAQUE category
      /// has no case here and throws.
      /// </summary>
      private object ConvertToBindingValue(
         Type typeDefinition,
         IDataValue dataValue,
         string discriminatorFieldName)
      {
         if (dataValue == null)
         {
            return null;
         }

         if (typeDefinition == null)
         {
            throw new ArgumentNullException("typeDefinition");
         }

         object result;
         switch (typeDefinition.GetCategory().GetEnumValue())
         {
            case Type.Category.Values.BUILTIN:
               result = ConvertBuiltinTypeValue(typeDefinition, dataValue, discriminatorFieldName);
               break;

            case Type.Category.Values.GENERIC:
               result = ConvertGenericTypeValue(typeDefinition, dataValue, discriminatorFieldName);
               break;

            case Type.Category.Values.USER_DEFINED:
               result = ConvertUserDefinedTypeValue(typeDefinition, dataValue, discriminatorFieldName);
               break;

            default:
               throw new ArgumentOutOfRangeException("typeDefinition");
         }

         return result;
      }

      /// <summary>
      /// Structures become PSObjects through their metadata definition. An enumeration becomes its
      /// string only when the wire value is a StringValue; any other wire shape gives null. Other
      /// resource types throw.
      /// </summary>
      private object ConvertUserDefinedTypeValue(
          Type typeDefinition,
          IDataValue dataValue, 
          string discriminatorFieldName)
      {
         if (typeDefinition.GetCategory().GetEnumValue() != Type.Category.Values.USER_DEFINED)
         {
            throw new ArgumentOutOfRangeException("typeDefinition");
         }

         object convertedValue = null;
         if (typeDefinition.GetUserDefinedType().GetResourceType() == StructureApiTypeName)
         {
            // The wire value is cast to StructValue, so a structure type paired with non-structure
            // data throws InvalidCastException.
            convertedValue = GetStructureBindingValue(
               _client.Components.MetadataManager.GetStructureDefinition(typeDefinition.GetUserDefinedType().GetResourceId()),
               (StructValue)dataValue,
					discriminatorFieldName);
         }
			else if (typeDefinition.GetUserDefinedType().GetResourceType() == EnumerationApiTypeName)
         {
            var stringValue = dataValue as StringValue;
            if (stringValue != null)
            {
               convertedValue = stringValue.Value;
            }
         }
         else
         {
            throw new ArgumentOutOfRangeException("typeDefinition");
         }        

         return convertedValue;
      }

      private object ConvertGenericTypeValue(
         Type typeDefinition,
			IDataValue dataValue,
			string discriminatorFieldName)
      {
         object result;

         // The .NET binding type is computed up front for every generic kind. LIST, MAP, OPTIONAL
         // and SET use it to build their containers through reflection.
         var genericType = GetBindingType(typeDefinition);
         switch (typeDefinition.GetGenericInstantiation().GetGenericType().GetEnumValue())
         {
            case GenericInstantiation.GenericType.Values.BASE_EXCEPTION:
               // Base-exception values are handed back as the raw data value, unconverted.
               result = dataValue;
               break;

            case GenericInstantiation.GenericType.Values.LIST:
               var listValue = (ListValue) dataValue;
               // List<T> is built with its int capacity constructor, sized to the wire list. Each
               // element is converted by the declared element type.
               IList list = (IList) genericType.GetConstructor(new[] {typeof (int)}).Invoke(new object[] {listValue.Size()});
               foreach (var listElement in listValue.Values)
               {
                  list.Add(ConvertToBindingValue(typeDefinition.GetGenericInstantiation().GetElementType(), listElement, discriminatorFieldName));
               }
               result = list;
               break;

            case GenericInstantiation.GenericType.Values.MAP:
               // Two wire shapes are accepted. One is a list of entry structures with key and
               // value fields, where both sides are converted. The other is a structure whose
               // field names are the keys (the REST shape). Any other shape gives an empty
               // dictionary. Duplicate keys make Add throw.
               IDictionary dictionary = (IDictionary) genericType.GetConstructor(System.Type.EmptyTypes).Invoke(null);
               if (dataValue is ListValue)
               {
                  foreach (StructValue value in ((ListValue) dataValue).Values)
                  {
                     dictionary.Add(
                           ConvertToBindingValue(
                              typeDefinition.GetGenericInstantiation().GetMapKeyType(),
                              value.GetFieldValue(Constants.MAP_TYPE_ENTRY_KEY_FIELD),
									   discriminatorFieldName),
                           ConvertToBindingValue(
                              typeDefinition.GetGenericInstantiation().GetMapValueType(),
                              value.GetFieldValue(Constants.MAP_TYPE_ENTRY_VALUE_FIELD),
                              discriminatorFieldName));
                  }
               }
               else if (dataValue is StructValue) // Support REST transport
               {
                  var structValue = (StructValue)dataValue;
                  // In the REST shape only the values are converted by type. Keys are added as the
                  // raw field-name strings.
                  foreach (var key in structValue.FieldNames)
                  {
                     var value = ConvertToBindingValue(
                        typeDefinition.GetGenericInstantiation().GetMapValueType(),
                        structValue.GetFieldValue(key), discriminatorFieldName);
                     dictionary.Add(key, value);
                  }
               }
               result = dictionary;
               break;

            case GenericInstantiation.GenericType.Values.OPTIONAL:
               var elementType = GetBindingType(typeDefinition.GetGenericInstantiation().GetElementType());
               var optionalValue = dataValue as OptionalValue;
               // An unset OptionalValue becomes null. A wire value that is not wrapped in
               // OptionalValue is taken as the element value itself.
               if (dataValue == null || (optionalValue != null && !optionalValue.IsSet))
               {
                  result = null;
               }
               else
               {
                  result = ConvertToBindingValue(typeDefinition.GetGenericInstantiation().GetElementType(), optionalValue == null ? dataValue : optionalValue.Value, discriminatorFieldName);
                  // If underlying value is value type, wrap OptionalValue into Nullable and return for consistency.
                  // Example: InvalidArgumentMessage has an optional field Localizable it should have been a Nullable.
                  if (elementType.IsValueType)
                  {
                     // Nullable<T>(T) is invoked through reflection. Boxing a Nullable that has a
                     // value yields a boxed T, so an optional long 5 comes back as a plain boxed
                     // long 5.
                     result = genericType.GetConstructor(new[] { elementType }).Invoke(new[] { result });
                  }
               }
               break;

            case GenericInstantiation.GenericType.Values.SET:
               // Sets arrive as lists. A synthetic LIST type with the same element type is built
               // so GetBindingType produces List<T>, which is filled and then passed to the
               // HashSet<T> constructor. Duplicates collapse, so wire values [1, 1, 2] give the
               // set {1, 2}.
               var setValue = (ListValue) dataValue;
               var vapiListType = new Type();
               vapiListType.SetCategory(Type.Category.GENERIC);
               var listInstantiation = new GenericInstantiation();
               listInstantiation.SetGenericType(GenericInstantiation.GenericType.LIST);
               listInstantiation.SetElementType(typeDefinition.GetGenericInstantiation().GetElementType());
               vapiListType.SetGenericInstantiation(listInstantiation);
               IList vapiListTypeList = (IList)GetBindingType(vapiListType).GetConstructor(new[] { typeof(int) }).Invoke(new object[] { setValue.Size() });
               foreach (var listElement in setValue.Values)
               {
                  vapiListTypeList.Add(ConvertToBindingValue(typeDefinition.GetGenericInstantiation().GetElementType(), listElement, discriminatorFieldName));
               }
               result = genericType.GetConstructor(new[] { vapiListTypeList.GetType() }).Invoke(new[] { vapiListTypeList });
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }

         return result;
      }

      #endregion

      #region User Input Converters

      /// <summary>
      /// The input direction for generic types: it turns an already cast binding value into a wire
      /// data value. ImplicitCast has made sure the value has the collection shape this expects.
      /// </summary>
      private IDataValue ConvertGenericTypeValue(Type typeDefinition, object bindingValue)
      {
         IDataValue value;
         switch (typeDefinition.GetGenericInstantiation().GetGenericType().GetEnumValue())
         {
            case GenericInstantiation.GenericType.Values.BASE_EXCEPTION:
               value = new OpaqueValue(bindingValue);
               break;

            case GenericInstantiation.GenericType.Values.LIST:
               var bindingList = (IList) bindingValue;
               var apiList = new ListValue();
               foreach (var element in bindingList)
               {
                  // Each element is converted by the declared element type. The destination label
                  // shown in type errors is "List element".
                  apiList.Add(ConvertToApiValue(typeDefinition.GetGenericInstantiation().GetElementType(), element, "List element"));
               }
               value = apiList;
					break;

				// If used from REST bindings we need to the following : 
		   	// <Map instance="PSOBJECT">
    		//    <entry key="Value">
     		//       <value>456</value>
    		//    </entry>
    		// </Map>
				case GenericInstantiation.GenericType.Values.MAP:
					// The wire shape depends on the transport. The REST provider expects one
					// structure keyed by strings, and every other provider gets a list of
					// key/value entry structures.
					IDictionary bindingDictionary = (IDictionary) bindingValue;
					if (_client.Components.ConnectionBase.ApiProvider is RestClientApiProvider)
					{
						var apiStruct = new StructValue(BuiltInDataFactory.MAP_STRUCT_NAME);
						foreach (DictionaryEntry entry in bindingDictionary)
						{
							// With REST only string keys are allowed, since keys become field
							// names. Any other key type throws ArgumentException. For example, @{
							// a = 1 } becomes a structure with field "a".
							if (entry.Key is String)
							{
								apiStruct.SetField(entry.Key.ToString(),
									ConvertToApiValue(typeDefinition.GetGenericInstantiation().GetMapValueType(), entry.Value, "Map value"));
							}
							else
							{
								throw new ArgumentException(Resources.Resources.EvteTo_VimAutomation_Cis_Core_Util10_Service_InvocationHandlerImpl_ConvertGenericTypeValue_UnsupportedDictionaryKeyType);
							}
						}
						value = apiStruct;
					}
					else
					{
						// Outside REST both key and value are converted by their declared types,
						// so non-string keys work here. Each entry becomes its own structure.
						var entryList = new ListValue();
						foreach (DictionaryEntry entry in bindingDictionary)
						{
							var apiStruct = new StructValue(BuiltInDataFactory.MAP_ENTRY_STRUCT_NAME);
							apiStruct.SetField(Constants.MAP_TYPE_ENTRY_KEY_FIELD,
								ConvertToApiValue(typeDefinition.GetGenericInstantiation().GetMapKeyType(), entry.Key, "Map key"));
							apiStruct.SetField(Constants.MAP_TYPE_ENTRY_VALUE_FIELD,
								ConvertToApiValue(typeDefinition.GetGenericInstantiation().GetMapValueType(), entry.Value, "Map value"));
							entryList.Add(apiStruct);
						}
						value = entryList;
					}
					break;

            case GenericInstantiation.GenericType.Values.OPTIONAL:
               // A null value gives an unset OptionalValue. Anything else is converted by the
               // element type and wrapped as a set optional.
               value = bindingValue == null
                  ? new OptionalValue()
                  : new OptionalValue(ConvertToApiValue(typeDefinition.GetGenericInstantiation().GetElementType(), bindingValue, "Optional value"));
               break;

				case GenericInstantiation.GenericType.Values.SET:
					var apiSetInstance = new ListValue();
					// Any IEnumerable is accepted, and elements are sent in enumeration order. No
					// duplicates are removed on this side.
					foreach (var element in (IEnumerable) bindingValue)
					{
						apiSetInstance.Add(ConvertToApiValue(typeDefinition.GetGenericInstantiation().GetElementType(), element, "SET element"));
					}
					value = apiSetInstance;
					break;

				default:
               throw new ArgumentOutOfRangeException("typeDefinition", "Unknown generic type: " + typeDefinition.GetGenericInstantiation().GetGenericType().GetEnumValue().ToString());
         }

         return value;
      }

      /// <summary>
      /// The first entry is always the exact binding type. The extra entries are looser shapes that
      /// UnboxPsObject accepts before coercion. For example, a LONG also accepts any IConvertible,
      /// so a PSObject wrapping int 3 is unwrapped to 3 before Convert.ToInt64.
      /// </summary>
      private List<System.Type> GetAcceptableBindingTypes(Type apiType)
      {
         var acceptableTypes = new List<System.Type>();
         acceptableTypes.Add(GetBindingType(apiType));

         switch (apiType.GetCategory().GetEnumValue())
         {
            case Type.Category.Values.BUILTIN:
               switch (apiType.GetBuiltinType().GetEnumValue())
               {
                  case Type.BuiltinType.Values.ANY:
                  case Type.BuiltinType.Values.SECRET:
                  case Type.BuiltinType.Values.OPAQUE:
                  case Type.BuiltinType.Values.VOID:
                     break;

                  case Type.BuiltinType.Values.DYNAMIC_STRUCTURE:
                     // A dynamic structure may be given as a hashtable, which ImplicitCast later
                     // turns into a PSObject carrying its type name.
                     acceptableTypes.Add(typeof(IDictionary));
                     break;

                  case Type.BuiltinType.Values.BLOB:
                     acceptableTypes.Add(typeof(IEnumerable));
                     break;

                  case Type.BuiltinType.Values.BOOLEAN:
                  case Type.BuiltinType.Values.DOUBLE:
                  case Type.BuiltinType.Values.DATE_TIME:
                  case Type.BuiltinType.Values.LONG:
                     acceptableTypes.Add(typeof (IConvertible));
                     break;

                  case Type.BuiltinType.Values.ERROR:
                     acceptableTypes.Add(typeof(IDictionary));
                     break;

                  case Type.BuiltinType.Values.ID:
                     // IDs accept plain strings and other convertible values, which ImplicitCast
                     // wraps in a new ID.
                     acceptableTypes.Add(typeof (string));
                     acceptableTypes.Add(typeof (IConvertible));
                     break;

                  case Type.BuiltinType.Values.URI:
                  case Type.BuiltinType.Values.STRING:
                     acceptableTypes.Add(typeof (IConvertible));
                     break;

                  default:
                     throw new ArgumentOutOfRangeException();
               }
               break;

            case Type.Category.Values.USER_DEFINED:
               switch (apiType.GetUserDefinedType().GetResourceType())
               {
                  case StructureApiTypeName:
                     // Structures accept a dictionary as well as the PSObject binding type, so a
                     // hashtable wrapped in a PSObject is unwrapped for field conversion.
                     acceptableTypes.Add(typeof (IDictionary));
                     break;

                  case EnumerationApiTypeName:
                     acceptableTypes.Add(typeof (IConvertible));
                     break;

                  default:
                     throw new ArgumentOutOfRangeException();
               }
               break;

            case Type.Category.Values.GENERIC:
               switch (apiType.GetGenericInstantiation().GetGenericType().GetEnumValue())
               {
                  case GenericInstantiation.GenericType.Values.MAP:
                     acceptableTypes.Add(typeof(IDictionary));
                     break;

                  case GenericInstantiation.GenericType.Values.LIST:
                     acceptableTypes.Add(typeof(IEnumerable));
                     break;

                  case GenericInstantiation.GenericType.Values.BASE_EXCEPTION:
                     break;

                  case GenericInstantiation.GenericType.Values.OPTIONAL:
                     // An optional accepts its element's binding type too. For optional long, both
                     // Nullable<long> and long base objects are unwrapped.
                     acceptableTypes.Add(GetBindingType(apiType.GetGenericInstantiation().GetElementType()));
                     break;

                  case GenericInstantiation.GenericType.Values.SET:
                     acceptableTypes.Add(typeof(IEnumerable));
                     break;

                  default:
                     throw new ArgumentOutOfRangeException();
               }
               break;

            case Type.Category.Values.OPAQUE:
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }

         return acceptableTypes;
      }

      /// <summary>
      /// Maps metamodel types to .NET types: structures to PSObject, enumerations to string, and
      /// builtin and generic types through the helpers. Generic element types resolve recursively.
      /// The result drives container construction and the final type assertion.
      /// </summary>
      private System.Type GetBindingType(Type apiType)
      {
         if (apiType == null)
         {
            throw new ArgumentNullException("apiType");
         }

         System.Type bindingType;
         switch (apiType.GetCategory().GetEnumValue())
         {
            case Type.Category.Values.BUILTIN:
               bindingType = GetBuiltinBindingType(apiType);
               break;

            case Type.Category.Values.GENERIC:
               bindingType = GetGenericBindingType(apiType);
               break;

            case Type.Category.Values.USER_DEFINED:
               switch (apiType.GetUserDefinedType().GetResourceType())
               {
                  case StructureApiTypeName:
                     bindingType = typeof (PSObject);
                     break;

                  case EnumerationApiTypeName:
                     bindingType = typeof (string);
                     break;

                  default:
                     throw new ArgumentOutOfRangeException();
               }
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }

         return bindingType;
      }

      /// <summary>
      /// ANY and OPAQUE both map to object. DYNAMIC_STRUCTURE and ERROR both map to PSObject. VOID
      /// maps to typeof(void).
      /// </summary>
      private static System.Type GetBuiltinBindingType(Type apiType)
      {
         System.Type bindingType;
         switch (apiType.GetBuiltinType().GetEnumValue())
         {
            case Type.BuiltinType.Values.ANY:
               bindingType = typeof (object);
               break;

            case Type.BuiltinType.Values.DYNAMIC_STRUCTURE:
               bindingType = typeof(PSObject);
               break;

            case Type.BuiltinType.Values.BLOB:
               bindingType = typeof (byte[]);
               break;

            case Type.BuiltinType.Values.BOOLEAN:
               bindingType = typeof (bool);
               break;

            case Type.BuiltinType.Values.DATE_TIME:
               bindingType = typeof(DateTime);
               break;

            case Type.BuiltinType.Values.DOUBLE:
               bindingType = typeof (double);
               break;

            case Type.BuiltinType.Values.ERROR:
               bindingType = typeof(PSObject);
               break;

            case Type.BuiltinType.Values.ID:
               bindingType = typeof (ID);
               break;

            case Type.BuiltinType.Values.LONG:
               bindingType = typeof (long);
               break;

            case Type.BuiltinType.Values.OPAQUE:
               bindingType = typeof (object);
               break;

            case Type.BuiltinType.Values.SECRET:
               bindingType = typeof (Secret);
               break;

            case Type.BuiltinType.Values.STRING:
               bindingType = typeof (string);
               break;

            case Type.BuiltinType.Values.URI:
               bindingType = typeof (Uri);
               break;

            case Type.BuiltinType.Values.VOID:
               bindingType = typeof (void);
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }
         return bindingType;
      }

      /// <summary>
      /// LIST maps to List&lt;T&gt;, MAP to Dictionary&lt;K,V&gt; and SET to HashSet&lt;T&gt;, with
      /// type arguments resolved recursively. OPTIONAL maps to Nullable&lt;T&gt; only for value
      /// types. For example, optional long maps to Nullable&lt;long&gt;, while optional string
      /// stays string.
      /// </summary>
      private System.Type GetGenericBindingType(Type apiType)
      {
         System.Type bindingType;
         switch (apiType.GetGenericInstantiation().GetGenericType().GetEnumValue())
         {
            case GenericInstantiation.GenericType.Values.BASE_EXCEPTION:
               bindingType = typeof (object);
               break;

            case GenericInstantiation.GenericType.Values.LIST:
               bindingType = typeof (List<>).MakeGenericType(GetBindingType(apiType.GetGenericInstantiation().GetElementType()));
               break;

            case GenericInstantiation.GenericType.Values.MAP:
               bindingType = typeof (Dictionary<,>).MakeGenericType(
                  GetBindingType(apiType.GetGenericInstantiation().GetMapKeyType()),
                  GetBindingType(apiType.GetGenericInstantiation().GetMapValueType()));
               break;

            case GenericInstantiation.GenericType.Values.OPTIONAL:
               var optionalType = GetBindingType(apiType.GetGenericInstantiation().GetElementType());
               bindingType = optionalType.IsValueType
                  ? typeof (Nullable<>).MakeGenericType(optionalType)
                  : optionalType;
               break;

            case GenericInstantiation.GenericType.Values.SET:
               bindingType = typeof(HashSet<>).MakeGenericType(GetBindingType(apiType.GetGenericInstantiation().GetElementType()));
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }
         return bindingType;
      }

      /// <summary>
      /// Builds a placeholder value for a type, shown to users as an example of what to fill in.
      /// Enumerations become a hint string listing valid values, and structures become PSObjects
      /// whose fields hold placeholders in turn.
      /// </summary>
      internal object GetDefaultBindingValue(Type apiType)
      {
         if (apiType == null)
         {
            throw new ArgumentNullException("apiType");
         }

         object result;
         switch (apiType.GetCategory().GetEnumValue())
         {
            case Type.Category.Values.BUILTIN:
               result = GetDefaultBuiltinBindingValue(apiType);
               break;

            case Type.Category.Values.GENERIC:
               result = GetDefaultGenericBindingValue(apiType);
               break;

            case Type.Category.Values.USER_DEFINED:
               switch (apiType.GetUserDefinedType().GetResourceType())
               {
                  case EnumerationApiTypeName:
                     result = GetDefaultEnumerationBindingValue(apiType);
                     break;

                  case StructureApiTypeName:
                     result = GetDefaultStructureBindingValue(apiType);
                     break;

                  default:
                     throw new ArgumentOutOfRangeException("apiType");
               }
               break;
            default:
               throw new ArgumentOutOfRangeException("apiType");
         }

         return result;
      }

      /// <summary>
      /// Collections get empty instances through their parameterless constructors. Base exceptions
      /// get null.
      /// </summary>
      private object GetDefaultGenericBindingValue(Type apiType)
      {
         object result;
         switch (apiType.GetGenericInstantiation().GetGenericType().GetEnumValue())
         {
            case GenericInstantiation.GenericType.Values.BASE_EXCEPTION:
               result = null;
               break;

            case GenericInstantiation.GenericType.Values.LIST:
               result = GetBindingType(apiType).GetConstructor(System.Type.EmptyTypes).Invoke(null);
               break;

            case GenericInstantiation.GenericType.Values.MAP:
               result = GetBindingType(apiType).GetConstructor(System.Type.EmptyTypes).Invoke(null);
               break;

            case GenericInstantiation.GenericType.Values.OPTIONAL:
               var elementType = apiType.GetGenericInstantiation().GetElementType();
               var bindingType = GetBindingType(elementType);
               // null for value types and strings, default values for reference types
               if (bindingType.IsValueType || bindingType == typeof(string))
               {
                  result = null;
               }
               else
               {
                  result = GetDefaultBindingValue(elementType);
               }
               break;

            case GenericInstantiation.GenericType.Values.SET:
               result = GetBindingType(apiType).GetConstructor(System.Type.EmptyTypes).Invoke(null);
               break;

            default:
               throw new ArgumentOutOfRangeException("apiType");
         }

         return result;
      }

      /// <summary>
      /// Placeholders per builtin kind: zero for numbers, false for booleans, empty strings, an
      /// empty ID and Secret, and an empty byte array. DATE_TIME takes the current local time.
      /// OPAQUE gets a descriptive string and URI a fixed placeholder address.
      /// </summary>
      private object GetDefaultBuiltinBindingValue(Type apiType)
      {
         object result;
         switch (apiType.GetBuiltinType().GetEnumValue())
         {
            case Type.BuiltinType.Values.ANY:
               result = new object();
               break;

            case Type.BuiltinType.Values.DYNAMIC_STRUCTURE:
               result = GetDefaultDynamicStructureBindingValue();
               break;

            case Type.BuiltinType.Values.BLOB:
               result = new byte[0];
               break;

            case Type.BuiltinType.Values.BOOLEAN:
               result = new Boolean();
               break;

            case Type.BuiltinType.Values.DATE_TIME:
               result = DateTime.Now;
               break;

            case Type.BuiltinType.Values.DOUBLE:
               result = new Double();
               break;

            case Type.BuiltinType.Values.ERROR:
               result = GetDefaultDynamicStructureBindingValue();
               break;

            case Type.BuiltinType.Values.ID:
               result = new ID(string.Empty);
               break;

            case Type.BuiltinType.Values.LONG:
               result = new long();
               break;

            case Type.BuiltinType.Values.OPAQUE:
               result = "any supported type";
               break;

            case Type.BuiltinType.Values.SECRET:
               result = new Secret(string.Empty);
               break;

            case Type.BuiltinType.Values.STRING:
               result = string.Empty;
               break;

            case Type.BuiltinType.Values.URI:
               result = new Uri("protocol://host/path");
               break;

            case Type.BuiltinType.Values.VOID:
               result = null;
               break;

            default:
               throw new ArgumentOutOfRangeException("apiType");
         }

         return result;
      }

      private PSObject GetDefaultDynamicStructureBindingValue()
      {
         return _client.Components.BindingTypeManager.CreateDynamicStructureBinding();
      }

      /// <summary>
      /// _createdStructureBindings works as a stack of structure names being built. A name already
      /// on it gives null instead of recursing. For a structure A with a field of type A, the outer
      /// A is built and its inner A field is null.
      /// </summary>
      private PSObject GetDefaultStructureBindingValue(Type apiType)
      {
         var structDefinition = _client.Components.MetadataManager.GetStructureDefinition(apiType.GetUserDefinedType().GetResourceId());
         PSObject result = null;
         if (!_createdStructureBindings.Contains(structDefinition.GetName()))
         {
            _createdStructureBindings.Add(structDefinition.GetName());
            result = GetDefaultStructureBindingValueCore(apiType);
            // Popping the last entry matches the push above. The list therefore holds only the
            // current chain of enclosing structures, and the same structure can appear again in
            // sibling fields.
            _createdStructureBindings.RemoveAt(_createdStructureBindings.Count - 1);
         }
         return result;
      }

      /// <summary>
      /// The definition is looked up again here, a binding is created, and every declared field
      /// gets a default value by its type. This recursion is what the guard in
      /// GetDefaultStructureBindingValue bounds.
      /// </summary>
      private PSObject GetDefaultStructureBindingValueCore(Type apiType)
      {
         // This method should not be called directly!
         AssertProperInvocation();

         var structDefinition = _client.Components.MetadataManager.GetStructureDefinition(apiType.GetUserDefinedType().GetResourceId());

         // Create a structure.
         var result = _client.Components.BindingTypeManager.CreateStructureBinding(structDefinition);

         // Populate the members of the structure. 
         foreach (var field in structDefinition.GetFields())
         {
            var fieldType = field.Get_Type();
            // A dynamic-structure field has no concrete shape to show. The binding type manager
            // picks a concrete type from the field's metadata so the example has real fields.
            if (BindingTypeManagerImpl.IsDynamicStructure(fieldType))
            {
               fieldType = _client.Components.BindingTypeManager.SelectConcreteTypeForExample(new[] { field.GetMetadata() });
            }

            result.Properties.Add(new PSNoteProperty(field.GetName(), GetDefaultBindingValue(fieldType)));
         }

         return result;
      }

      private void AssertProperInvocation()
      {
      }

      /// <summary>
      /// Produces a hint string rather than a value. For values A and B it returns "The valid
      /// values for this variable are: A, B.". The last ", " is stripped after the loop.
      /// </summary>
      private object GetDefaultEnumerationBindingValue(Type apiType)
      {
         var enumDefinition = _client.Components.MetadataManager.GetEnumerationDefinition(apiType.GetUserDefinedType().GetResourceId());
         var validValues = new StringBuilder();
         if (enumDefinition != null)
         {
            foreach (var value in enumDefinition.GetValues())
            {
               validValues.AppendFormat("{0}{1}", value.GetValue(), ", ");
            }
            validValues.Remove(validValues.Length - ", ".Length, ", ".Length);
         }
         return string.Format("The valid values for this variable are: {0}.", validValues);
      }

      /// <summary>
      /// The output direction for builtin types. The data value is cast to the wire type its
      /// declared type implies, so a mismatched wire value throws InvalidCastException.
      /// </summary>
      private object ConvertBuiltinTypeValue(
          Type typeDefinition, 
          IDataValue dataValue, 
          string discriminatorFieldName)
      {
         object convertedValue = null;

         switch (typeDefinition.GetBuiltinType().GetEnumValue())
         {
            case Type.BuiltinType.Values.ANY:
               // ANY values are handed back as the raw data value, with no conversion.
               convertedValue = dataValue;
               break;

            case Type.BuiltinType.Values.DYNAMIC_STRUCTURE:
               convertedValue = ConvertDynamicStructureTypeValue(dataValue, discriminatorFieldName);
               break;

            case Type.BuiltinType.Values.BLOB:
               convertedValue = ((BlobValue) dataValue).Value;
               break;

            case Type.BuiltinType.Values.BOOLEAN:
               convertedValue = ((BooleanValue) dataValue).Value;
               break;

            case Type.BuiltinType.Values.DATE_TIME:
               // The string is parsed by the RFC 3339 converter into a DateTimeOffset and shown in
               // the machine's local zone. On a machine two hours ahead of UTC, a value at 10:00
               // UTC is read as 12:00 local.
               convertedValue = ((DateTimeOffset)_dateTimeConverter.FromValue((StringValue)dataValue)).LocalDateTime;
               break;

            case Type.BuiltinType.Values.DOUBLE:
               // A DOUBLE field may arrive as an IntegerValue, for example when the wire text has
               // no fraction. A wire 3 becomes 3.0 instead of failing the cast to DoubleValue.
               var integerValue = dataValue as IntegerValue;
               if (integerValue != null)
               {
                  convertedValue = (double) integerValue.Value;
               }
               else
               {
                  convertedValue = ((DoubleValue) dataValue).Value;
               }
               break;

            case Type.BuiltinType.Values.ERROR:
               convertedValue = ConvertDynamicStructureTypeValue(dataValue, discriminatorFieldName);
               break;

            case Type.BuiltinType.Values.ID:
               convertedValue = new ID(((StringValue) dataValue).Value);
               break;

            case Type.BuiltinType.Values.LONG:
               convertedValue = ((IntegerValue) dataValue).Value;
               break;

            case Type.BuiltinType.Values.OPAQUE:
               convertedValue = ((OpaqueValue) dataValue).Value;
               break;

            case Type.BuiltinType.Values.SECRET:
               convertedValue = new Secret(((SecretValue) dataValue).Value);
               break;

            case Type.BuiltinType.Values.STRING:
               convertedValue = ((StringValue) dataValue).Value;
               break;

            case Type.BuiltinType.Values.URI:
               // RelativeOrAbsolute lets relative paths through as Uri objects instead of throwing
               // UriFormatException.
               convertedValue = new Uri(((StringValue) dataValue).Value, UriKind.RelativeOrAbsolute);
               break;

            case Type.BuiltinType.Values.VOID:
               convertedValue = null;
               break;

            default:
               throw new ArgumentOutOfRangeException("typeDefinition");
         }

         return convertedValue;
      }

      /// <summary>
      /// Starts from the structure's own wire name. If a discriminator field is configured and
      /// holds a string, the metadata manager maps that string to the concrete type id used for the
      /// definition lookup.
      /// </summary>
      private object ConvertDynamicStructureTypeValue(IDataValue dataValue, string discriminatorFieldName)
      {
         _client.Components.BindingTypeManager.CreateDynamicStructureBinding();
         var structValue = (StructValue)dataValue;
         var structTypeName = structValue.Name;
         if (!string.IsNullOrEmpty(discriminatorFieldName))
         {
            var discriminator = structValue.GetFieldValue(discriminatorFieldName) as StringValue;
            if (discriminator != null)
            {
               structTypeName = _client.Components.MetadataManager.GetStructureTypeId(discriminator.Value);
            }
         }

         // When no definition is found, GetStructureBindingValue falls back to copying raw fields
         // under the wire type name.
         return GetStructureBindingValue(
            _client.Components.MetadataManager.GetStructureDefinition(structTypeName),
            structValue,
            discriminatorFieldName);
      }

      #endregion

      /// <summary>
      /// Parameters are matched to declared parameters by position. Missing trailing parameters and
      /// null parameters are simply not set in the input structure, so the server sees them as
      /// omitted.
      /// </summary>
      private IDataValue GetOperationInputValue(OperationInfo operationDefinition, object[] userParameters)
      {
         var requestData = new StructValue(BuiltInDataFactory.OPERATION_INPUT_STRUCT_NAME);

         if (userParameters != null)
         {
            // An operation can have at most len(IDL Parameters) user-specified
            // parameters. Additional parameters might've been provided by the user - these
            // should be ignored as all the IDL parameters have default values. The
            // LHS index prevents an exception in the case where too many parameters
            // have been passed in.
            for (var i = 0; i < operationDefinition.GetParams().Count; i++)
            {
               if (i >= userParameters.Length)
               {
                  break;
               }

               if (userParameters[i] != null)
               {
                  var paramDefinition = operationDefinition.GetParams()[i];
                  var destination = String.Format("Parameter '{0}'", paramDefinition.GetName());
                  // The user value is unwrapped before the type-name appender sees it, so the
                  // appender works on the real value and not on a wrapper.
                  var parameter = ConvertIUserInputValueObject(userParameters[i]);
                  _argumentTypeNameAppender.AddTypeNameToArgument(paramDefinition, parameter);
                  var convertedValue = ConvertToApiValue(paramDefinition.Get_Type(), parameter, destination);
                  // A null result, for example from a VOID type, is left out of the input
                  // structure. Every other value is stored under the wire name from the
                  // parameter's SerializationName metadata.
                  if (convertedValue != null)
                  {
                     requestData.SetField(GetSerializationName(paramDefinition), convertedValue);
                  }
               }
            }
         }

         return requestData;
      }

      /// <summary>
      /// Works like GetVapiFieldName but is used on the input side. Any failure reading the
      /// SerializationName metadata is swallowed, and the declared name is used instead.
      /// </summary>
      private static string GetSerializationName(FieldInfo paramDefinition)
      {
         string serializationName = paramDefinition.GetName();
         if (paramDefinition.GetMetadata() != null)
         {
            if (paramDefinition.GetMetadata().ContainsKey("SerializationName"))
            {
               try
               {
                  serializationName = paramDefinition.GetMetadata()["SerializationName"].GetElements()["value"].GetStringValue();
               }
               catch
               {
                  // Procceed using the parameter's name.
               }
            }
         }
         return serializationName;
      }

      /// <summary>
      /// The order matters: input wrappers are unwrapped first, then ImplicitCast coerces and
      /// asserts the .NET type, and only then is the wire value built. The casts in the converters
      /// below depend on that coercion.
      /// </summary>
      private IDataValue ConvertToApiValue(Type apiType, object userValue, string destination)
      {
         // This is the case when an IDL structure parameter is omitted in a Create-Method.
         if (userValue == null)
         {
            // A null input returns null before the type is checked, so callers leave the field
            // unset instead of sending a value.
            return null;
         }

         if (apiType == null)
         {
            throw new ArgumentNullException("parameterDefinition");
         }

         userValue = ConvertIUserInputValueObject(userValue);
         userValue = ImplicitCast(apiType, userValue, destination);
         IDataValue bindingValue;
         switch (apiType.GetCategory().GetEnumValue())
         {
            case Type.Category.Values.OPAQUE:
               bindingValue = new OpaqueValue(userValue);
               break;

            case Type.Category.Values.BUILTIN:
               // No discriminator is used on the input side. Dynamic structures get their type
               // from the value's type name instead.
               bindingValue = ConvertBuiltinTypeValue(apiType, userValue, null);
               break;

            case Type.Category.Values.USER_DEFINED:
               bindingValue = ConvertUserDefinedTypeValue(apiType, userValue);
               break;

            case Type.Category.Values.GENERIC:
               bindingValue = ConvertGenericTypeValue(apiType, userValue);
               break;

            default:
               throw new ArgumentOutOfRangeException("parameterDefinition");
         }

         return bindingValue;
      }

      /// <summary>
      /// Unwraps a value that is an IUserInputValue, or a PSObject from which StructureTypeValue
      /// can extract one. Anything else passes through unchanged. Because ConvertToApiValue calls
      /// this at every level, nested field values are unwrapped too.
      /// </summary>
      private static object ConvertIUserInputValueObject(object userValue)
      {
         // Unbox parameter if IUserInputValue extended type
         var argument = userValue as IUserInputValue;
         if (argument != null)
         {
            userValue = argument.GetValue();
         }
         else
         {
            argument = StructureTypeValue.GetIUserInputValueFromPsObject(userValue as PSObject);
            if (argument != null)
            {
               userValue = argument.GetValue();
            }
         }
         return userValue;
      }

      /// <summary>
      /// Brings a user value to the exact .NET binding type of apiType. It first unwraps an
      /// acceptable PSObject, then coerces by kind, recursing into collection elements. Every path
      /// ends in AssertUserValueType, so the caller gets a value of the binding type or a
      /// CisException.
      /// </summary>
      private object ImplicitCast(Type apiType, object userValue, string destination)
      {
         object implicitelyCastedValue = UnboxPsObject(apiType, userValue);

         switch (apiType.GetCategory().GetEnumValue())
         {
            case Type.Category.Values.BUILTIN:
               switch (apiType.GetBuiltinType().GetEnumValue())
               {
                  case Type.BuiltinType.Values.ANY:
                  case Type.BuiltinType.Values.OPAQUE:
                  case Type.BuiltinType.Values.VOID:
                  case Type.BuiltinType.Values.SECRET:
                     break;

                  case Type.BuiltinType.Values.BOOLEAN:
                     // Convert.ToBoolean accepts "true" and "false" in any letter case and numbers
                     // (non-zero is true). A string such as "1" throws FormatException.
                     implicitelyCastedValue = Convert.ToBoolean(implicitelyCastedValue);
                     break;

                  case Type.BuiltinType.Values.LONG:
                     // Convert.ToInt64 parses numeric strings and rounds fractions to the nearest
                     // even number. For example, 2.5 becomes 2, 3.5 becomes 4 and "42" becomes 42.
                     implicitelyCastedValue = Convert.ToInt64(implicitelyCastedValue);
                     break;

                  case Type.BuiltinType.Values.DOUBLE:
                     implicitelyCastedValue = Convert.ToDouble(implicitelyCastedValue);
                     break;

                  case Type.BuiltinType.Values.STRING:
                     implicitelyCastedValue = Convert.ToString(implicitelyCastedValue);
                     break;

                  case Type.BuiltinType.Values.BLOB:
                     // Any enumerable is copied byte by byte through Convert.ToByte, so an element
                     // above 255 throws OverflowException. A string is enumerable too, so "AB"
                     // becomes the bytes 65 and 66.
                     if (implicitelyCastedValue is IEnumerable)
                     {
                        var sourceFileData = (IEnumerable) implicitelyCastedValue;
                        var fileData = new List<byte>();
                        foreach (var fileByte in sourceFileData)
                        {
                           fileData.Add(Convert.ToByte(fileByte));
                        }
                        implicitelyCastedValue = fileData.ToArray();
                     }
                     break;

                  case Type.BuiltinType.Values.DATE_TIME:
                     // Strings are parsed with the current culture's date rules. The DateTime's
                     // Kind is kept for the UTC conversion done later.
                     implicitelyCastedValue = Convert.ToDateTime(implicitelyCastedValue);
                     break;

                  case Type.BuiltinType.Values.ID:
                     if (!(implicitelyCastedValue is ID))
                     {
                        // Existing ID values pass through, and anything else is wrapped as an ID
                        // of its string form.
                        implicitelyCastedValue = new ID(Convert.ToString(implicitelyCastedValue));
                     }
                     break;

                  case Type.BuiltinType.Values.URI:
                     if (!(implicitelyCastedValue is Uri))
                     {
                        implicitelyCastedValue = new Uri(Convert.ToString(implicitelyCastedValue), UriKind.RelativeOrAbsolute);
                     }
                     break;

                  case Type.BuiltinType.Values.DYNAMIC_STRUCTURE:
                     // Dynamic and error structures are made into PSObjects so
                     // ResolveStructureTypeName can read their TypeNames later.
                     implicitelyCastedValue = ConvertToDefaultBindingValueOfStructure(implicitelyCastedValue);
                     break;

                  case Type.BuiltinType.Values.ERROR:
                     implicitelyCastedValue = ConvertToDefaultBindingValueOfStructure(implicitelyCastedValue);
                     break;
                  default:
                     throw new ArgumentOutOfRangeException();
               }
               break;

            case Type.Category.Values.USER_DEFINED:
               // This switch has no default, so other resource types pass through unchanged and
               // are rejected later, when AssertUserValueType calls GetBindingType.
               switch (apiType.GetUserDefinedType().GetResourceType())
               {
                  case StructureApiTypeName:
                     // Handled by the default serialization code.
                     implicitelyCastedValue = ConvertToDefaultBindingValueOfStructure(implicitelyCastedValue);
                     break;
                  case EnumerationApiTypeName:
                     implicitelyCastedValue = Convert.ToString(implicitelyCastedValue);
                     break;
               }
               break;

            case Type.Category.Values.GENERIC:
               switch (apiType.GetGenericInstantiation().GetGenericType().GetEnumValue())
               {
                  case GenericInstantiation.GenericType.Values.BASE_EXCEPTION:
                     // Do nothing.
                     break;

                  case GenericInstantiation.GenericType.Values.LIST:
                     var bindingType = GetBindingType(apiType);
                     // A List<T> of the right type is kept as is. Any other enumerable is rebuilt
                     // element by element with the element type's cast, so a PowerShell array @(1,
                     // 2) for a list of long becomes List<long> {1, 2}. A value that is not
                     // enumerable is left for the assertion to reject.
                     if (implicitelyCastedValue.GetType() != bindingType)
                     {
                        var values = implicitelyCastedValue as IEnumerable;
                        if (values != null)
                        {
                           var castedList = (IList) bindingType.GetConstructor(System.Type.EmptyTypes).Invoke(new object[0]);
                           foreach (var i in values)
                           {
                              castedList.Add(ImplicitCast(apiType.GetGenericInstantiation().GetElementType(), i, "List element"));
                           }
                           implicitelyCastedValue = castedList;
                        }
                     }
                     break;

                  case GenericInstantiation.GenericType.Values.MAP:
                     var sourceType = implicitelyCastedValue.GetType();
                     var destinationType = GetBindingType(apiType);
                     // Only dictionaries of another type are rebuilt, with keys and values cast
                     // separately. A Hashtable @{ a = 1 } for a string-to-long map becomes a
                     // Dictionary<string, long>. Keys that become equal after casting make Add
                     // throw.
                     if (sourceType != destinationType && sourceType.GetInterfaces().Contains(typeof (IDictionary)))
                     {
                        var dictionary = (IDictionary) destinationType.GetConstructor(System.Type.EmptyTypes).Invoke(null);
                        foreach (DictionaryEntry entry in (IDictionary) implicitelyCastedValue)
                        {
                           dictionary.Add(
                              ImplicitCast(apiType.GetGenericInstantiation().GetMapKeyType(), entry.Key, "DictionaryEntry.Key"),
                              ImplicitCast(apiType.GetGenericInstantiation().GetMapValueType(), entry.Value, "DictionaryEntry.Value"));
                        }
                        implicitelyCastedValue = dictionary;
                     }
                     break;

                  case GenericInstantiation.GenericType.Values.OPTIONAL:
                     var sourceInstanceType = implicitelyCastedValue.GetType();
                     destinationType = GetBindingType(apiType);
                     //We need this explicit test. Everything else is handled by the code just bellow this if.
                     if (sourceInstanceType != destinationType)
                     {
                        // First convert the value of the Optional structure.
                        implicitelyCastedValue = ImplicitCast(
                           apiType.GetGenericInstantiation().GetElementType(),
                           implicitelyCastedValue,
                           "Optional.Value");

                        // Wrapped the value into 'Nullable' in case the Optional expects system value-type as underlying object.
                        var elementType = GetBindingType(apiType.GetGenericInstantiation().GetElementType());
                        if (elementType.IsValueType)
                        {
                           implicitelyCastedValue = destinationType
                              .GetConstructor(new[] {elementType})
                              .Invoke(new[] {implicitelyCastedValue});
                        }
                     }
                     break;

                  case GenericInstantiation.GenericType.Values.SET:
                     sourceType = implicitelyCastedValue.GetType();
                     destinationType = GetBindingType(apiType);
                     // Sets are rebuilt through a List<T> built from a synthetic LIST type, then
                     // passed to the HashSet<T> constructor. Elements that become equal after
                     // casting collapse, so @(1, 1, 2) becomes the set {1, 2}.
                     if (sourceType != destinationType)
                     {
                        var values = implicitelyCastedValue as IEnumerable;
                        if (values != null)
                        {
                           var vapiListTypeObject = new Type();
                           vapiListTypeObject.SetCategory(Type.Category.GENERIC);
                           var listInstantiation = new GenericInstantiation();
                           listInstantiation.SetGenericType(GenericInstantiation.GenericType.LIST);
                           listInstantiation.SetElementType(apiType.GetGenericInstantiation().GetElementType());
                           vapiListTypeObject.SetGenericInstantiation(listInstantiation);

                           var vapiListType = GetBindingType(vapiListTypeObject);
                           var castedList = (IList)vapiListType.GetConstructor(System.Type.EmptyTypes).Invoke(null);
                           foreach (var i in values)
                           {
                              castedList.Add(ImplicitCast(apiType.GetGenericInstantiation().GetElementType(), i, "List element"));
                           }
                           implicitelyCastedValue = destinationType.GetConstructor(new[] { castedList.GetType() }).Invoke(new[] { castedList });
                        }
                     }
                     break;

                  default:
                     throw new ArgumentOutOfRangeException();
               }
               break;

            case Type.Category.Values.OPAQUE:
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }

         // Only the exact binding type from GetBindingType is accepted here. A value that no
         // branch above coerced, such as a string given for a structure, fails with a CisException
         // that names the destination.
         AssertUserValueType(apiType, implicitelyCastedValue, destination);
         return implicitelyCastedValue;
      }

      /// <summary>
      /// The base object is unwrapped only when it fits one of the acceptable types. For a
      /// structure, a PSObject wrapping a Hashtable yields the Hashtable. A PSCustomObject stays a
      /// PSObject because its base object fits neither PSObject nor IDictionary.
      /// </summary>
      private object UnboxPsObject(Type apiType, object userValue)
      {
         var implicitelyCastedValue = userValue;
         var psObject = implicitelyCastedValue as PSObject;
         if (psObject != null && psObject.BaseObject != null
             && GetAcceptableBindingTypes(apiType).Exists(acceptableType => acceptableType.IsInstanceOfType(psObject.BaseObject)))
         {
            implicitelyCastedValue = psObject.BaseObject;
         }
         return implicitelyCastedValue;
      }

      /// <summary>
      /// PSObjects pass through unchanged. A dictionary becomes a new PSObject with one note
      /// property per string key; keys that are not strings are dropped. Any other input throws
      /// ArgumentException.
      /// </summary>
      private PSObject ConvertToDefaultBindingValueOfStructure(object userValue)
      {
         PSObject convertedValue;
         var psObject = userValue as PSObject;

         if (psObject != null)
         {
            convertedValue = psObject;
         }
         else if (userValue is IDictionary)
         {
            var structFieldDictionary = (IDictionary) userValue;

            convertedValue = new PSObject();
            // The '@TypeName' entry is added to TypeNames for the dynamic-structure lookup. Its
            // string key also becomes an ordinary property, which ConvertStructureTypeValue later
            // drops because no declared field has that name.
            if (structFieldDictionary.Contains(TypeNameKey) && structFieldDictionary[TypeNameKey] is string)
            {
               convertedValue.TypeNames.Add((string) structFieldDictionary[TypeNameKey]);
            }

            foreach (DictionaryEntry structMemberEntry in structFieldDictionary)
            {
               var structMemberName = structMemberEntry.Key as string;
               if (structMemberName != null)
               {
                  convertedValue.Properties.Add(new PSNoteProperty(structMemberName, structMemberEntry.Value));
               }
            }
         }
         else
         {
            throw new ArgumentException("userValue");
         }

         return convertedValue;
      }

      /// <summary>
      /// Only the exact binding type is allowed, through IsAssignableFrom. The type list is joined
      /// with "or ". For a single type the message reads "expects values of type  'System.Int64'"
      /// after the leading "or " is stripped.
      /// </summary>
      private void AssertUserValueType(Type apiType, object bindingValue, string destination)
      {
         var acceptableTypes = new List<System.Type> { GetBindingType(apiType) };

         var receivedType = bindingValue.GetType();
         if (!acceptableTypes.Exists(acceptableType => acceptableType.IsAssignableFrom(receivedType)))
         {
            var acceptableTypesBuilder = new StringBuilder();
            acceptableTypes.ForEach(type => acceptableTypesBuilder.AppendFormat("{0} '{1}'", "or ", type.FullName));
            acceptableTypesBuilder.Remove(0, "or ".Length);
            throw new CisException(
               "EvteTo.VimAutomation.Cis.Core.Util10.Service.BindingTypeManagerImpl.GetApiValue.UnexpectedBindingType",
               VimException.ErrorCategory.InvalidArgument,
               String.Format("{0} expects values of type {1} but received value of type '{2}'.", destination ?? "Destination", acceptableTypesBuilder, receivedType.FullName),
               VimException.VimExceptionSeverity.Major,
               null,
               null,
               String.Format("Please, provide a value of the expected types: {0}.", acceptableTypesBuilder),
               _client.Components.ConnectionBase.ConnectionId);
         }
      }

      /// <summary>
      /// The value has already been cast. Structures arrive as PSObjects for
      /// ConvertStructureTypeValue, and enumerations arrive as strings, which the cast relies on.
      /// </summary>
      private IDataValue ConvertUserDefinedTypeValue(Type apiTypeDefinition, object userValue)
      {
         IDataValue convertedValue = null;

         if (userValue != null)
         {
            var resourceType = apiTypeDefinition.GetUserDefinedType().GetResourceType();
            if (resourceType == StructureApiTypeName)
            {
               convertedValue = ConvertStructureTypeValue(
                  _client.Components.MetadataManager.GetStructureDefinition(apiTypeDefinition.GetUserDefinedType().GetResourceId()),
                  userValue);
            }
            else if (resourceType == EnumerationApiTypeName)
            {
               convertedValue = new StringValue((string) userValue);
            }
            else
            {
               throw new ArgumentOutOfRangeException("Unknown user type: " + resourceType);
            }
         }

         return convertedValue;
      }

      private StructValue ConvertStructureTypeValue(StructureInfo structDefinition, object userValue)
      {
         // ImplicitCast has made structure values into PSObjects before this point, so this cast
         // holds on the normal path.
         var bindingStruct = (PSObject) userValue;

         // Assert there are no cyclical references in one structure's internals. Otherwise, infinite recursion may cause the PowerShell instance to crash.
         AssertStructureHasNoCyclicalReferences(bindingStruct);

         // CAUTION! Explicitly handling the vAPI exception type, that was did not present earlier.
         var structValue = structDefinition.Get_Type().GetEnumValue() == StructureInfo.Type.Values.ERROR
            ? new ErrorValue(structDefinition.GetName())
            : new StructValue(structDefinition.GetName());
         foreach (var property in bindingStruct.Properties)
         {
            // Null properties are skipped, so the server sees them as absent. Properties with no
            // declared field of the same .NET-side name, such as an '@TypeName' entry, are dropped
            // without notice.
            if (property.Value != null)
            {
               var structField = structDefinition.GetFields().Find(info => info.GetName() == property.Name);

               if (structField != null)
               {
                  // Properties are matched by declared name but written under the serialization
                  // name. This mirrors GetStructureBindingValue, so a structure read from an
                  // earlier call can be sent back unchanged.
                  structValue.SetField(GetSerializationName(structField), ConvertToApiValue(
                     structField.Get_Type(),
                     property.Value,
                     String.Format("Field '{0}' of structure '{1}'", property.Name, structDefinition.GetName())));
               }
            }
         }

         return structValue;
      }

      /// <summary>
      /// A depth-first walk over PSObject-valued properties, keeping the current chain in
      /// referencePath. If A.b holds B and B.a holds A, the walk reaches A with path [A, B] and
      /// throws before any conversion recursion begins.
      /// </summary>
      private void AssertStructureHasNoCyclicalReferences(PSObject userStructReference, List<PSObject> referencePath = null)
      {
         // The method is implemented in a way to avoid the top-down approach, taking advantage of two assertions:
         // 1. The top-level struct is checked before any recursion is started, no matter where its reference is situated in the parameter tree (even if it is the top-level struct itself).
         // 2. After recursion on an inner struct is over, that struct is removed from the collection that tracks past recursions. So cases where 
         // it is parallel references to the same inner struct (and infinite recursion is impossible) are handled correctly.
         if (referencePath == null)
         {
            // The public form of the call passes no path, so the first call seeds an empty one and
            // restarts.
            AssertStructureHasNoCyclicalReferences(userStructReference, new List<PSObject>());
            return;
         }

         if (referencePath.Contains(userStructReference))
         {
            throw new CisException(
               "EvteTo.VimAutomation.Cis.Core.Util10.Service.AssertStructureHasNoCyclicalReferences",
               VimException.ErrorCategory.InvalidArgument,
               "The specified structure contains a reference to itself (or a longer cyclical sequence of references). Please, replace the references to the parent object with separate object instances that hold the same data as the parent.",
               VimException.VimExceptionSeverity.Major,
               userStructReference,
               null,
               "Please, replace the references to the parent object with separate object instances that hold the same data as the parent.",
               _client.Components.ConnectionBase.ConnectionId);
         }

         referencePath.Add(userStructReference);

         foreach (var prop in userStructReference.Properties)
         {
            var psObject = prop.Value as PSObject;
            if (psObject != null)
            {
               AssertStructureHasNoCyclicalReferences(psObject, referencePath);
            }
         }

         referencePath.Remove(userStructReference);
      }

      /// <summary>
      /// The input direction for builtin types. ImplicitCast has already produced the exact .NET
      /// type, so the direct casts here hold.
      /// </summary>
      private IDataValue ConvertBuiltinTypeValue(Type apiTypeDefinition, object bindingValue, string discriminatorFieldName)
      {
         IDataValue convertedValue = null;

         switch (apiTypeDefinition.GetBuiltinType().GetEnumValue())
         {
            case Type.BuiltinType.Values.VOID:
               convertedValue = null;
               break;

            case Type.BuiltinType.Values.LONG:
               convertedValue = new IntegerValue((long) bindingValue);
               break;

            case Type.BuiltinType.Values.DOUBLE:
               convertedValue = new DoubleValue((double) bindingValue);
               break;

            case Type.BuiltinType.Values.DATE_TIME:
               // A non-UTC DateTime is converted to UTC before formatting. A DateTime of
               // Unspecified kind is treated as local time by ToUniversalTime.
               var dateTimeValue = (DateTime) bindingValue;
               if (dateTimeValue.Kind != DateTimeKind.Utc)
               {
                  dateTimeValue = dateTimeValue.ToUniversalTime();
               }

               convertedValue = _dateTimeConverter.ToValue(new DateTimeOffset(dateTimeValue));
               break;

            case Type.BuiltinType.Values.BOOLEAN:
               convertedValue = BooleanValue.Instance((bool) bindingValue);
               break;

            case Type.BuiltinType.Values.BLOB:
               convertedValue = new BlobValue((byte[]) bindingValue);
               break;

            case Type.BuiltinType.Values.ID:
            case Type.BuiltinType.Values.URI:
               // IDs and URIs travel as their string form.
               convertedValue = new StringValue(bindingValue.ToString());
               break;

            case Type.BuiltinType.Values.STRING:
               convertedValue = new StringValue((string) bindingValue);
               break;

            case Type.BuiltinType.Values.DYNAMIC_STRUCTURE:
               convertedValue = ConvertDynamicStructureTypeValue(bindingValue);
               break;

            case Type.BuiltinType.Values.OPAQUE:
               convertedValue = new OpaqueValue(bindingValue);
               break;

            case Type.BuiltinType.Values.SECRET:
               convertedValue = new SecretValue(((Secret) bindingValue).Value);
               break;

            case Type.BuiltinType.Values.ERROR:
               convertedValue = ConvertDynamicStructureTypeValue(bindingValue);
               break;

            default:
               throw new ArgumentOutOfRangeException("apiTypeDefinition");
         }

         return convertedValue;
      }

      /// <summary>
      /// A dynamic structure needs a concrete type name from its value. When none resolves, the
      /// user gets a CisException that explains how to supply one.
      /// </summary>
      private IDataValue ConvertDynamicStructureTypeValue(object bindingValue)
      {
         var structTypeName = ResolveStructureTypeName(bindingValue);
         if (structTypeName != null)
         {
            return ConvertStructureTypeValue(
               _client.Components.MetadataManager.GetStructureDefinition(structTypeName),
               bindingValue);
         }
         throw new CisException(
            "EvteTo.VimAutomation.Cis.Core.Util10.Service.InvocationHandlerImpl.ConvertDynamicStructureTypeValue",
            VimException.ErrorCategory.InvalidArgument,
				"Please specify the structure's type name.",
            VimException.VimExceptionSeverity.Major,
            null,
            null,
				"Either add the type name to the PSObject.TypeNames collection, or add a Hashtable entry with key '@TypeName' and value - the structure's type name.",
            _client.Components.ConnectionBase.ConnectionId);
      }

      private string ResolveStructureTypeName(object bindingValue)
      {
         string structTypeName = null;
         if (bindingValue is PSObject)
         {
            try
            {
               structTypeName = ((PSObject) bindingValue).TypeNames.Single(typeName => _client.Components.MetadataManager.GetStructureDefinition(typeName) != null);
            }
            catch (InvalidOperationException)
            {
               // A structure with the specified type name could not be found. Continue..
            }
         }
         else if (bindingValue is Hashtable)
         {
            var structObject = (Hashtable) bindingValue;
            if (structObject.Contains(TypeNameKey) && structObject[TypeNameKey] is string)
            {
               var localStructTypeName = (string) structObject[TypeNameKey];
               if (_client.Components.MetadataManager.GetStructureDefinition(localStructTypeName) != null)
               {
                  structTypeName = localStructTypeName;
               }
            }
         }
         else
         {
            throw new ArgumentException("Unexpected structure binding type received: " + bindingValue.GetType().FullName);
         }

         return structTypeName;
      }

      /// <summary>
      /// Wraps any exception as a CisException carrying the connection id. An existing CisException
      /// is returned unchanged, and the optional arguments are then ignored.
      /// </summary>
      public CisException ConvertServerException(
         Exception serverInvocationException,
         string errorId = null,
         string message = null,
         VimException.VimExceptionSeverity severity = VimException.VimExceptionSeverity.Major,
         VimException.ErrorCategory errorCategory = VimException.ErrorCategory.NotSpecified,
         object targetObject = null,
         string recommendedAction = null)
      {
         var cisException = serverInvocationException as CisException;
         if (cisException != null)
         {
            return cisException;
         }

         if (errorId == null)
         {
            // Frame 1 is the immediate caller. A call from PSMethodInvocationHandler gives an
            // error id of the declaring type's full name followed by ".PSMethodInvocationHandler".
            var callingMethod = new StackTrace().GetFrame(1).GetMethod();
            errorId = string.Format("{0}.{1}", callingMethod.ReflectedType.FullName, callingMethod.Name);
         }

         var aggregateException = serverInvocationException as AggregateException;
         if (aggregateException != null)
         {
            // Flatten lifts nested aggregates so every leaf exception is reached. Inner messages
            // "A" and "B" build "A. Cause: B. Cause: ", and the trailing " Cause: " is removed to
            // leave "A. Cause: B.".
            aggregateException = aggregateException.Flatten();

            if (message == null)
            {
               var messageBuilder = new StringBuilder();
               foreach (var exception in aggregateException.InnerExceptions)
               {
                  messageBuilder.AppendFormat("{0}.{1}", exception.Message, " Cause: ");
               }
               messageBuilder.Remove(messageBuilder.Length - " Cause: ".Length, " Cause: ".Length);
               message = messageBuilder.ToString();
            }
            cisException = new CisException(errorId, errorCategory, message, severity, targetObject, aggregateException, recommendedAction, _client.Components.ConnectionBase.ConnectionId);
         }
         else
         {
            // A single exception keeps its own message unless one is given, and it becomes the
            // inner exception of the new CisException.
            cisException = new CisException(errorId, errorCategory, message ?? serverInvocationException.Message, severity, targetObject, serverInvocationException, recommendedAction, _client.Components.ConnectionBase.ConnectionId);
         }

         return cisException;
      }
   }
}
