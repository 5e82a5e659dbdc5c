#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type encapsulates the cross-vc mass collector query filter.
    /// </summary>
    public class VsanXvcQueryFilter : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Operator combines the criteria.
        /// </summary>
        public EvteTo.Vsan.Views.VsanXvcQueryCriteria[] Criterias { get; set; }
        public string Operator { get; set; }
    }
}
