/*
 * Exception types for the parsers: IdParser and ImageVersionFilterParser throw IdParserException,
 * and StringExpressionParser throws StringExpressionParserException when a '*' is left inside a
 * value.
 */
using System;

namespace EvteTo.Mirage.Types.Utils
{
    [Serializable]
    public abstract class ParserException : Exception
    {
        /// <summary>
        /// Protected, so only a subclass can construct it.
        /// </summary>
        protected ParserException(string msg) : base(msg)
        {
        }
    }

    [Serializable]
    public class StringExpressionParserException : ParserException
    {
        public StringExpressionParserException(string msg)
            : base(msg)
        {
        }
    }

    [Serializable]
    public class IdParserException : ParserException
    {
        public IdParserException(string msg)
            : base(msg)
        {
        }
    }
}
