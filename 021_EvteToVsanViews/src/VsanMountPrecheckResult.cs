#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents the result of pre-check for mounting disks.
    /// </summary>
    public class VsanMountPrecheckResult : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vsan.Views.VsanMountPrecheckItem[] Result { get; set; } // The result of vsan mount precheck. It is an array of "VsanMountPrecheckItem".
    }
}
