/*
 * Turns metamodel types into type-name strings for PowerShell method signatures, recursing through
 * generic instantiations. Also shortens a dotted structure id to its last segment.
 */
using System;
using Metamodel = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject
{
   internal sealed class TypeNameUtil
   {
      /// <summary>
      /// Builtins give their lowercased name and user-defined types give their resource id.
      /// Generics wrap their parts recursively. For example, a list of optional elements of a
      /// builtin named X gives "List&lt;x?&gt;", and a map from X to user-defined "Foo" gives
      /// "Dictionary&lt;x,Foo&gt;".
      /// </summary>
      internal static string GetBindingTypeNameForPsMethodSignature(Metamodel.Type apiType)
      {
         string typeName;
         switch (apiType.GetCategory().GetEnumValue())
         {
            case Metamodel.Type.Category.Values.NONE:
               // Uses the Name of whatever _GetType() returns for the type object; the same
               // approach is used for GENERIC_TYPE below.
               typeName = apiType._GetType().Name;
               break;
            case Metamodel.Type.Category.Values.BUILTIN:
               typeName = apiType.GetBuiltinType().Name.ToLowerInvariant();
               break;
            case Metamodel.Type.Category.Values.USER_DEFINED:
               typeName = apiType.GetUserDefinedType().GetResourceId();
               break;
            case Metamodel.Type.Category.Values.GENERIC:
               switch (apiType.GetGenericInstantiation().GetGenericType().GetEnumValue())
               {
                  case Metamodel.GenericInstantiation.GenericType.Values.GENERIC_TYPE:
                     typeName = apiType.GetGenericInstantiation()._GetType().Name;
                     break;
                  case Metamodel.GenericInstantiation.GenericType.Values.LIST:
                     typeName = String.Format("List<{0}>",
                        GetBindingTypeNameForPsMethodSignature(
                           apiType.GetGenericInstantiation().GetElementType()));
                     break;
                  case Metamodel.GenericInstantiation.GenericType.Values.MAP:
                     typeName = String.Format("Dictionary<{0},{1}>",
                        GetBindingTypeNameForPsMethodSignature(
                           apiType.GetGenericInstantiation().GetMapKeyType()),
                        GetBindingTypeNameForPsMethodSignature(
                           apiType.GetGenericInstantiation().GetMapValueType()));
                     break;
                  case Metamodel.GenericInstantiation.GenericType.Values.OPTIONAL:
                     typeName = String.Format("{0}?",
                        GetBindingTypeNameForPsMethodSignature(
                           apiType.GetGenericInstantiation().GetElementType()));
                     break;
                  case Metamodel.GenericInstantiation.GenericType.Values.SET:
                     typeName = String.Format("HashSet<{0}>",
                        GetBindingTypeNameForPsMethodSignature(
                           apiType.GetGenericInstantiation().GetElementType()));
                     break;
                  default:
                     // Any generic kind not listed here throws, so each new kind needs its own
                     // case.
                     throw new ArgumentOutOfRangeException();
               }
               break;
            default:
               // Likewise, any category outside the four handled ones throws rather than producing
               // a name.
               throw new ArgumentOutOfRangeException();
         }
         return typeName;
      }

      /// <summary>
      /// Gets the property name from the STS structure Id. 
      /// </summary>
      /// <remarks>
      /// Ideally we should get the full objectname structDefn.getCanonicalName() but
      /// for no we only need the property name.
      /// </remarks>
      /// <param name="structId">
      /// The STS structId.
      /// </param>
      /// <returns>
      /// The property name for the STS structure.
      /// </returns>
      public static string PropertyNameFromStructId(string structId)
      {
         // Returns the text after the last dot: "a.b.Foo" gives "Foo". Null, empty or dotless ids
         // are returned unchanged, and an id ending in a dot, such as "a.b.", is also returned
         // whole because the index would equal the length.
         string propName = structId;
         if (!String.IsNullOrEmpty(structId) && structId.Contains('.'))
         {
            var idx = structId.LastIndexOf('.') + 1;
            if (idx < structId.Length)
            {
               propName = structId.Substring(idx);
            }
         }

         return propName;
      }
   }
}
