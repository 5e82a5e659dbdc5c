#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type represents the details of a cluster's preferred fault domain.
    /// </summary>
    public class VimClusterVSANPreferredFaultDomainInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Identifies the preferred fault domain by both its name and its id.
        /// </summary>
        public string PreferredFaultDomainName { get; set; }
        public string PreferredFaultDomainId { get; set; }
    }
}
