#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type encapsulates information about value of the property.
    /// </summary>
    public class VsanXvcQueryPropertyValue : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Holds a value of any type, to be cast by the caller.
        /// </summary>
        public object Value { get; set; }
    }
}
