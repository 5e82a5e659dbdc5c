// Stand-in for the maker's CIS tagging service and its vAPI binding: served by the CIS server stand-in
// of a host, it keeps the tag categories and tags of that host in memory, seeded from tagging.json.
// CategoryStub and TagStub invoke it through the vAPI runtime stub; it lists and reads, no more.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.Json;
using EvteTo.Cis.Server;
using evteto.vapi.bindings;
using evteto.vapi.bindings.client;
using evteto.vapi.core;
using evteto.vapi.data;

namespace evteto.cis.tagging
{
   public interface Category : IService
   {
      List<string> List(InvocationConfig config = null);
      CategoryModel Get(string categoryId, InvocationConfig config = null);
   }

   public interface Tag : IService
   {
      List<string> List(InvocationConfig config = null);
      TagModel Get(string tagId, InvocationConfig config = null);
   }

   public class CategoryModel
   {
      private string id;
      private string name;
      private List<string> associable_types;
      public string GetId() => id;
      public string GetName() => name;
      public List<string> GetAssociableTypes() => associable_types;
   }

   public class TagModel
   {
      private string category_id;
      private string name;
      public string GetCategoryId() => category_id;
      public string GetName() => name;
   }

   public class CategoryStub : Stub, Category
   {
      public const string ServiceId = TaggingServer.ServiceId + "category";
      static CategoryStub() => TaggingServer.Serve();
      public CategoryStub(IApiProvider provider, ITypeConverter converter, IStubConfiguration config) : base(provider, converter, config) { }
      public List<string> List(InvocationConfig config = null) => Invoke<List<string>>(ServiceId, "list", config);
      public CategoryModel Get(string categoryId, InvocationConfig config = null) => Invoke<CategoryModel>(ServiceId, "get", config, ("category_id", categoryId));
   }

   public class TagStub : Stub, Tag
   {
      public const string ServiceId = TaggingServer.ServiceId + "tag";
      static TagStub() => TaggingServer.Serve();
      public TagStub(IApiProvider provider, ITypeConverter converter, IStubConfiguration config) : base(provider, converter, config) { }
      public List<string> List(InvocationConfig config = null) => Invoke<List<string>>(ServiceId, "list", config);
      public TagModel Get(string tagId, InvocationConfig config = null) => Invoke<TagModel>(ServiceId, "get", config, ("tag_id", tagId));
   }
}

namespace EvteTo.Cis.Server
{
   public static class TaggingServer
   {
      public const string ServiceId = "com.evteto.cis.tagging.";
      private static readonly string[] Kinds = { "category", "tag" };
      private static readonly ConcurrentDictionary<string, Dictionary<string, Dictionary<string, StructValue>>> Hosts =
         new ConcurrentDictionary<string, Dictionary<string, Dictionary<string, StructValue>>>(StringComparer.OrdinalIgnoreCase);

      /// <summary>Lets the CIS server stand-ins answer the category and tag services.</summary>
      public static void Serve()
      {
         foreach (var kind in Kinds) CisServer.Services[ServiceId + kind] = (host, operationId, input) => Invoke(host, kind, operationId, input);
      }

      private static MethodResult Invoke(string host, string kind, string operationId, StructValue input)
      {
         var models = Hosts.GetOrAdd(host, Seed)[kind];
         switch (operationId)
         {
            case "list":
               var ids = new ListValue();
               foreach (var id in models.Keys) ids.Add(new StringValue(id));
               return MethodResult.NewResult(ids);
            case "get":
               var wanted = Api.Text(input?.GetFieldValue(kind + "_id")) ?? string.Empty;
               return models.TryGetValue(wanted, out var model)
                  ? MethodResult.NewResult(model)
                  : MethodResult.NewErrorResult(Api.Error("not_found", "No " + kind + " " + wanted + "."));
            default:
               return MethodResult.NewErrorResult(Api.Error("operation_not_found", "No operation " + ServiceId + kind + "." + operationId + "."));
         }
      }

      /// <summary>The categories and tags of a new host, by kind and then by id.</summary>
      private static Dictionary<string, Dictionary<string, StructValue>> Seed(string host)
      {
         var models = new Dictionary<string, Dictionary<string, StructValue>> { ["category"] = new Dictionary<string, StructValue>(), ["tag"] = new Dictionary<string, StructValue>() };
         StructValue Add(string kind, JsonElement name)
         {
            var model = new StructValue(ServiceId + kind + "_model");
            // Ids are numbered by kind in seed order, for example category-1 and tag-1, tag-2. A
            // real tagging service gives categories and tags URN identifiers instead.
            model.SetField("id", kind + "-" + (models[kind].Count + 1));
            model.SetField("name", name.GetString());
            return models[kind][model.GetString("id")] = model;
         }

         using var stream = typeof(TaggingServer).Assembly.GetManifestResourceStream("evteto.vapi.tagging.json");
         using var doc = JsonDocument.Parse(stream);
         foreach (var c in doc.RootElement.EnumerateArray())
         {
            var category = Add("category", c.GetProperty("name"));
            var types = new ListValue();
            foreach (var t in c.GetProperty("associableTypes").EnumerateArray()) types.Add(new StringValue(t.GetString()));
            category.SetField("associable_types", types);
            foreach (var t in c.GetProperty("tags").EnumerateArray()) Add("tag", t).SetField("category_id", category.GetString("id"));
         }

         return models;
      }
   }
}
