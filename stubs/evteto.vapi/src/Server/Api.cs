// Stand-in for the maker's CIS, NSX-T and VMC servers: helpers that describe the services a stand-in
// serves in the vAPI metamodel and build the values and errors it answers with.
using System.Collections.Generic;
using System.Linq;
using evteto.vapi.bindings;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.common.json;
using evteto.vapi.metadata.metamodel;

namespace EvteTo.Cis.Server
{
   public static class Api
   {
      public static Type Builtin(Type.BuiltinType.Values builtin) =>
         new Type { category = Type.Category.BUILTIN, builtin_type = new Type.BuiltinType(builtin) };

      public static Type StringType => Builtin(Type.BuiltinType.Values.STRING);

      public static Type LongType => Builtin(Type.BuiltinType.Values.LONG);

      public static Type VoidType => Builtin(Type.BuiltinType.Values.VOID);

      public static Type Structure(string id) => new Type
      {
         category = Type.Category.USER_DEFINED,
         user_defined_type = new UserDefinedType { resource_type = "com.evteto.vapi.structure", resource_id = id }
      };

      public static Type Generic(GenericInstantiation.GenericType.Values kind, Type element) => new Type
      {
         category = Type.Category.GENERIC,
         generic_instantiation = new GenericInstantiation { generic_type = new GenericInstantiation.GenericType(kind), element_type = element }
      };

      public static Type ListOf(Type element) => Generic(GenericInstantiation.GenericType.Values.LIST, element);

      public static Type Optional(Type element) => Generic(GenericInstantiation.GenericType.Values.OPTIONAL, element);

      public static Type MapOf(Type key, Type value)
      {
         var map = Generic(GenericInstantiation.GenericType.Values.MAP, null);
         map.generic_instantiation.map_key_type = key;
         map.generic_instantiation.map_value_type = value;
         return map;
      }

      public static ElementMap Elements(params (string Key, string Value)[] elements) => new ElementMap
      {
         elements = elements.ToDictionary(e => e.Key, e => new ElementValue
         {
            type = new ElementValue.Type(ElementValue.Type.Values.STRING),
            string_value = e.Value
         })
      };

      public static FieldInfo Field(string name, Type type, string documentation, Dictionary<string, ElementMap> metadata = null) =>
         new FieldInfo { name = name, type = type, documentation = documentation, metadata = metadata ?? new Dictionary<string, ElementMap>() };

      public static StructureInfo Structure(string name, string documentation, params FieldInfo[] fields) =>
         new StructureInfo { name = name, documentation = documentation, fields = fields.ToList() };

      public static OperationInfo Operation(string name, string documentation, Type output, params FieldInfo[] parameters) => new OperationInfo
      {
         name = name,
         documentation = documentation,
         @params = parameters.ToList(),
         output = new OutputInfo { type = output, documentation = "The result of " + name + "." },
         errors = new List<ErrorInfo>
         {
            new ErrorInfo { structure_id = "com.evteto.vapi.std.errors.unauthenticated", documentation = "If the caller is not signed in." }
         }
      };

      /// <summary>Maps an operation to its REST call.</summary>
      public static OperationInfo Rest(OperationInfo operation, string method, string path)
      {
         operation.metadata["RequestMapping"] = Elements(("value", path), ("method", method), ("contentType", "application/json"), ("accept", "application/json"));
         return operation;
      }

      public static ServiceInfo Service(string name, string documentation, IEnumerable<StructureInfo> structures, params OperationInfo[] operations) => new ServiceInfo
      {
         name = name,
         documentation = documentation,
         operations = operations.ToDictionary(o => o.name),
         structures = structures.ToDictionary(s => s.name)
      };

      public static ComponentInfo Component(string name, IEnumerable<ServiceInfo> services) => new ComponentInfo
      {
         name = name,
         documentation = "Services of " + name + ".",
         packages = services.GroupBy(s => s.name.Substring(0, s.name.LastIndexOf('.'))).ToDictionary(
            p => p.Key,
            p => new PackageInfo { name = p.Key, services = p.ToDictionary(s => s.name) })
      };

      /// <summary>The metadata document of a component, as a REST client reads it.</summary>
      public static string Metadata(ComponentInfo component)
      {
         var metadata = new evteto.vapi.MetadataInfo();
         metadata.metadata[component.GetName()] = new evteto.vapi.ComponentInfo { metamodel = component };
         return new JsonDirectSerializer().Serialize(new TypeConverter(true).ConvertToVapi(metadata, null));
      }

      public static ErrorValue Error(string name, string message)
      {
         var error = new ErrorValue("com.evteto.vapi.std.errors." + name);
         var localizable = new StructValue("com.evteto.vapi.std.localizable_message");
         localizable.SetField("id", "com.evteto.stub." + name);
         localizable.SetField("default_message", message);
         localizable.SetField("args", new ListValue());
         var messages = new ListValue();
         messages.Add(localizable);
         error.SetField("messages", messages);
         return error;
      }

      public static string Text(IDataValue value) =>
         value is OptionalValue optional ? Text(optional.Value) : (value as StringValue)?.Value;
   }
}
