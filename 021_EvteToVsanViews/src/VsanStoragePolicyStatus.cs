namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Compares an expected value with the current value for a policy id.
    /// </summary>
    public class VsanStoragePolicyStatus : DynamicData
    {
        /// <summary>
        /// get/set Id property.
        /// </summary>
        public  string Id { get; set; }
        /// <summary>
        /// get/set ExpectedValue property.
        /// </summary>
        public  string ExpectedValue { get; set; }
        /// <summary>
        /// get/set CurrentValue property.
        /// </summary>
        public  string CurrentValue { get; set; }
    }
}
