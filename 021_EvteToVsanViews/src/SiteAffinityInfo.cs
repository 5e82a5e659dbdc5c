#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN custom site affinity info.
    /// </summary>
    public class SiteAffinityInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Names the site and carries its id.
        /// </summary>
        public string Name { get; set; }
        public string SiteId { get; set; }
    }
}
