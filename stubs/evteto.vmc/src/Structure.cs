// Stand-in for the maker's VMC bindings: the base of the models, which turns a model into a vAPI
// data value and back by its fields, named as on the wire.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using evteto.vapi.data;

namespace evteto.vmc
{
   public class VmcStructure
   {
      internal const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

      /// <summary>The name of a model's structure, on its values and in the service's metadata.</summary>
      internal static string StructureName(Type type) => type.FullName.ToLowerInvariant();

      public virtual StructValue _GetDataValue() => (StructValue)ToData(this);

      internal static IDataValue ToData(object value)
      {
         switch (value)
         {
            case null: return new OptionalValue();
            case VmcStructure dynamic when dynamic is DynamicStructure: return dynamic._GetDataValue();
            case VmcStructure structure:
               var result = new StructValue(StructureName(structure.GetType()));
               foreach (var field in structure.GetType().GetFields(FieldFlags).Where(f => f.GetValue(structure) != null))
                  result.SetField(field.Name, ToData(field.GetValue(structure)));
               return result;
            case string text: return new StringValue(text);
            case bool flag: return BooleanValue.Instance(flag);
            case double number: return new DoubleValue(number);
            case DateTime time: return new StringValue(time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture));
            case IDictionary map:
               var entries = new ListValue();
               foreach (DictionaryEntry entry in map)
               {
                  var pair = new StructValue(BuiltInDataFactory.MAP_ENTRY_STRUCT_NAME);
                  pair.SetField(Constants.MAP_TYPE_ENTRY_KEY_FIELD, ToData(entry.Key));
                  pair.SetField(Constants.MAP_TYPE_ENTRY_VALUE_FIELD, ToData(entry.Value));
                  entries.Add(pair);
               }
               return entries;
            case IEnumerable items:
               var list = new ListValue();
               foreach (var item in items) list.Add(ToData(item));
               return list;
            default: return new IntegerValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
         }
      }

      internal static object FromData(IDataValue value, Type type)
      {
         if (value is OptionalValue optional) value = optional.Value;
         if (value == null) return null;
         type = Nullable.GetUnderlyingType(type) ?? type;
         switch (value)
         {
            case StringValue text: return type == typeof(DateTime) ? DateTime.Parse(text.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) : text.Value;
            case BooleanValue flag: return flag.Value;
            case IntegerValue number: return Convert.ChangeType(number.Value, type, CultureInfo.InvariantCulture);
            case DoubleValue number: return Convert.ChangeType(number.Value, type, CultureInfo.InvariantCulture);
            case ListValue list when typeof(IDictionary).IsAssignableFrom(type):
               var map = (IDictionary)Activator.CreateInstance(type);
               var types = type.GetGenericArguments();
               foreach (StructValue pair in list.Values)
                  map[FromData(pair.GetFieldValue(Constants.MAP_TYPE_ENTRY_KEY_FIELD), types[0])] = FromData(pair.GetFieldValue(Constants.MAP_TYPE_ENTRY_VALUE_FIELD), types[1]);
               return map;
            case ListValue list:
               var items = (IList)Activator.CreateInstance(type);
               foreach (var item in list.Values) items.Add(FromData(item, type.GetGenericArguments()[0]));
               return items;
            case StructValue structure when type == typeof(DynamicStructure): return new DynamicStructure(structure);
            case StructValue structure:
               var model = Activator.CreateInstance(type);
               foreach (var field in type.GetFields(FieldFlags).Where(f => structure.HasField(f.Name)))
                  field.SetValue(model, FromData(structure.GetFieldValue(field.Name), field.FieldType));
               return model;
            default: throw new ArgumentException($"A {value.GetDataType()} value does not convert to {type.Name}.");
         }
      }
   }

   /// <summary>A structure whose fields are known only at run time, such as a task's parameters.</summary>
   public class DynamicStructure : VmcStructure
   {
      private readonly StructValue _value;

      public DynamicStructure() : this(new StructValue("dynamic-structure")) { }

      public DynamicStructure(StructValue value) { _value = value; }

      internal DynamicStructure With(string field, string value)
      {
         _value.SetField(field, value);
         return this;
      }

      public override StructValue _GetDataValue() => _value;
   }

   /// <summary>The fields the three task models (inventory, draas and autoscaler) share.</summary>
   public abstract class VmcTask : VmcStructure
   {
      internal string id;
      internal string task_type;
      internal string status;
      internal long? progress_percent;
      internal DateTime created;
      internal DateTime? start_time;
      internal DateTime? end_time;
      internal string resource_id;
      internal string error_message;
      internal string user_id;
      internal string user_name;
      internal DynamicStructure @params;

      public string GetId() => id;
      public string GetTaskType() => task_type;
      public string GetStatus() => status;
      public long? GetProgressPercent() => progress_percent;
      public DateTimeOffset? GetStartTime() => start_time;
      public DateTimeOffset? GetEndTime() => end_time;
      public string GetResourceId() => resource_id;
      public string GetErrorMessage() => error_message;
      public DynamicStructure GetParams() => @params;
   }
}
