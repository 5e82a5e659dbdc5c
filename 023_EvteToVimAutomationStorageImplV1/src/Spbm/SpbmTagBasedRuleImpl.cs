/*
 * Represents a policy rule made of a tag list and an operator. It reports no capability or value
 * and exposes the tags through AnyOfTags. ToString joins the tag names with OR and wraps the text
 * in NOT(...) when the operator is NOT.
 */
using System;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
    internal class SpbmTagBasedRuleImpl : SpbmRuleInterop, SpbmRule
    {
        private Tag[] _tag;
        private SpbmOperatorType _spbmOperator;

        internal SpbmTagBasedRuleImpl(Tag[] tag, SpbmOperatorType spbmOperator)
        {
            _tag = tag;
            _spbmOperator = spbmOperator;
        }

        /// <summary>
        /// Always null, so the storage policy checks that test Capability first skip these rules.
        /// </summary>
        public SpbmCapability Capability
        {
            get { return null; }
        }

        public Object Value
        {
            get { return null; }
        }

        public Tag[] AnyOfTags
        {
            get { return _tag; }
        }

        public SpbmOperatorType SpbmOperatorType
        {
            get { return _spbmOperator; }
        }

        /// <summary>
        /// Tags A, B, C with NOT give "NOT(A OR B OR C)". A null or empty tag array returns ""
        /// without the NOT wrapper.
        /// </summary>
        public override string ToString()
        {
            if(_tag == null || _tag.Length == 0)
            {
                return "";
            }

            string result = _tag[0].Name;
            for (int i = 1; i < _tag.Length; i++)
            {
                result = string.Format("{0} OR {1}", result, _tag[i].Name);
            }

            if(SpbmOperatorType == SpbmOperatorType.NOT)
            {
                result = string.Format("NOT({0})", result);
            }

            return result;
        }
    }

}
