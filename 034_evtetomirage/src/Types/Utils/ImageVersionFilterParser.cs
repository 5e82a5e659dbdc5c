using System;
using System.Collections.Generic;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Types.Utils
{
    /// <summary>
    /// The filter parser of machine version
    /// </summary>
    public class ImageVersionFilterParser
    {
        #region Constance
        /// <summary>
        /// Only the machine version field may be filtered through this parser; any other field is
        /// rejected when a value is parsed, not when the filter list is built.
        /// </summary>
        private static readonly List<FilterField> FilterFieldList = new List<FilterField>
        {
            FilterField.CVD_MACHINE_VERSION
        };
                    #endregion

        /// <summary>
        /// Generate the filters based on the filter values and the filterfield.
        /// Every item in the filter values will be combined with "OR" symbol.
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="values">The filter values</param>
        /// <returns>The filters</returns>
        public static QueryFilter GetFilters(FilterField field, string[] values)
        {
            // Each value must read "major.minor", for example "3.12"; an empty or null value
            // becomes an equals filter with that empty value instead of being parsed.
            return IdFilterParserBase.GetFilters(field, values, GetValue);
        }

        /// <summary>
        /// Generate the filter value based on the filter field
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="value">The filter value</param>
        /// <returns>The filter value</returns>
        private static ImageVersion GetValue(FilterField field, string value)
        {
            if (!FilterFieldList.Contains(field))
            {
                // Thrown per value, so a wrong field with an empty value list returns null without
                // any error.
                throw new IdParserException(String.Format("FilterField {0} is not supported for Machine Version", field));
            }
            return IdParser.GetImageVersion(value);
        }
    }
}
