/*
 * Health summary for one file server: domain, IP, description, an optional SMB connection count,
 * and a separate health string for each checked component, such as network, DNS lookup and
 * SmbDaemon.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN file service health summary.
    /// </summary>
    public class VsanFileServerHealthSummary : EvteTo.Vim.DynamicData
    {
        public string DomainName { get; set; }
        public string FileServerIp { get; set; }
        public string NfsdHealth { get; set; }
        public string NetworkHealth { get; set; }
        public string RootfsHealth { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a missing count stays null rather than 0.
        /// </summary>
        public System.Nullable<int> SmbConnections { get; set; }
        public string SmbDaemonHealth { get; set; }
        public string AdTestJoinHealth { get; set; }
        public string DnsLookupHealth { get; set; }
    }
}
