/*
 * Groups five strings for a peer site: its name, lookup service URL and thumbprint, site id and
 * node id.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class DataProtectionPeerSiteInfo : DynamicData
    {
        public string Name { get; set; }
        public string LookupServiceUrl { get; set; }
        public string LookupServiceThumbprint { get; set; }
        public string SiteId { get; set; }
        public string NodeId { get; set; }
    }

}
