#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents a compatibility result for host used as Shared Witness.
    /// </summary>
    public class VSANSharedWitnessCompatibilityResult : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Holds the witness host's own result plus one result for each robo cluster checked
        /// against it.
        /// </summary>
        public EvteTo.Vsan.Views.VSANEntityCompatibilityResult WitnessHostCompatibility { get; set; }
        public EvteTo.Vsan.Views.VSANEntityCompatibilityResult[] RoboClusterCompatibility { get; set; }
    }
}
