/*
 * Builds one query filter that matches any of the given id strings, each parsed with the given
 * tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Types.Utils
{
   public class ImageIdFilterParser
   {
      public static QueryFilter GetFilters(FilterField fieldForImageId, FilterField fieldForIdOnly, string tag, string[] values)
      {
         // Null or empty input returns null rather than an empty Or filter.
         if (values == null || values.Length == 0)
            return null;

         IList<QueryFilter> filters = new List<QueryFilter>();
         ImageId imageId;
         foreach (string value in values)
         {
            imageId = IdParser.GetImageId(value, tag, true);
            // An unversioned value matches the id-only field by its bare Id. A versioned one
            // matches fieldForImageId against the whole ImageId.
            filters.Add(imageId.Version == null
                    ? new QueryFilterEquals {Field = fieldForIdOnly, Value = imageId.Id}
                    : new QueryFilterEquals {Field = fieldForImageId, Value = imageId});
         }
         // A single value returns its equality filter unwrapped.
         if (filters.Count == 1)
            return filters[0];

         return new QueryFilterOr { Filters = Enumerable.ToArray(filters)};
      }
   }
}
