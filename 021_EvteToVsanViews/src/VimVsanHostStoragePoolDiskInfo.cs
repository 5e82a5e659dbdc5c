/*
 * Data object for one storage pool disk: the SCSI disk, its vSAN UUID, an optional fault, mount
 * and encryption flags, a key identifier and the disk type.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Storage pool disk diagnostic information.
    /// </summary>
    public class VimVsanHostStoragePoolDiskInfo : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vim.HostScsiDisk Disk { get; set; }
        public string VsanUuid { get; set; }
        public EvteTo.Vim.LocalizedMethodFault Error { get; set; }
        /// <summary>
        /// Stays null when conversion finds the source's matching specified flag false.
        /// </summary>
        public Nullable<bool> IsMounted { get; set; }
        public Nullable<bool> IsEncrypted { get; set; }
        public string DekId { get; set; }
        public string DiskType { get; set; }
    }
}
