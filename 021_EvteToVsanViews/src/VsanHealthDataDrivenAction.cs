#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents a data driven cluster resolution action.
    /// </summary>
    public class VsanHealthDataDrivenAction : EvteTo.Vsan.Views.VsanHealthActionBase
    {
        /// <summary>
        /// Adds an API action and an optional confirmation dialog to the base description.
        /// </summary>
        public VsanDataDrivenAPIAction ApiAction { get; set; }
        public EvteTo.Vsan.Views.VsanHealthConfirmationDialog Confirmation { get; set; }
    }
}
