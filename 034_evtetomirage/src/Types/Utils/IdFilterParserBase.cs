using System;
using evteto.mirage.mit.query;

namespace EvteTo.Mirage.Types.Utils
{
    /// <summary>
    /// The base filter parser of Id based parameters e.g. PolicyId, CvdId.
    /// </summary>
    internal class IdFilterParserBase
    {
        /// <summary>
        /// Generate the filters based on the filter values and the filterfield.
        /// Every item in the filter values will be combined with "OR" symbol.
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="values">The filter values</param>
        /// <returns>The filters</returns>
        public static QueryFilter GetFilters(FilterField field, string[] values, Func<FilterField, string, object> getFilterFieldValue)
        {
            // Wraps the field-specific parser so empty values bypass it and become a null-check
            // filter.
            return FilterParser.GetFilters(field, values, (f, v) => GetFilter(f, v, getFilterFieldValue));
        }

        /// <summary>
        /// Unlike the string overload, there is no empty-value special case: every element,
        /// including null, is handed to the value function.
        /// </summary>
        public static QueryFilter GetObjectFilters<T,TV>(FilterField field, T[] values, Func<FilterField, T, TV> getFilterFieldValue)
        {
            return FilterParser.GetFilters(field, values, (f, v) => new QueryFilterEquals { Field = f, Value = getFilterFieldValue(f, v) });
        }

        private static QueryFilter GetFilter<T>(FilterField field, string value, Func<FilterField, string, T> getFilterFieldValue)
        {
            // An empty or null string is kept as an equals filter on that value so the server can
            // test the field for null; the value function is never called with it.
            if (string.IsNullOrEmpty(value))
            {
                var nullFilter = new QueryFilterEquals
                {
                    Field = field,
                    Value = value
                };
                //This is a way for REST API to tell whether FilterField is null
                return nullFilter;
            }

            var filter =  new QueryFilterEquals
            {
                Field = field,
                Value = getFilterFieldValue(field, value)
            };
            return filter;
        }
    }  
}
