using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Read-only view of a disk claimed into a disk group. The Physical and Logical capacity values
    /// equal the plain ones on cache disks and differ only on capacity disks.
    /// </summary>
    public interface VsanDisk : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject, ExtensionData
    {
        /// <summary>
        /// The disk group that holds this disk.
        /// </summary>
        VsanDiskGroup VsanDiskGroup
        {
            get;
        }

        /// <summary>
        /// The id of the host that holds this disk.
        /// </summary>
        string VMHostId => VsanDiskGroup.VMHost.Id;

        /// <summary>
        /// Canonical name of the device.
        /// </summary>
        string CanonicalName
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
        /// The vSAN internal UUID assigned for this disk. If the 
        /// disks are not claimed by vSAN, query from ScsiLun.
        /// </summary>
        string Uuid
        {
            get;
        }

        /// <summary>
        /// Whether the disk is vSAN cache disks.
        /// </summary>
        System.Nullable<bool> IsCacheDisk
        {
            get;
        }

        /// <summary>
        /// vSAN disk format version
        /// </summary>
        System.Nullable<int> DiskFormatVersion
        {
            get;
        }

        /// <summary>
        /// The disk as a ScsiLun.
        /// </summary>
        ScsiLun ScsiLun
        {
            get;
        }

        /// <summary>
        /// Total number of components on the disk(for both capacity 
        /// and cache tier disks).
        /// </summary>
        int NumComponent
        {
            // Not nullable, unlike the other counters here, so a missing count reads as 0 instead
            // of null.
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
            // Example: CapacityGB 400 with UsedPercent 25 means about 100 GB in use, counting
            // reserved space.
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

    }
}
