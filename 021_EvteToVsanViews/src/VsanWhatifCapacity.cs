#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type encapsulates information about the what-if VSAN capacity in a VSAN cluster.
    /// </summary>
    public class VsanWhatifCapacity : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// What-if capacity in bytes for the given policy; IsSatisfiable shows whether the policy
        /// can be met.
        /// </summary>
        public long TotalWhatifCapacityB { get; set; }
        public long FreeWhatifCapacityB { get; set; }
        public EvteTo.Vim.VirtualMachineProfileSpec StoragePolicy { get; set; }
        public bool IsSatisfiable { get; set; }
    }
}
