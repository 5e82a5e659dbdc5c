// Stand-in for the maker's VMC service: its vAPI operations on data values, for the REST calls the
// VMC module makes through its connection's API provider, and the metadata that maps them to URLs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.security;
using evteto.vmc.model;

namespace evteto.vmc.standin
{
   public class VmcApiProvider : IApiProvider
   {
      /// <summary>The operations served, with their REST mapping; Query is "url name:field name".</summary>
      internal static readonly (string Service, string Operation, string Method, string Path, string Body, string Query)[] Operations =
      {
         ("com.evteto.vmc.orgs", "list", "GET", "/vmc/api/orgs", null, null),
         ("com.evteto.vmc.orgs", "get", "GET", "/vmc/api/orgs/{org}", null, null),
         ("com.evteto.vmc.orgs.sddcs", "list", "GET", "/vmc/api/orgs/{org}/sddcs", null, "includeDeleted:include_deleted"),
         ("com.evteto.vmc.orgs.sddcs", "get", "GET", "/vmc/api/orgs/{org}/sddcs/{sddc}", null, null),
         ("com.evteto.vmc.orgs.sddcs", "create", "POST", "/vmc/api/orgs/{org}/sddcs", "sddc_config", null),
         ("com.evteto.vmc.orgs.sddcs", "delete", "DELETE", "/vmc/api/orgs/{org}/sddcs/{sddc}", null, null),
         ("com.evteto.vmc.orgs.sddcs", "patch", "PATCH", "/vmc/api/orgs/{org}/sddcs/{sddc}", "sddc_patch_request", null),
         ("com.evteto.vmc.orgs.sddcs.clusters", "create", "POST", "/vmc/api/orgs/{org}/sddcs/{sddc}/clusters", "cluster_config", null),
         ("com.evteto.vmc.orgs.sddcs.clusters", "delete", "DELETE", "/vmc/api/orgs/{org}/sddcs/{sddc}/clusters/{cluster}", null, null),
         ("com.evteto.vmc.orgs.tasks", "list", "GET", "/vmc/api/orgs/{org}/tasks", null, "$filter:filter"),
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

      /// <summary>The metadata document of the operations above, as the runtime reads it.</summary>
      internal static string MetadataJson()
      {
         JsonObject Elements(params (string Key, string Value)[] elements) => new JsonObject { ["elements"] = new JsonObject(elements.Select(e =>
            KeyValuePair.Create(e.Key, (JsonNode)new JsonObject { ["type"] = "STRING", ["string_value"] = e.Value }))) };
         JsonObject Param(string name, string type, string kind, string value) => new JsonObject { ["name"] = name,
            ["type"] = new JsonObject { ["category"] = "BUILTIN", ["builtin_type"] = type }, ["metadata"] = new JsonObject { [kind] = Elements(("value", value)) } };
         var services = new JsonObject();
         foreach (var op in Operations)
         {
            var service = services[op.Service] ??= new JsonObject { ["name"] = op.Service, ["operations"] = new JsonObject() };
            var parameters = new JsonArray(Regex.Matches(op.Path, @"\{(\w+)\}").Select(m => (JsonNode)Param(m.Groups[1].Value, "STRING", "PathVariable", m.Groups[1].Value)).ToArray());
            if (op.Body != null) parameters.Add(Param(op.Body, "DYNAMIC_STRUCTURE", "RequestBody", "true"));
            if (op.Query != null) parameters.Add(Param(op.Query.Split(':')[1], "STRING", "RequestParam", op.Query.Split(':')[0]));
            var output = new JsonObject { ["category"] = "BUILTIN", ["builtin_type"] = "DYNAMIC_STRUCTURE" };
            service["operations"][op.Operation] = new JsonObject { ["name"] = op.Operation, ["params"] = parameters,
               ["output"] = new JsonObject { ["type"] = op.Operation != "list" ? output : new JsonObject { ["category"] = "GENERIC",
                  ["generic_instantiation"] = new JsonObject { ["generic_type"] = "LIST", ["element_type"] = output } } },
               ["metadata"] = new JsonObject { ["RequestMapping"] = Elements(("value", op.Path), ("method", op.Method), ("contentType", "application/json"), ("accept", "application/json")) } };
         }
         var component = new JsonObject { ["name"] = "com.evteto.vmc", ["packages"] = new JsonObject { ["com.evteto.vmc"] = new JsonObject { ["name"] = "com.evteto.vmc", ["services"] = services } } };
         return new JsonObject { ["metadata"] = new JsonObject { ["com.evteto.vmc"] = new JsonObject { ["metamodel"] = component } } }.ToJsonString();
      }
   }
}
