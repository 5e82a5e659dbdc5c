using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Disk in a single-tier storage pool. Unlike VsanDisk, NumComponent is nullable here.
    /// </summary>
    public interface VsanStoragePoolDisk :StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject, ExtensionData
    {
        ScsiLun ScsiLun
        {
            get;
        }

        string StateErrorMessage
        {
            get;
        }

        bool? IsMounted
        {
            get;
        }

        /// <summary>
        /// The member name is used by callers as spelled.
        /// </summary>
        bool? IsEncryped
        {
            get;
        }

        string DekId
        {
            get;
        }

        VsanStoragePoolDiskType DiskType
        {
            get;
        }

        /// <summary>
        /// Canonical name of the disk.
        /// </summary>
        string DiskCanonicalName
        {
            get;
        }

        /// <summary>
        /// The host that this disk belongs to.
        /// </summary>
        VMHost Host
        {
            get;
        }

        /// <summary>
        /// Whether the disk is a solid state drive.
        /// </summary>
        System.Nullable<bool> IsSsd
        {
            get;
        }

        /// <summary>
        /// Device path of the disk.
        /// </summary>
        string DevicePath
        {
            get;
        }

        /// <summary>
        /// vSAN disk format version on the disk (for both capacity 
        /// and cache tier disks). This is different from on-disk 
        /// format version on the disk group.
        /// </summary>
        System.Nullable<int> DiskFormatVersion
        {
            // Not the same value as the on-disk format version of a disk group.
            get;
        }

        /// <summary>
        /// Total number of components on the disk(for both capacity 
        /// and cache tier disks).
        /// </summary>
        int? NumComponent
        {
            get;
        }

        /// <summary>
        /// Organized capacity of this disk. This should always 
        /// correspond to physical capacity. This will be NULL for 
        /// cache disks, and also if vSAN cannot read the size of 
        /// this capacity disk. This value does not take any reserved 
        /// capacity into picture.
        /// </summary>
        System.Nullable<System.Decimal> CapacityGB
        {
            get;
        }

        /// <summary>
        /// The percentage of total capacity being used. Values 
        /// range from 0 to 100. This takes into account reserved 
        /// capacity in computation. This will be NULL for cache 
        /// disks, and also if vSAN cannot read the size of this 
        /// capacity disk.
        /// </summary>
        System.Nullable<System.Decimal> UsedPercent
        {
            get;
        }

        /// <summary>
        /// The percentage of total capacity that has been reserved. 
        /// Values range from 0 to 100. Some capacity is reserved when 
        /// sparse disks are being used so that more capacity may be 
        /// allocated dynamically later. This will be NULL for cache 
        /// disks, and also if vSAN cannot read the size of this 
        /// capacity disk.
        /// </summary>
        System.Nullable<System.Decimal> ReservedPercent
        {
            get;
        }

        /// <summary>
        /// For cache disks this is always the same as CapacityGB. For 
        /// capacity disks, this is the actual raw capacity (this may 
        /// differ from CapacityGB in case of dedup).
        /// </summary>
        System.Nullable<System.Decimal> PhysicalCapacityGB
        {
            get;
        }

        /// <summary>
        /// For cache disks this is always the same as UsedPercent. 
        /// For capacity disks, this is the percentage of actual raw 
        /// capacity being used (this may differ from UsedPercentage 
        /// in case of dedup).
        /// </summary>
        System.Nullable<System.Decimal> PhysicalUsedPercent
        {
            get;
        }

        /// <summary>
        /// For cache disks this is always the same as ReservedPercent. 
        /// For capacity disks, this is the percentage of actual raw 
        /// capacity that has been reserved (this may differ from 
        /// ReservedPercentage in case of dedup).
        /// </summary>
        System.Nullable<System.Decimal> PhysicalReservedPercent
        {
            get;
        }

        /// <summary>
        /// For cache disks this is always the same as CapacityGB. For 
        /// capacity disks, this is the logical capacity value (this 
        /// may differ from CapacityGB in case of dedup).
        /// </summary>
        System.Nullable<System.Decimal> LogicalCapacityGB
        {
            get;
        }

        /// <summary>
        /// For cache disks this is always the same as UsedPercent. 
        /// For capacity disks, this is the percentage of recorded 
        /// raw capacity being used (this may differ from 
        /// UsedPercentage in case of dedup).
        /// </summary>
        System.Nullable<System.Decimal> LogicalUsedPercent
        {
            get;
        }

        /// <summary>
        /// For cache disks this is always the same as ReservedPercent. 
        /// For capacity disks, this is the percentage of recorded raw 
        /// capacity that has been reserved (this may differ from 
        /// ReservedPercentage in case of dedup).
        /// </summary>
        System.Nullable<System.Decimal> LogicalReservedPercent
        {
            get;
        }

        /// <summary>
        /// Queue depth of the disk.
        /// </summary>
        System.Nullable<int> QueueDepth
        {
            get;
        }

        /// <summary>
        /// Health status of the checked disk.
        /// container: Unhealthy disk, ssd: Unhealthy cache disk, 
        /// IsSASDisk: Healthy disk, can be used for storing virtual 
        /// machine components.
        /// </summary>
        string VsanStatus
        {
            get;
        }

    }
}
