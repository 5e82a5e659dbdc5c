using System;
using evteto.mirage.mit.query;

namespace EvteTo.Mirage.Types.Utils
{
    /// <summary>
    /// The filter parser of enum
    /// </summary>
    public class EnumFilterParser
    {
        /// <summary>
        /// Generate the filters based on the filter values and the filterfield.
        /// Every item in the filter values will be combined with "OR" symbol.
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="values">The filter values</param>
        /// <returns>The filters</returns>
        public static QueryFilter GetFilters(FilterField field, Enum[] values)
        {
            // Enum values are passed through unchanged, so a null element yields an equals filter
            // with a null value rather than being skipped.
            return IdFilterParserBase.GetObjectFilters(field, values, GetValue);
        }

        private static Enum GetValue(FilterField field, Enum value)
        {
            return value;
        }
    }
}
