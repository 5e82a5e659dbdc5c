using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1
{
    /// <summary>
    /// Core of every storage object: a VI object core that the storage module produced.
    /// </summary>
    public interface StorageObjectCore : VIObjectCore
    {
    }

    /// <summary>
    /// A named storage object.
    /// </summary>
    public interface StorageObject : StorageObjectCore, VIObject
    {
    }
}
