// Stand-in for the maker's VMC service: its vAPI operations on data values, for the REST calls the
// VMC module makes through its connection's API provider, and the metadata that maps them to URLs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.metadata.metamodel;
using evteto.vapi.security;
using evteto.vmc.model;
using static EvteTo.Cis.Server.Api;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace evteto.vmc.standin
{
   public class VmcApiProvider : IApiProvider
   {
      /// <summary>The operations served, with their REST mapping and the models they take and return; Query is "url name:field name".</summary>
      internal static readonly (string Service, string Operation, string Method, string Path, string Body, string Query, System.Type BodyType, System.Type Result)[] Operations =
      {
         ("com.evteto.vmc.orgs", "list", "GET", "/vmc/api/orgs", null, null, null, typeof(Organization)),
         ("com.evteto.vmc.orgs", "get", "GET", "/vmc/api/orgs/{org}", null, null, null, typeof(Organization)),
         ("com.evteto.vmc.orgs.sddcs", "list", "GET", "/vmc/api/orgs/{org}/sddcs", null, "includeDeleted:include_deleted", null, typeof(Sddc)),
         ("com.evteto.vmc.orgs.sddcs", "get", "GET", "/vmc/api/orgs/{org}/sddcs/{sddc}", null, null, null, typeof(Sddc)),
         ("com.evteto.vmc.orgs.sddcs", "create", "POST", "/vmc/api/orgs/{org}/sddcs", "sddc_config", null, typeof(AwsSddcConfig), typeof(model.Task)),
         ("com.evteto.vmc.orgs.sddcs", "delete", "DELETE", "/vmc/api/orgs/{org}/sddcs/{sddc}", null, null, null, typeof(model.Task)),
         ("com.evteto.vmc.orgs.sddcs", "patch", "PATCH", "/vmc/api/orgs/{org}/sddcs/{sddc}", "sddc_patch_request", null, typeof(SddcPatchRequest), typeof(Sddc)),
         ("com.evteto.vmc.orgs.sddcs.clusters", "create", "POST", "/vmc/api/orgs/{org}/sddcs/{sddc}/clusters", "cluster_config", null, typeof(ClusterConfig), typeof(model.Task)),
         ("com.evteto.vmc.orgs.sddcs.clusters", "delete", "DELETE", "/vmc/api/orgs/{org}/sddcs/{sddc}/clusters/{cluster}", null, null, null, typeof(model.Task)),
         ("com.evteto.vmc.orgs.tasks", "list", "GET", "/vmc/api/orgs/{org}/tasks", null, "$filter:filter", null, typeof(model.Task)),
      };

      public Task<MethodResult> InvokeAsync(string serviceId, string operationId, IDataValue input, ExecutionContext ctx, object asyncContext = null)
      {
         try
         {
            var user = VmcServer.Verify(ctx?.ExecSecurityContext?.GetProperty(OAuthSecurityContext.ACCESS_TOKEN) as string).User;
            return System.Threading.Tasks.Task.FromResult(MethodResult.NewResult(Invoke(serviceId, operationId, input as StructValue, user)));
         }
         catch (Exception e)
         {
            return System.Threading.Tasks.Task.FromResult(MethodResult.NewErrorResult(ToError(e).Error));
         }
      }

      internal static IDataValue Invoke(string service, string operation, StructValue input, string user)
      {
         var vmc = VmcService.Instance;
         string Text(string field) => VmcStructure.FromData(input?.GetFieldValue(field), typeof(string))?.ToString();
         T Body<T>(string field) => (T)VmcStructure.FromData(input?.GetFieldValue(field), typeof(T)) ?? throw new ArgumentException($"The {field} is missing.");
         switch (service + "." + operation)
         {
            case "com.evteto.vmc.orgs.list": return VmcStructure.ToData(vmc.ListOrgs());
            case "com.evteto.vmc.orgs.get": return VmcStructure.ToData(vmc.Locked(() => vmc.Org(Text("org"))));
            case "com.evteto.vmc.orgs.sddcs.list": return VmcStructure.ToData(vmc.ListSddcs(Text("org"), string.Equals(Text("include_deleted"), "true", StringComparison.OrdinalIgnoreCase)));
            case "com.evteto.vmc.orgs.sddcs.get": return VmcStructure.ToData(vmc.Locked(() => vmc.Sddc(Text("org"), Text("sddc"))));
            case "com.evteto.vmc.orgs.sddcs.create": return VmcStructure.ToData(vmc.CreateSddc(Text("org"), Body<AwsSddcConfig>("sddc_config"), user));
            case "com.evteto.vmc.orgs.sddcs.delete": return VmcStructure.ToData(vmc.DeleteSddc(Text("org"), Text("sddc"), user));
            case "com.evteto.vmc.orgs.sddcs.patch": return VmcStructure.ToData(vmc.RenameSddc(Text("org"), Text("sddc"), Body<SddcPatchRequest>("sddc_patch_request").name, user));
            case "com.evteto.vmc.orgs.sddcs.clusters.create": return VmcStructure.ToData(vmc.CreateCluster(Text("org"), Text("sddc"), Body<ClusterConfig>("cluster_config"), user));
            case "com.evteto.vmc.orgs.sddcs.clusters.delete": return VmcStructure.ToData(vmc.DeleteCluster(Text("org"), Text("sddc"), Text("cluster"), user));
            case "com.evteto.vmc.orgs.tasks.list": return VmcStructure.ToData(vmc.ListTasks<model.Task>(Text("org"), TaskKind.Inventory, Text("filter")));
            default: throw VmcService.NotFound("Operation", service + "." + operation);
         }
      }

      /// <summary>The standard error of a failed call and its HTTP status; its data carries the messages as VMC reports them.</summary>
      internal static (ErrorValue Error, int Status) ToError(Exception e)
      {
         // Any other exception, including a failure of this stub itself, is reported here as
         // invalid_request with status 400, where an HTTP service reports its own failures with a
         // 5xx status.
         var (name, status) = e is KeyNotFoundException ? ("not_found", 404) : e is UnauthorizedAccessException ? ("unauthenticated", 401) : ("invalid_request", 400);
         var error = new ErrorValue("com.evteto.vapi.std.errors." + name);
         var message = new StructValue("com.evteto.vapi.std.localizable_message");
         message.SetField("id", "vmc.error." + name);
         message.SetField("default_message", e.Message);
         error.SetField("messages", new ListValue { message });
         var data = new StructValue("com.evteto.vmc.model.error_response");
         data.SetField("status", new IntegerValue(status));
         data.SetField("error_code", name);
         data.SetField("error_message", e.Message);
         data.SetField("error_messages", new ListValue { new StringValue(e.Message) });
         error.SetField("data", data);
         return (error, status);
      }

      /// <summary>The metadata document of the operations above and of the structures they take and return, as the runtime reads it.</summary>
      internal static string MetadataJson()
      {
         FieldInfo Param(string name, string kind, string value, Type type) => Field(name, type, name + ".", new Dictionary<string, ElementMap> { [kind] = Elements(("value", value)) });
         return Metadata(Component("com.evteto.vmc", Operations.GroupBy(op => op.Service).Select(service =>
         {
            var structures = new Dictionary<string, StructureInfo>();
            var operations = service.Select(op =>
            {
               var parameters = Regex.Matches(op.Path, @"\{(\w+)\}").Select(m => Param(m.Groups[1].Value, "PathVariable", m.Groups[1].Value, StringType)).ToList();
               if (op.Body != null) parameters.Add(Param(op.Body, "RequestBody", "true", TypeOf(op.BodyType, structures)));
               if (op.Query != null) parameters.Add(Param(op.Query.Split(':')[1], "RequestParam", op.Query.Split(':')[0], StringType));
               var result = TypeOf(op.Result, structures);
               return Rest(Operation(op.Operation, op.Method + " " + op.Path + ".", op.Operation == "list" ? ListOf(result) : result, parameters.ToArray()), op.Method, op.Path);
            }).ToArray();
            return Service(service.Key, "The VMC service " + service.Key + ".", structures.Values, operations);
         })));
      }

      /// <summary>The metamodel type of a model's field type, as VmcStructure writes its values; the structures it names are added to those given.</summary>
      private static Type TypeOf(System.Type type, Dictionary<string, StructureInfo> structures)
      {
         type = Nullable.GetUnderlyingType(type) ?? type;
         if (type == typeof(string)) return StringType;
         if (type == typeof(bool)) return Builtin(Type.BuiltinType.Values.BOOLEAN);
         if (type == typeof(double)) return Builtin(Type.BuiltinType.Values.DOUBLE);
         if (type == typeof(DateTime)) return Builtin(Type.BuiltinType.Values.DATE_TIME);
         if (type == typeof(DynamicStructure)) return Builtin(Type.BuiltinType.Values.DYNAMIC_STRUCTURE);
         if (typeof(IDictionary).IsAssignableFrom(type)) return MapOf(TypeOf(type.GetGenericArguments()[0], structures), TypeOf(type.GetGenericArguments()[1], structures));
         if (typeof(IList).IsAssignableFrom(type)) return ListOf(TypeOf(type.GetGenericArguments()[0], structures));
         if (!typeof(VmcStructure).IsAssignableFrom(type)) return LongType;
         var name = VmcStructure.StructureName(type);
         if (!structures.ContainsKey(name))
            structures[name] = Structure(name, "The VMC model " + type.Name + ".",
               type.GetFields(VmcStructure.FieldFlags).Select(f => Field(f.Name, Optional(TypeOf(f.FieldType, structures)), f.Name + ".")).ToArray());
         return Structure(name);
      }
   }
}
