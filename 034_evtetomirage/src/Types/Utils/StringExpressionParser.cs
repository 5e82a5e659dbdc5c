using System.Linq;
using evteto.mirage.mit.query;

namespace EvteTo.Mirage.Types.Utils
{
    /// <summary>
    /// Parse the string-based argument from PowerCLI commands into a filter which can be used by Mirage server.
    /// </summary>
    public abstract class StringExpressionParser
    {
        /// <summary>
        /// Generate the filters based on the filter values and the filterfield.
        /// Every item in the filter values will be combined with "OR" symbol.
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="values">The filter values</param>
        /// <returns>The filters</returns>
        public static QueryFilter GetStringArrFilter(FilterField field, string[] values)
        {
            // Null entries are dropped, so an array of only nulls gives null, while an empty
            // string still yields a null-check filter.
            if (values == null || values.Length == 0) return null;
            var nonNull = values.Where(value => value != null);
            QueryFilter[] filters = (nonNull.Select(value => GetStringFilter(field, value))).Where(filter => filter != null).ToArray();
            if (filters.Length == 0)
            {
                return null;
            }
            if (filters.Length == 1)
            {
                return filters[0];
            }
            // Several terms are OR'ed; a bare "*" term contributes nothing, so {"*", "a"} gives
            // only the equals filter for "a".
            return new QueryFilterOr { Filters = filters };
        }

        /// <summary>
        /// Generate the filter based on the filter value and the filterfield.
        /// The '*' empowers the QueryFilter.
        /// </summary>
        /// <param name="field">The filter field</param>
        /// <param name="value">The filter value</param>
        /// <returns>The filter</returns>
        public static QueryFilter GetStringFilter(FilterField field, string value)
        {
            // Empty terms become an equals filter with the empty value so the server can test the
            // field for null.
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

            QueryFilter filter;
            string remainingValue = value;
            // A leading '*' means ends-with, or contains when a trailing '*' is also present:
            // "*ab" becomes ends-with "ab", "*ab*" becomes contains "ab".
            if (remainingValue[0] == '*')
            {
                remainingValue = remainingValue.Substring(1);
                if (string.IsNullOrEmpty(remainingValue))
                {
                    // A lone "*" matches everything, so no filter is produced.
                    filter = null;
                }
                else
                {
                    if (remainingValue[remainingValue.Length - 1] == '*')
                    {
                        remainingValue = remainingValue.Substring(0, remainingValue.Length - 1);
                        //if '*', do not generate filter
                        filter = string.IsNullOrEmpty(remainingValue) ? null : new QueryFilterContains
                        {
                            Field = field,
                            Value = remainingValue
                        };
                    }
                    else
                    {
                        filter = new QueryFilterEndsWith
                        {
                            Field = field,
                            Value = remainingValue
                        };
                    }
                }
            }
            else if (remainingValue[remainingValue.Length - 1] == '*')
            {
                remainingValue = remainingValue.Substring(0, remainingValue.Length - 1);
                // "ab*" becomes begins-with "ab"; only one trailing '*' is removed.
                filter = new QueryFilterBeginsWith
                {
                    Field = field,
                    Value = remainingValue
                };
            }
            else
            {
                filter = new QueryFilterEquals
                {
                    Field = field,
                    Value = remainingValue
                };
            }
            // After the outer wildcards are stripped, any remaining '*' (for example "a*b" or
            // "***x") is unsupported and throws; a null filter skips this check.
            if (filter != null && remainingValue.Contains("*"))
            {
                throw new StringExpressionParserException(Strings.StarNotSupportedInExpression);
            }
            return filter;
        }
    }  
}
