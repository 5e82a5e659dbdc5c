#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object describes VSAN performance metrics of an object.
    /// </summary>
    public class VsanObjectIOStats : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Latency statistics and object layout for one backing object.
        /// </summary>
        public string BackingObjectId { get; set; }
        public EvteTo.Vsan.Views.VsanIOLatency[] IoLatencyStats { get; set; }
        public EvteTo.Vsan.Views.VsanIODiagnosticsObjectLayout ObjectLayout { get; set; }
    }
}
