/*
 * Read-only view of a file service domain as a named storage object. It ties server IP configs to
 * a cluster and lists DNS servers and suffixes.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
    public interface VsanFileServiceDomain : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject
    {
        /// <summary>
        /// One entry per file server, each shaped by VsanFileServerIPConfig.
        /// </summary>
        VsanFileServerIPConfig[] FileServerIPConfig
        {
            get;
        }

        Cluster Cluster
        {
            get;
        }

        string[] DnsServerAddress
        {
            get;
        }

        string[] DnsSuffix
        {
            get;
        }

    }
}
