/*
 * Data object describing a policy by profile identifier, name and description, along with its blob
 * entries.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Host-centric SPBM policy result.
    /// </summary>
    public class HostSpbmPolicyInfo : EvteTo.Vim.DynamicData
    {
        public string ProfileId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Plain long, so an unset value reads as 0.
        /// </summary>
        public long GenerationId { get; set; }
        public HostSpbmPolicyBlobInfo[] PolicyBlobInfo { get; set; }
    }
}
