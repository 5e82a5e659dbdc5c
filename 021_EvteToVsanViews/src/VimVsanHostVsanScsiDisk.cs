namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// The VimVsanHostVsanScsiDisk data object type describes a VSAN SCSI disk.
    /// </summary>
    public class VimVsanHostVsanScsiDisk : DynamicData
    {
        /// <summary>
        /// get/set Capacity property.
        /// </summary>
        public  HostDiskDimensionsLba Capacity { get; set; }
        /// <summary>
        /// get/set UsedCapacity property.
        /// </summary>
        public  System.Nullable<long> UsedCapacity { get; set; }
        /// <summary>
        /// get/set DevicePath property.
        /// </summary>
        public  string DevicePath { get; set; }
        /// <summary>
        /// get/set Ssd property.
        /// </summary>
        public  System.Nullable<bool> Ssd { get; set; }
        /// <summary>
        /// get/set LocalDisk property.
        /// </summary>
        public  System.Nullable<bool> LocalDisk { get; set; }
        /// <summary>
        /// get/set ScsiDiskType property.
        /// </summary>
        public  string ScsiDiskType { get; set; }
        /// <summary>
        /// get/set Uuid property.
        /// </summary>
        public  string Uuid { get; set; }
        /// <summary>
        /// get/set OperationalState property.
        /// </summary>
        public  string[] OperationalState { get; set; }
        /// <summary>
        /// get/set CanonicalName property.
        /// </summary>
        public  string CanonicalName { get; set; }
        /// <summary>
        /// get/set DisplayName property.
        /// </summary>
        public  string DisplayName { get; set; }
        /// <summary>
        /// get/set LunType property.
        /// </summary>
        public  string LunType { get; set; }
        /// <summary>
        /// get/set Vendor property.
        /// </summary>
        public  string Vendor { get; set; }
        /// <summary>
        /// get/set Model property.
        /// </summary>
        public  string Model { get; set; }
        /// <summary>
        /// get/set MountInfo property.
        /// </summary>
        public  HostMountInfo MountInfo { get; set; }
    }
}
