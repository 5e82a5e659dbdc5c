#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// The capabilities of VsanDiskManagementSystem on a host.
    /// </summary>
    public class VimVsanHostVsanDiskManagementSystemCapability : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// The version string reports the capability level.
        /// </summary>
        public string Version { get; set; }
    }
}
