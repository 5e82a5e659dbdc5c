/*
 * Data object that pairs a datastore URL and namespace with a default profile identifier, all held
 * as strings.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Host-centric SPBM datastore result.
    /// </summary>
    public class HostSpbmDatastoreInfo : EvteTo.Vim.DynamicData
    {
        public string DatastoreUrl { get; set; }
        public string Namespace { get; set; }
        public string DefaultProfileId { get; set; }
    }
}
