// Stand-in for the maker's vAPI runtime: the metamodel that describes components, services and types.
using System;
using System.Collections.Generic;
using evteto.vapi.bindings;
using evteto.vapi.bindings.client;
using evteto.vapi.core;

namespace evteto.vapi.metadata.metamodel
{
   /// <summary>An enumeration class: one of a fixed set of values, read with GetEnumValue.</summary>
   public abstract class ApiEnum<TValues> where TValues : struct, Enum
   {
      protected ApiEnum(TValues value) { Value = value; }
      internal TValues Value { get; }
      public TValues GetEnumValue() => Value;
      public string Name => Value.ToString();
      public override bool Equals(object obj) => obj is ApiEnum<TValues> other && other.Value.Equals(Value);
      public override int GetHashCode() => Value.GetHashCode();
      public override string ToString() => Name;
   }

   public static class MetadataIdentifierTypes
   {
      public const string HAS_FIELDS_OF = "HasFieldsOf";
   }

   public class ComponentInfo
   {
      internal string name;
      internal Dictionary<string, PackageInfo> packages = new Dictionary<string, PackageInfo>();
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public Dictionary<string, PackageInfo> GetPackages() => packages;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class PackageInfo
   {
      internal string name;
      internal Dictionary<string, StructureInfo> structures = new Dictionary<string, StructureInfo>();
      internal Dictionary<string, EnumerationInfo> enumerations = new Dictionary<string, EnumerationInfo>();
      internal Dictionary<string, ServiceInfo> services = new Dictionary<string, ServiceInfo>();
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public Dictionary<string, StructureInfo> GetStructures() => structures;
      public Dictionary<string, EnumerationInfo> GetEnumerations() => enumerations;
      public Dictionary<string, ServiceInfo> GetServices() => services;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class ServiceInfo
   {
      internal string name;
      internal Dictionary<string, OperationInfo> operations = new Dictionary<string, OperationInfo>();
      internal Dictionary<string, StructureInfo> structures = new Dictionary<string, StructureInfo>();
      internal Dictionary<string, EnumerationInfo> enumerations = new Dictionary<string, EnumerationInfo>();
      internal Dictionary<string, ConstantInfo> constants = new Dictionary<string, ConstantInfo>();
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public Dictionary<string, OperationInfo> GetOperations() => operations;
      public Dictionary<string, StructureInfo> GetStructures() => structures;
      public Dictionary<string, EnumerationInfo> GetEnumerations() => enumerations;
      public Dictionary<string, ConstantInfo> GetConstants() => constants;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class OperationInfo
   {
      internal string name;
      internal List<FieldInfo> @params = new List<FieldInfo>();
      internal OutputInfo output;
      internal List<ErrorInfo> errors = new List<ErrorInfo>();
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public List<FieldInfo> GetParams() => @params;
      public OutputInfo GetOutput() => output;
      public List<ErrorInfo> GetErrors() => errors;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class OutputInfo
   {
      internal Type type;
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public Type Get_Type() => type;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class ErrorInfo
   {
      internal string structure_id;
      internal string documentation;
      public string GetStructureId() => structure_id;
      public string GetDocumentation() => documentation;
   }

   public class FieldInfo
   {
      internal string name;
      internal Type type;
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public Type Get_Type() => type;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class StructureInfo
   {
      internal string name;
      internal Type type = Type.STRUCTURE;
      internal List<FieldInfo> fields = new List<FieldInfo>();
      internal Dictionary<string, EnumerationInfo> enumerations = new Dictionary<string, EnumerationInfo>();
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public Type Get_Type() => type;
      public List<FieldInfo> GetFields() => fields;
      public Dictionary<string, EnumerationInfo> GetEnumerations() => enumerations;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;

      public class Type : ApiEnum<Type.Values>
      {
         public enum Values { _UNKNOWN, STRUCTURE, ERROR }
         public static readonly Type STRUCTURE = new Type(Values.STRUCTURE);
         public static readonly Type ERROR = new Type(Values.ERROR);
         public Type(Values value) : base(value) { }
      }
   }

   public class EnumerationInfo
   {
      internal string name;
      internal List<EnumerationValueInfo> values = new List<EnumerationValueInfo>();
      internal Dictionary<string, ElementMap> metadata = new Dictionary<string, ElementMap>();
      internal string documentation;
      public string GetName() => name;
      public List<EnumerationValueInfo> GetValues() => values;
      public Dictionary<string, ElementMap> GetMetadata() => metadata;
      public string GetDocumentation() => documentation;
   }

   public class EnumerationValueInfo
   {
      internal string value;
      internal string documentation;
      public string GetValue() => value;
      public string GetDocumentation() => documentation;
   }

   public class ConstantInfo
   {
      internal ConstantValue value;
      internal string documentation;
      public ConstantValue GetValue() => value;
      public string GetDocumentation() => documentation;
   }

   public class ConstantValue
   {
      internal Category category;
      internal PrimitiveValue primitive_value;
      internal List<PrimitiveValue> list_value;
      public Category GetCategory() => category;
      public PrimitiveValue GetPrimitiveValue() => primitive_value;
      public List<PrimitiveValue> GetListValue() => list_value;

      public class Category : ApiEnum<Category.Values>
      {
         public enum Values { _UNKNOWN, PRIMITIVE, LIST, VALUES }
         public Category(Values value) : base(value) { }
      }
   }

   public class PrimitiveValue
   {
      internal Type type;
      internal bool? boolean_value;
      internal double? double_value;
      internal long? long_value;
      internal string string_value;
      public Type Get_Type() => type;
      public bool? GetBooleanValue() => boolean_value;
      public double? GetDoubleValue() => double_value;
      public long? GetLongValue() => long_value;
      public string GetStringValue() => string_value;

      public class Type : ApiEnum<Type.Values>
      {
         public enum Values { _UNKNOWN, BOOLEAN, DOUBLE, LONG, STRING, OPTIONAL }
         public Type(Values value) : base(value) { }
      }
   }

   public class ElementMap
   {
      internal Dictionary<string, ElementValue> elements = new Dictionary<string, ElementValue>();
      public Dictionary<string, ElementValue> GetElements() => elements;
   }

   public class ElementValue
   {
      internal Type type;
      internal long? long_value;
      internal string string_value;
      internal List<string> list_value;
      internal string structure_id;
      internal List<string> structure_ids;
      public Type Get_Type() => type;
      public long? GetLongValue() => long_value;
      public string GetStringValue() => string_value;
      public List<string> GetListValue() => list_value;
      public string GetStructureId() => structure_id;
      public List<string> GetStructureIds() => structure_ids;

      public class Type : ApiEnum<Type.Values>
      {
         // TYPE_STRING and TYPE_LIST are the older names of STRING and STRING_LIST.
         public enum Values { _UNKNOWN, LONG, STRING, STRING_LIST, STRUCTURE_REFERENCE, STRUCTURE_REFERENCE_LIST, TYPE_STRING = STRING, TYPE_LIST = STRING_LIST }
         public Type(Values value) : base(value) { }
      }
   }

   public class Type
   {
      internal Category category;
      internal BuiltinType builtin_type;
      internal UserDefinedType user_defined_type;
      internal GenericInstantiation generic_instantiation;
      public Category GetCategory() => category;
      public void SetCategory(Category value) => category = value;
      public BuiltinType GetBuiltinType() => builtin_type;
      public void SetBuiltinType(BuiltinType value) => builtin_type = value;
      public UserDefinedType GetUserDefinedType() => user_defined_type;
      public void SetUserDefinedType(UserDefinedType value) => user_defined_type = value;
      public GenericInstantiation GetGenericInstantiation() => generic_instantiation;
      public void SetGenericInstantiation(GenericInstantiation value) => generic_instantiation = value;
      public System.Type _GetType() => GetType();

      public class Category : ApiEnum<Category.Values>
      {
         // NONE and GENERIC_INSTANTIATION are the older names of _UNKNOWN and GENERIC.
         public enum Values { _UNKNOWN, BUILTIN, USER_DEFINED, GENERIC, OPAQUE, NONE = _UNKNOWN, GENERIC_INSTANTIATION = GENERIC }
         public static readonly Category BUILTIN = new Category(Values.BUILTIN);
         public static readonly Category USER_DEFINED = new Category(Values.USER_DEFINED);
         public static readonly Category GENERIC = new Category(Values.GENERIC);
         public Category(Values value) : base(value) { }
      }

      public class BuiltinType : ApiEnum<BuiltinType.Values>
      {
         // BINARY is the older name of BLOB.
         public enum Values { _UNKNOWN, VOID, BOOLEAN, LONG, DOUBLE, STRING, BLOB, SECRET, DATE_TIME, ID, URI, ANY_ERROR, DYNAMIC_STRUCTURE, OPAQUE, ANY, ERROR, BINARY = BLOB }
         public static readonly BuiltinType ANY_ERROR = new BuiltinType(Values.ANY_ERROR);
         /// <summary>
         /// BINARY shares its underlying value with BLOB, so the two instances are equal under
         /// ApiEnum.Equals. Enum.ToString does not guarantee which alias name it returns for a
         /// shared value, so Name may print either BINARY or BLOB.
         /// </summary>
         public static readonly BuiltinType BINARY = new BuiltinType(Values.BINARY);
         public static readonly BuiltinType BOOLEAN = new BuiltinType(Values.BOOLEAN);
         public static readonly BuiltinType DATE_TIME = new BuiltinType(Values.DATE_TIME);
         public static readonly BuiltinType DOUBLE = new BuiltinType(Values.DOUBLE);
         public static readonly BuiltinType DYNAMIC_STRUCTURE = new BuiltinType(Values.DYNAMIC_STRUCTURE);
         public static readonly BuiltinType ID = new BuiltinType(Values.ID);
         public static readonly BuiltinType LONG = new BuiltinType(Values.LONG);
         public static readonly BuiltinType OPAQUE = new BuiltinType(Values.OPAQUE);
         public static readonly BuiltinType SECRET = new BuiltinType(Values.SECRET);
         public static readonly BuiltinType STRING = new BuiltinType(Values.STRING);
         public static readonly BuiltinType URI = new BuiltinType(Values.URI);
         public BuiltinType(Values value) : base(value) { }
      }
   }

   public class UserDefinedType
   {
      internal string resource_type;
      internal string resource_id;
      public string GetResourceType() => resource_type;
      public void SetResourceType(string value) => resource_type = value;
      public string GetResourceId() => resource_id;
      public void SetResourceId(string value) => resource_id = value;
   }

   public class GenericInstantiation
   {
      internal GenericType generic_type;
      internal Type element_type;
      internal Type map_key_type;
      internal Type map_value_type;
      public GenericType GetGenericType() => generic_type;
      public void SetGenericType(GenericType value) => generic_type = value;
      public Type GetElementType() => element_type;
      public void SetElementType(Type value) => element_type = value;
      public Type GetMapKeyType() => map_key_type;
      public void SetMapKeyType(Type value) => map_key_type = value;
      public Type GetMapValueType() => map_value_type;
      public void SetMapValueType(Type value) => map_value_type = value;
      public System.Type _GetType() => GetType();

      public class GenericType : ApiEnum<GenericType.Values>
      {
         // GENERIC_TYPE is the older name of _UNKNOWN.
         public enum Values { _UNKNOWN, BASE_EXCEPTION, LIST, MAP, OPTIONAL, SET, GENERIC_TYPE = _UNKNOWN }
         public static readonly GenericType LIST = new GenericType(Values.LIST);
         public static readonly GenericType MAP = new GenericType(Values.MAP);
         public static readonly GenericType OPTIONAL = new GenericType(Values.OPTIONAL);
         public static readonly GenericType SET = new GenericType(Values.SET);
         public GenericType(Values value) : base(value) { }
      }
   }

   public class ComponentData
   {
      internal ComponentInfo info;
      internal string fingerprint;
      public ComponentInfo GetInfo() => info;
      public string GetFingerprint() => fingerprint;
   }

   /// <summary>The metadata service that lists the components a server offers and describes each.</summary>
   public interface Component : IService
   {
      List<string> List(InvocationConfig config = null);
      ComponentData Get(string componentId, InvocationConfig config = null);
   }

   public class ComponentStub : Stub, Component
   {
      public const string ServiceId = "com.evteto.vapi.metadata.metamodel.component";
      public ComponentStub(IApiProvider provider, ITypeConverter converter, IStubConfiguration config) : base(provider, converter, config) { }
      public List<string> List(InvocationConfig config = null) => Invoke<List<string>>(ServiceId, "list", config);
      public ComponentData Get(string componentId, InvocationConfig config = null) => Invoke<ComponentData>(ServiceId, "get", config, ("component_id", componentId));
   }
}

namespace evteto.vapi
{
   /// <summary>The metadata document a server publishes: its components by name.</summary>
   public class MetadataInfo
   {
      internal Dictionary<string, ComponentInfo> metadata = new Dictionary<string, ComponentInfo>();
      public Dictionary<string, ComponentInfo> GetMetadata() => metadata;
   }

   public class ComponentInfo
   {
      internal metadata.metamodel.ComponentInfo metamodel;
      public metadata.metamodel.ComponentInfo GetMetamodel() => metamodel;
   }
}
