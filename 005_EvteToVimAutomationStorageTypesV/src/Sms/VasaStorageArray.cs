/*
 * Describes a storage array with a link back to its VasaProvider, plus model, vendor, firmware,
 * priority, supported interfaces and alternate names.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    public interface VasaStorageArray : StorageObject
    {
        string ModelId { get; }

        string VendorId { get; }

        int Priority { get; }

        string Firmware { get; }

        string[] SupportedBlockInterface { get; }

        string[] SupportedFileSystemInterface { get; }

        string[] AlternateName { get; }

        VasaProvider Provider { get; }
    }
}
