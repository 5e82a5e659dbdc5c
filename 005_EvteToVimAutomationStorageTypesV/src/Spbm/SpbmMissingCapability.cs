/*
 * An SpbmCapability that also records whether the capability is missing.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmMissingCapability: SpbmCapability
    {
        bool IsCapabilityMissing { get; }
    }
}
