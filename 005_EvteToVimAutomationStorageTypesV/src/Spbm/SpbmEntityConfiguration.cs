/*
 * Base of the SPBM configuration types: a storage object pointing at the VIObject it configures.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmEntityConfiguration : StorageObject
    {
        VIObject Entity { get; }
    }
}
