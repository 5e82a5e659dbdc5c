/*
 * Extends the disk resource check result with a DiskType string; all other fields come from the
 * base.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanStoragePoolDiskResourceCheckResult : VsanDiskResourceCheckResult
    {
        /// <summary>
        /// get/set DiskType property.
        /// </summary>
        public  string DiskType { get; set; }
    }
}
