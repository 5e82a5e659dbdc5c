/*
 * Collector query spec: object references, an ObjectCollection string, property names,
 * per-property parameters and a resource constraint.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Spec structure for VSAN mass collector.
    /// </summary>
    public class VsanMassCollectorSpec : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vim.ManagedObjectReference[] Objects { get; set; }
        public string ObjectCollection { get; set; }
        public string[] Properties { get; set; }
        /// <summary>
        /// Each entry pairs a property name with key/value parameters for that property.
        /// </summary>
        public EvteTo.Vsan.Views.VsanMassCollectorPropertyParams[] PropertiesParams { get; set; }
        public VsanResourceConstraint Constraint { get; set; }
    }
}
