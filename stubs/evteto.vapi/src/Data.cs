// Stand-in for the maker's vAPI runtime: the data values a request and a result are made of.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace evteto.vapi.data
{
   public enum DataType { BLOB, BOOLEAN, DOUBLE, ERROR, INTEGER, LIST, OPAQUE, OPTIONAL, SECRET, STRING, STRUCTURE, VOID }

   public interface IDataValue
   {
      DataType GetDataType();
   }

   public class StringValue : IDataValue
   {
      public StringValue(string value) { Value = value; }
      public string Value { get; }
      public override string ToString() => Value;
      public DataType GetDataType() => DataType.STRING;
   }

   public class IntegerValue : IDataValue
   {
      public IntegerValue(long value) { Value = value; }
      public long Value { get; }
      public DataType GetDataType() => DataType.INTEGER;
   }

   public class DoubleValue : IDataValue
   {
      public DoubleValue(double value) { Value = value; }
      public double Value { get; }
      public DataType GetDataType() => DataType.DOUBLE;
   }

   public class BooleanValue : IDataValue
   {
      private BooleanValue(bool value) { Value = value; }
      /// <summary>
      /// In this stub each call builds a new instance, so two true values are never the same object
      /// and must be compared through Value.
      /// </summary>
      public static BooleanValue Instance(bool value) => new BooleanValue(value);
      public bool Value { get; }
      public DataType GetDataType() => DataType.BOOLEAN;
   }

   public class BlobValue : IDataValue
   {
      public BlobValue(byte[] value) { Value = value; }
      public byte[] Value { get; }
      public DataType GetDataType() => DataType.BLOB;
   }

   public class SecretValue : IDataValue
   {
      public SecretValue(string value) { Value = value; }
      public string Value { get; }
      public DataType GetDataType() => DataType.SECRET;
   }

   public class OptionalValue : IDataValue
   {
      public OptionalValue() { }
      public OptionalValue(IDataValue value) { Value = value; }
      public IDataValue Value { get; }
      public bool IsSet => Value != null;
      public DataType GetDataType() => DataType.OPTIONAL;
   }

   public class ListValue : IDataValue, IEnumerable<IDataValue>
   {
      private readonly LinkedList<IDataValue> _values = new LinkedList<IDataValue>();
      public LinkedList<IDataValue> Values => _values;
      public void Add(IDataValue value) => _values.AddLast(value);
      public int Size() => _values.Count;
      public DataType GetDataType() => DataType.LIST;
      public IEnumerator<IDataValue> GetEnumerator() => _values.GetEnumerator();
      IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
   }

   public class StructValue : IDataValue
   {
      private readonly Dictionary<string, IDataValue> _fields = new Dictionary<string, IDataValue>();
      public StructValue(string name) { Name = name; }
      public string Name { get; }
      public IEnumerable<string> FieldNames => _fields.Keys.ToList();
      public IDictionary<string, IDataValue> GetFields() => _fields;
      public bool HasField(string field) => _fields.ContainsKey(field);
      public IDataValue GetFieldValue(string field) => _fields.TryGetValue(field, out var value) ? value : null;
      public void SetField(string field, IDataValue value) => _fields[field] = value;
      public void SetField(string field, string value) => _fields[field] = new StringValue(value);
      public string GetString(string field) => (Unwrap(GetFieldValue(field)) as StringValue)?.Value;
      public ListValue GetList(string field) => Unwrap(GetFieldValue(field)) as ListValue;
      public StructValue GetStruct(string field) => Unwrap(GetFieldValue(field)) as StructValue;
      public virtual DataType GetDataType() => DataType.STRUCTURE;
      private static IDataValue Unwrap(IDataValue value) => value is OptionalValue optional ? optional.Value : value;
   }

   public class ErrorValue : StructValue
   {
      public ErrorValue(string name) : base(name) { }
      public override DataType GetDataType() => DataType.ERROR;
   }

   public static class BuiltInDataFactory
   {
      public const string MAP_STRUCT_NAME = "map-struct";
      public const string MAP_ENTRY_STRUCT_NAME = "map-entry";
      public const string OPERATION_INPUT_STRUCT_NAME = "operation-input";
   }

   public static class Constants
   {
      public const string MAP_TYPE_ENTRY_KEY_FIELD = "key";
      public const string MAP_TYPE_ENTRY_VALUE_FIELD = "value";
   }
}
