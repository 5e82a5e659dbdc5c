using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Tags live on the CIS server, not on the VI server: they are read through the tagging service of the
   /// connection's CIS client. Their assignments are not, so only an empty tag filter can be applied here.
   /// </summary>
   public class TaggingServiceImpl : TaggingServiceBase
   {
      private readonly VIAutomationImpl _client;

      public TaggingServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      public override IEnumerable<T> FilterStreamByTag<T>(IEnumerable<T> entityStream, IList<TagInterop> tagList)
      {
         if (tagList != null && tagList.Any())
         {
            throw new NotSupportedException("The VI server keeps no tags; a tag filter needs the CIS server.");
         }
         return entityStream;
      }

      /// <summary>
      /// The tags of any of the categories given whose names match any of the patterns; no filter matches all.
      /// </summary>
      public override IEnumerable<TagInterop> GetTag(string[] name, TagCategoryInterop[] category)
      {
         var services = (CisConnectionServiceBase)_client.CisService.GetCisClient("https").ConnectionService;
         var categoryService = services.GetService<evteto.cis.tagging.Category>();
         var categories = categoryService.List().Select(id => categoryService.Get(id))
            .ToDictionary(c => c.GetId(), c => new TagCategoryImpl(_client, c.GetName(), c.GetAssociableTypes().ToArray()));
         var tagService = services.GetService<evteto.cis.tagging.Tag>();
         return tagService.List().Select(id => tagService.Get(id))
            .Select(t => (TagInterop)new TagImpl(_client, categories[t.GetCategoryId()], t.GetName()))
            .Where(t => category == null || category.Length == 0 || category.Contains(t.Category))
            .Where(t => InventoryServiceImpl.Matches(name, t.Name))
            .ToList();
      }
   }

   /// <summary>
   /// A tag category; its tags may be attached to objects of its entity types ("All" for any).
   /// </summary>
   public class TagCategoryImpl : VIObjectImpl, TagCategoryInterop
   {
      public TagCategoryImpl(VIAutomationImpl client, string name, string[] entityType)
         : base(client, "TagCategory-" + name, DistinguishedName.AppendRdn(client.ConnectionId, "TagCategory", name), null)
      {
         Name = name;
         EntityType = entityType;
      }

      public override string Name { get; }

      public string Description => throw new NotSupportedException();

      public Cardinality Cardinality => throw new NotSupportedException();

      public string[] EntityType { get; }
   }

   public class TagImpl : VIObjectImpl, TagInterop
   {
      public TagImpl(VIAutomationImpl client, TagCategoryImpl category, string name)
         : base(client, "Tag-" + category.Name + "-" + name, DistinguishedName.AppendRdn(category.Uid, "Tag", name), null)
      {
         Name = name;
         Category = category;
      }

      public override string Name { get; }

      public TagCategory Category { get; }

      public string Description => throw new NotSupportedException();
   }
}
