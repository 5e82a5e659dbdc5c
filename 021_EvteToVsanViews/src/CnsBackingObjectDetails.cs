using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Describes an backing object in a Kubernetes entity.
    /// </summary>
    public class CnsBackingObjectDetails : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Capacity in megabytes; null when not reported.
        /// </summary>
        public Nullable<long> CapacityInMb { get; set; }
    }
}
