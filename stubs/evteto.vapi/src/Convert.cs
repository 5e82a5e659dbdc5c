// Stand-in for the maker's vAPI runtime: conversion between data values, .NET binding classes and JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using evteto.vapi.bindings.type;
using evteto.vapi.data;
using evteto.vapi.metadata.metamodel;
using Newtonsoft.Json.Linq;

namespace evteto.vapi.bindings.type
{
   public interface IType
   {
      System.Type BindingClass { get; }
   }

   public class BindingType : IType
   {
      public BindingType(System.Type bindingClass) { BindingClass = bindingClass; }
      public System.Type BindingClass { get; }
   }
}

namespace evteto.vapi.bindings
{
   public static class BindingsUtil
   {
      public static IType ExtractBindingType(System.Type bindingClass) => new BindingType(bindingClass);
   }

   public interface ITypeConverter
   {
      T ConvertToCSharp<T>(IDataValue value, IType type);
      IDataValue ConvertToVapi(object value, IType type);
   }

   /// <summary>
   /// Converts by reflection: a binding class is a structure whose instance fields are named as its
   /// wire fields; lists, string-keyed maps, enumeration classes and primitives convert as such.
   /// </summary>
   public class TypeConverter : ITypeConverter
   {
      private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

      /// <summary>
      /// The permissive argument is ignored in this stub, so conversion works the same whether it
      /// is true or false.
      /// </summary>
      public TypeConverter(bool permissive) { }

      public T ConvertToCSharp<T>(IDataValue value, IType type) => (T)FromVapi(value, type?.BindingClass ?? typeof(T));

      /// <summary>
      /// The type argument is ignored here. ToVapi chooses the wire form from the runtime class of
      /// value alone, so a DateTime always becomes a UTC string with millisecond precision,
      /// whatever binding type is passed.
      /// </summary>
      public IDataValue ConvertToVapi(object value, IType type) => ToVapi(value);

      private static object FromVapi(IDataValue value, System.Type type)
      {
         if (value is OptionalValue optional)
         {
            value = optional.Value;
         }

         if (value == null)
         {
            return null;
         }

         if (typeof(IDataValue).IsAssignableFrom(type))
         {
            return value;
         }

         type = Nullable.GetUnderlyingType(type) ?? type;
         switch (value)
         {
            case StringValue s when type == typeof(DateTime):
               return DateTime.Parse(s.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            case StringValue s when type == typeof(DateTimeOffset):
               return DateTimeOffset.Parse(s.Value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
            case StringValue s when IsApiEnum(type):
               return Activator.CreateInstance(type, Enum.Parse(type.GetNestedType("Values"), s.Value));
            case StringValue s:
               return s.Value;
            case SecretValue s:
               return s.Value;
            case IntegerValue i:
               return System.Convert.ChangeType(i.Value, type, CultureInfo.InvariantCulture);
            case DoubleValue d:
               return System.Convert.ChangeType(d.Value, type, CultureInfo.InvariantCulture);
            case BooleanValue b:
               return b.Value;
            case BlobValue b:
               return b.Value;
         }

         if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
         {
            var valueType = type.GetGenericArguments()[1];
            var dictionary = (IDictionary)Activator.CreateInstance(type);
            if (value is StructValue map)
            {
               foreach (var field in map.GetFields())
               {
                  dictionary[field.Key] = FromVapi(field.Value, valueType);
               }
            }
            else
            {
               foreach (StructValue entry in (ListValue)value)
               {
                  dictionary[((StringValue)entry.GetFieldValue(Constants.MAP_TYPE_ENTRY_KEY_FIELD)).Value] =
                     FromVapi(entry.GetFieldValue(Constants.MAP_TYPE_ENTRY_VALUE_FIELD), valueType);
               }
            }

            return dictionary;
         }

         if (value is ListValue listValue)
         {
            var list = (IList)Activator.CreateInstance(type);
            foreach (var element in listValue)
            {
               list.Add(FromVapi(element, type.GetGenericArguments()[0]));
            }

            return list;
         }

         var structValue = (StructValue)value;
         var result = Activator.CreateInstance(type, true);
         foreach (var field in type.GetFields(FieldFlags))
         {
            if (structValue.HasField(field.Name))
            {
               field.SetValue(result, FromVapi(structValue.GetFieldValue(field.Name), field.FieldType));
            }
         }

         return result;
      }

      private static IDataValue ToVapi(object value)
      {
         switch (value)
         {
            case null:
               return new OptionalValue();
            case IDataValue dataValue:
               return dataValue;
            case string s:
               return new StringValue(s);
            case bool b:
               return BooleanValue.Instance(b);
            case double d:
               return new DoubleValue(d);
            case float f:
               return new DoubleValue(f);
            case DateTime dt:
               return new StringValue(dt.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture));
            case byte[] blob:
               return new BlobValue(blob);
            case IConvertible c when value.GetType().IsPrimitive:
               return new IntegerValue(c.ToInt64(CultureInfo.InvariantCulture));
            case IDictionary dictionary:
               var map = new StructValue(BuiltInDataFactory.MAP_STRUCT_NAME);
               foreach (DictionaryEntry entry in dictionary)
               {
                  map.SetField((string)entry.Key, ToVapi(entry.Value));
               }

               return map;
            case IEnumerable enumerable:
               var list = new ListValue();
               foreach (var element in enumerable)
               {
                  list.Add(ToVapi(element));
               }

               return list;
         }

         if (IsApiEnum(value.GetType()))
         {
            return new StringValue(value.ToString());
         }

         var structValue = new StructValue(value.GetType().FullName);
         foreach (var field in value.GetType().GetFields(FieldFlags))
         {
            var fieldValue = field.GetValue(value);
            if (fieldValue != null)
            {
               structValue.SetField(field.Name, ToVapi(fieldValue));
            }
         }

         return structValue;
      }

      private static bool IsApiEnum(System.Type type)
      {
         for (var t = type; t != null; t = t.BaseType)
         {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ApiEnum<>))
            {
               return true;
            }
         }

         return false;
      }
   }
}

namespace evteto.vapi.bindings.convert.impl
{
   /// <summary>Converts date and time values to and from their RFC 3339 text.</summary>
   public class CSharpUtilCalendarRfc3339DateTimeConverter
   {
      public object FromValue(StringValue value) =>
         DateTimeOffset.Parse(value.Value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);

      public IDataValue ToValue(DateTimeOffset value) =>
         new StringValue(value.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture));
   }
}

namespace evteto.vapi.inner.protocol.common.json
{
   /// <summary>Reads JSON as data values: objects become structures, arrays lists.</summary>
   public class JsonDirectDeserializer
   {
      public const string DynamicStructureName = "dynamic_structure";

      public IDataValue Deserialize(byte[] json) => json.Length == 0 ? null : FromToken(JToken.Parse(Encoding.UTF8.GetString(json)));

      private static IDataValue FromToken(JToken token)
      {
         switch (token)
         {
            case JObject obj:
               var structValue = new StructValue(DynamicStructureName);
               foreach (var property in obj.Properties().Where(p => p.Value.Type != JTokenType.Null))
               {
                  structValue.SetField(property.Name, FromToken(property.Value));
               }

               return structValue;
            case JArray array:
               var list = new ListValue();
               foreach (var element in array)
               {
                  list.Add(FromToken(element));
               }

               return list;
         }

         switch (token.Type)
         {
            case JTokenType.Integer:
               return new IntegerValue(token.Value<long>());
            case JTokenType.Float:
               return new DoubleValue(token.Value<double>());
            case JTokenType.Boolean:
               return BooleanValue.Instance(token.Value<bool>());
            case JTokenType.Null:
               return new OptionalValue();
            default:
               return new StringValue(token.Value<string>());
         }
      }
   }

   /// <summary>Writes data values as JSON, the inverse of <see cref="JsonDirectDeserializer"/>.</summary>
   public class JsonDirectSerializer
   {
      public string Serialize(IDataValue value) => ToToken(value).ToString(Newtonsoft.Json.Formatting.None);

      private static JToken ToToken(IDataValue value)
      {
         switch (value)
         {
            case null:
               return JValue.CreateNull();
            case OptionalValue optional:
               return ToToken(optional.Value);
            case StructValue structValue:
               return new JObject(structValue.GetFields().Select(f => new JProperty(f.Key, ToToken(f.Value))));
            case ListValue list:
               return new JArray(list.Select(ToToken));
            case StringValue s:
               return new JValue(s.Value);
            case SecretValue s:
               return new JValue(s.Value);
            case IntegerValue i:
               return new JValue(i.Value);
            case DoubleValue d:
               return new JValue(d.Value);
            case BooleanValue b:
               return new JValue(b.Value);
            case BlobValue b:
               return new JValue(System.Convert.ToBase64String(b.Value));
            default:
               return JValue.CreateNull();
         }
      }
   }
}
