#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents the disk diagnotics information.
    /// </summary>
    public class VimVsanHostStoragePoolInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// One diagnostic entry for each disk in the host's storage pool.
        /// </summary>
        public EvteTo.Vsan.Views.VimVsanHostStoragePoolDiskInfo[] StoragePoolDisks { get; set; }
    }
}
