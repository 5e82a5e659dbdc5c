/*
 * Pairs a VIObject entity with a SpbmStoragePolicy through two getter-only properties.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Spbm
{
    public interface SpbmStoragePolicyAssociationInterop
    {
        EvteTo.VimAutomation.Sdk.Types.V1.VIObject Entity { get; }
        EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmStoragePolicy StoragePolicy { get; }
    }
}
