/*
 * Holds a named rule set whose rules must all hold, together with its storage policy components,
 * and renders the rules as a single conjunction.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmRuleSetImpl :
        SpbmRuleSetInterop
    {
        private SpbmRule[] _allOfRules;
        private SpbmStoragePolicyComponent[] _storagePolicyComponent;
        private string _name;

        internal SpbmRuleSetImpl(SpbmRule[] allOfRules,
            SpbmStoragePolicyComponent[] storagePolicyComponent, string name)
        {
            _allOfRules = allOfRules;
            _storagePolicyComponent = storagePolicyComponent;
            _name = name;
        }

        internal string OwnerNamespace
        {
            get; set;
        }

        public string Name
        {
            get { return _name; }
        }

        public SpbmRule[] AllOfRules
        {
            get { return _allOfRules; }
        }

        public SpbmStoragePolicyComponent[] StoragePolicyComponent
        {
            get { return _storagePolicyComponent; }
        }

        public override string ToString()
        {
            // A null or empty rule list renders as an empty string rather than "()".
            if ((_allOfRules == null) || (_allOfRules.Length == 0))
            {
                return "";
            }

            // The first rule seeds the text so that AND appears only between rules. For example,
            // rules "a=1" and "b=2" give "(a=1) AND (b=2)".
            string ruleSetStr = string.Format("({0})", _allOfRules[0]);
            for (int i = 1; i < _allOfRules.Length; i++)
            {
                ruleSetStr = string.Format("{0} AND ({1})", ruleSetStr, _allOfRules[i]);
            }
            return ruleSetStr;
        }
    }
}
