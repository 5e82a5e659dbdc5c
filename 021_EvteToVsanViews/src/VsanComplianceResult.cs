using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type describes compliance information for a storage policy generation id.
    /// </summary>
    public class VsanComplianceResult : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// CheckTime is required; PolicyGen may be missing from the result.
        /// </summary>
        public DateTime CheckTime { get; set; }
        public string PolicyId { get; set; }
        public Nullable<int> PolicyGen { get; set; }
        public EvteTo.Vsan.Views.VsanComplianceDetail[] ObjComplianceDetail { get; set; }
    }
}
