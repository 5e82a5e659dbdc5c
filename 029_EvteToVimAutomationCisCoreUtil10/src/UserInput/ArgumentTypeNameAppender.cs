/*
 * Walks user-supplied arguments, given as Hashtables or PSObjects, and tags each with the
 * structure type id that the API metadata expects, recursing into fields and list items.
 * AddTypeNameToArgument finds the id from the parameter definition. AddTypeName wraps the argument
 * in an adapter, swaps in a subtype id when a discriminator field names one, and revisits each
 * field of the structure through AddTypeNameToArgument. Arguments of any other kind are left
 * untouched. An argument that already carries the type name is not walked again, which also ends
 * recursion on objects that refer back to themselves.
 */
using System;
using System.Collections;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using evteto.vapi.metadata.metamodel;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.VimAutomation.Cis.Core.Util10.UserInput
{
   internal class ArgumentTypeNameAppender
   {
      private readonly CisClientBase _client;

      public ArgumentTypeNameAppender(CisClientBase client)
      {
         this._client = client;
      }

      /// <summary>
      /// Nothing is done when the parameter has no structure type id, such as a plain string
      /// parameter. For an IList argument, each element is tagged with the same id, but an element
      /// that is itself a list is skipped, because it is neither a Hashtable nor a PSObject.
      /// </summary>
      public void AddTypeNameToArgument(FieldInfo parameterDefinition, object argument)
      {
         var structTypeId = this.GetParameterStructureTypeId(parameterDefinition);

         if (!String.IsNullOrEmpty(structTypeId))
         {
            var argumentList = argument as IList;

            if (argumentList != null)
            {
               // The argument is a collection - visit each item.
               foreach (var item in argumentList)
               {
                  this.AddTypeName(item, structTypeId);
               }
            }
            else
            {
               // The argument is not a collection - visit it only once.
               AddTypeName(argument, structTypeId);
            }
         }
      }

      private IUserObjectAdapter CreateUserObjectAdapter(object argument)
      {
         // Hashtable is tested first. Any other argument type yields null, which AddTypeName
         // treats as a signal to skip the argument.
         IUserObjectAdapter adapter = null;

         var argumentHashtable = argument as Hashtable;

         if (argumentHashtable != null)
         {
            adapter = new HashtableUserObjectAdapter(argumentHashtable);
         }
         else
         {
            var argumentPsObject = argument as System.Management.Automation.PSObject;

            if (argumentPsObject != null)
            {
               adapter = new PsObjectUserObjectAdapter(argumentPsObject);
            }
         }

         // If the argument has any 'type name' that the adapter currently doesn't support
         // (for example, XmlNode), null is returned.

         return adapter;
      }

      private string GetInheritorStructureTypeId(string structureTypeId,
                                                 IUserObjectAdapter argumentAdapter)
      {
         // Starts from the declared id and replaces it only when every lookup succeeds: the
         // metadata names a discriminator field, the argument holds a non-empty string in that
         // field, and the string maps to a known structure id. Any failure returns the declared
         // id.
         var inheritorTypeId = structureTypeId;

         if (!String.IsNullOrEmpty(structureTypeId))
         {
            var discriminatorFieldName =
               this._client.Components.MetadataManager.GetStructureTypeDiscriminatorFieldName(structureTypeId);

            if (!String.IsNullOrEmpty(discriminatorFieldName))
            {
               // A discriminator value that is not a string, such as an integer, is treated like a
               // missing one.
               var discriminatorFieldValue =
                  argumentAdapter.GetPropertyValue(discriminatorFieldName) as string;

               if (!String.IsNullOrEmpty(discriminatorFieldValue))
               {
                  var actualStructureTypeId =
                     this._client.Components.MetadataManager.GetStructureTypeId(discriminatorFieldValue);

                  if (!String.IsNullOrEmpty(actualStructureTypeId))
                  {
                     // The argument is an object of a structure that is inherited from the
                     // one specified by the collected metadata.

                     inheritorTypeId = actualStructureTypeId;

                     // If the value, set to the discriminator field, is not valid, we 
                     // generate a type name which is for the type of the argument before this method's call.
                  }
               }
            }
         }

         return inheritorTypeId;
      }

      private static bool IsUserDefinedStructure(Type type)
      {
         return (type.GetCategory().GetEnumValue() == Type.Category.Values.USER_DEFINED);
      }

      private static bool IsDynamicStrucutre(Type type)
      {
         return (type.GetCategory().GetEnumValue() == Type.Category.Values.BUILTIN &&
                 type.GetBuiltinType().GetEnumValue() == Type.BuiltinType.Values.DYNAMIC_STRUCTURE);
      }

      /// <summary>
      /// Unwraps nested generic instantiations recursively, so a structure wrapped in an optional
      /// or a list resolves to the structure type itself. Non-generic types and null are returned
      /// as given.
      /// </summary>
      private Type GetUnderlyingType(Type type)
      {
         // the underlying type could be defined in a nested option type
         Type underlyingType = type;
         if (underlyingType != null &&
             type.GetCategory().GetEnumValue() == Type.Category.Values.GENERIC_INSTANTIATION)
         {
            underlyingType = GetUnderlyingType(type.GetGenericInstantiation().GetElementType());
         }
         return underlyingType;
      }

      private string GetParameterStructureTypeId(FieldInfo parameterDefinition)
      {
         string structTypeId = null;

         var fieldMetadata = parameterDefinition?.GetMetadata();
         Type underlyingType = GetUnderlyingType(parameterDefinition?.Get_Type());
         if (underlyingType != null)
         {
            if (IsDynamicStrucutre(underlyingType))
            {
               ElementMap hasFieldsOf = null;
               ElementValue ev;
               // For a dynamic structure, the id comes from the 'value' element of the
               // HAS_FIELDS_OF metadata entry. Without that entry, the id stays null unless the
               // user-defined check below sets one.
               if (fieldMetadata.TryGetValue(MetadataIdentifierTypes.HAS_FIELDS_OF, out hasFieldsOf)
                  && hasFieldsOf.GetElements().TryGetValue("value", out ev))
               {
                  structTypeId = ev.GetStringValue();
               }
            }

            // The following is executed for a structure as well as for a dynamic structure, because
            // this information has higher priority.
            if (IsUserDefinedStructure(underlyingType))
            {
               structTypeId = underlyingType.GetUserDefinedType().GetResourceId();
            }
         }
         return structTypeId;
      }

      private void AddTypeName(object argument, string structTypeId)
      {
         IUserObjectAdapter argumentAdapter = this.CreateUserObjectAdapter(argument);

         if (argumentAdapter != null)
         {
            string inheritorStructTypeId = this.GetInheritorStructureTypeId(
               structTypeId,
               argumentAdapter);

            // The check uses the resolved subtype id, so an object already tagged with that id is
            // neither retagged nor walked again.
            if (!argumentAdapter.HasTypeName(inheritorStructTypeId))
            {
               argumentAdapter.AddTypeName(inheritorStructTypeId);

               // Fields are listed from the declared structure id, not the subtype id, so only the
               // declared structure's fields are visited.
               var argumentDefinition =
                  this._client.Components.MetadataManager.GetStructureDefinition(structTypeId);

               var fields = argumentDefinition.GetFields();

               foreach (var field in fields)
               {
                  object fieldValue = argumentAdapter.GetPropertyValue(field.GetName());

                  // Missing or null field values are skipped. Every other value is handled as a
                  // new argument under the field's own definition, which carries the tagging down
                  // through nested structures.
                  if (fieldValue != null)
                  {
                     this.AddTypeNameToArgument(field, fieldValue);
                  }
               }
            }
         }
      }
   }
}
