using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Hardware Component List (HCL) information for a host's compute resource
    /// </summary>
    public class VsanHclComputeResource : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Compute HCL information; only memory details are carried.
        /// </summary>
        public EvteTo.Vsan.Views.VsanHclMemInfo Memory { get; set; }
    }
}
