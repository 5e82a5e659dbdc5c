#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents a generic healh action.
    /// </summary>
    public class VsanHealthActionBase : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Base type for health actions; derived types add the concrete action.
        /// </summary>
        public string Description { get; set; }
    }
}
