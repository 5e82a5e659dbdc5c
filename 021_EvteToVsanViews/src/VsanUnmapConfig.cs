/*
 * Unmap setting with one non-nullable Enable flag, which defaults to false.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VsanUnmap configuration.
    /// </summary>
    public class VsanUnmapConfig : EvteTo.Vim.DynamicData
    {
        public bool Enable { get; set; }
    }
}
