/*
 * Represents one rule that binds a capability to a value, with the operator fixed to Equal and no
 * tag list. ToString renders it as "Name=Value", so capability "c" with value 3 gives "c=3".
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmRuleImpl :
        SpbmRuleInterop
    {
        private readonly SpbmCapability _capability;
        private readonly object _value;

        internal SpbmRuleImpl(SpbmCapability capability, object value)
        {
            _capability = capability;
            _value = value;
        }

        public EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmCapability Capability
        {
            get { return _capability; }
        }

        public object Value
        {
            get { return _value; }
        }

        public Tag[] AnyOfTags
        {
            get { return null; }
        }

        public SpbmOperatorType SpbmOperatorType
        {
            get { return SpbmOperatorType.Equal; }
        }

        public override string ToString()
        {
            // Capability must be non-null because its Name is read. A null Value formats as empty
            // text, giving "c=".
            return string.Format("{0}={1}", Capability.Name, Value);
        }        
    }
}
