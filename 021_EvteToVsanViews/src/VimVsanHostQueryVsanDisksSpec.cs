namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// The VimVsanHostQueryVsanDisksSpec data object type describes the desired configuration for query of vSAN disks.
    /// </summary>
    public class VimVsanHostQueryVsanDisksSpec : DynamicData
    {
        /// <summary>
        /// get/set DiskName property.
        /// </summary>
        public  string DiskName { get; set; }
        /// <summary>
        /// get/set VsanDiskType property.
        /// </summary>
        public  string VsanDiskType { get; set; }
    }
}
