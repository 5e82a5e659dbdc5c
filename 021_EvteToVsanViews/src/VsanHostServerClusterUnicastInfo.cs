#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN unicast transport info for servers used in a cluster.
    /// </summary>
    public class VsanHostServerClusterUnicastInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Unicast entries for the servers of the cluster identified by its UUID.
        /// </summary>
        public string ClusterUuid { get; set; }
        public EvteTo.Vsan.Views.VsanServerHostUnicastInfo[] UnicastInfo { get; set; }
    }
}
