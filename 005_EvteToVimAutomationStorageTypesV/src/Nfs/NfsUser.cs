/*
 * Describes a named NFS user tied to one VMHost, built on VIObjectCore rather than StorageObject.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Nfs
{
    public interface NfsUser : VIObjectCore
    {
        string Name { get; }

        VMHost VMHost { get; }

        string Username { get; }
    }
}
