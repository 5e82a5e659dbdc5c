using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Tags live on the CIS server, not on the VI server; only an empty tag filter can be applied here.
   /// </summary>
   public class TaggingServiceImpl : TaggingServiceBase
   {
      public override IEnumerable<T> FilterStreamByTag<T>(IEnumerable<T> entityStream, IList<TagInterop> tagList)
      {
         if (tagList != null && tagList.Any())
         {
            throw new NotSupportedException("The VI server keeps no tags; a tag filter needs the CIS server.");
         }
         return entityStream;
      }

      /// <summary>
      /// The VI server holds no tags, so none match.
      /// </summary>
      public override IEnumerable<TagInterop> GetTag(string[] name, TagCategoryInterop[] category)
      {
         return Enumerable.Empty<TagInterop>();
      }
   }
}
