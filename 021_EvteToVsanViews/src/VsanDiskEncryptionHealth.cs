#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN per disk encryption issues
    /// </summary>
    public class VsanDiskEncryptionHealth : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Pairs the health of one disk with the encryption issue strings reported for it.
        /// </summary>
        public VsanPhysicalDiskHealth DiskHealth { get; set; }
        public string[] EncryptionIssues { get; set; }
    }
}
