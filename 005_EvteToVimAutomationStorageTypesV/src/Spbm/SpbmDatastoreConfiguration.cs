/*
 * Entity configuration that adds only an SpbmStoragePolicy.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmDatastoreConfiguration : SpbmEntityConfiguration
    {
        SpbmStoragePolicy StoragePolicy { get; }
    }
}
