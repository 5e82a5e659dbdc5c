using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Read-only view of one disk group on one host.
    /// </summary>
    public interface VsanDiskGroup : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject, ExtensionData
    {
        /// <summary>
        /// The host this vSAN disk belongs to.
        /// </summary>
        VMHost VMHost
        {
            get;
        }

        /// <summary>
        /// The id of the host this disk group belongs to.
        /// </summary>
        string VMHostId => VMHost.Id;

        /// <summary>
        /// The vSAN internal UUID.
        /// </summary>
        string Uuid
        {
            get;
        }

        /// <summary>
        /// Disk group type
        /// </summary>
        VsanDiskGroupType DiskGroupType
        {
            get;
        }

        /// <summary>
        /// Disk mounted?
        /// </summary>
        bool IsMounted
        {
            // Not nullable, so an unreported mount state reads as false.
            get;
        }

        /// <summary>
        /// vSAN disk format version
        /// </summary>
        System.Nullable<int> DiskFormatVersion
        {
            // Null when the version was not reported.
            get;
        }

    }
}
