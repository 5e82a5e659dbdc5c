/*
 * A rule combining a capability, a value, an array of tags and an operator (NONE or NOT).
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmRule
    {
        SpbmCapability Capability { get; }

        object Value { get; }

        Tag[] AnyOfTags { get; }

        SpbmOperatorType SpbmOperatorType { get; }
    }
}
