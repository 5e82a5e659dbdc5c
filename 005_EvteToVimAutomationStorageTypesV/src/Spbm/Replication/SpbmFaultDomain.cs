/*
 * Describes an SPBM fault domain with a description and links to a VasaStorageArray and a
 * VasaProvider.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication
{
    public interface SpbmFaultDomain : StorageObject
    {
        string Description { get; }

        VasaStorageArray StorageArray { get; }

        VasaProvider VasaProvider { get; }
    }
}
