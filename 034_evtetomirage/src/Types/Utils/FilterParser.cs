using System;
using System.Linq;
using evteto.mirage.mit.query;

namespace EvteTo.Mirage.Types.Utils
{
    /// <summary>
    /// Shared combinator for all filter parsers: zero usable filters give null, one gives itself,
    /// several give an OR group.
    /// </summary>
    internal class FilterParser
    {
        /// <summary>
        /// Generate the filters based on the filter values and the filterfield.
        /// Every item in the filter values will be combined with "OR" symbol.
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="values">The filter values</param>
        /// <returns>The filters</returns>
        public static QueryFilter GetFilters<T>(FilterField field, T[] values, Func<FilterField, T, QueryFilter> getFilter)
        {
            // A null or empty array means no filter at all, so callers must treat a null result as
            // "match everything".
            if (values == null || values.Length == 0)
            {
                return null;
            }

            // Per-value functions may return null to mean "no constraint"; those are dropped
            // before grouping.
            var filters = values
                .Select(value => getFilter(field, value))
                .Where(filter => filter != null).ToArray();

            switch (filters.Length)
            {
                case 0:
                    return null;

                case 1:
                    return filters[0];

                default:
                    // Values are OR'ed in input order; duplicates are not removed.
                    var filterGroup = new QueryFilterOr();
                    filterGroup.Filters = filters;
                    return filterGroup;
            }
        }        
    }
}
