#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN unicast transport info for remote vSAN servers used in a cluster.
    /// </summary>
    public class VcRemoteVsanServerClusterInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Describes one remote cluster's topology, site affinity, owner VC and data-in-transit
        /// encryption.
        /// </summary>
        public string ClusterUuid { get; set; }
        public string NetworkTopology { get; set; }
        public EvteTo.Vsan.Views.RemoteVsanSiteAffinity[] SiteAffinity { get; set; }
        public string OwnerVc { get; set; }
        public EvteTo.Vsan.Views.VsanDataInTransitEncryptionConfig DitConfig { get; set; }
    }
}
