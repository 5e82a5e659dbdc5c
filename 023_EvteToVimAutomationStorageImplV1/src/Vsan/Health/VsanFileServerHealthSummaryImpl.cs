/*
 * Holds the health strings reported for one file server. The constructor builds it once, and
 * auto-properties shared by the interop and the public summary interface return the values.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;

using InteropFileServerHealthSummary = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanFileServerHealthSummaryInterop;
using PublicFileServerHealthSummary = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanFileServerHealthSummary;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    public class VsanFileServerHealthSummaryImpl :
        InteropFileServerHealthSummary,
        PublicFileServerHealthSummary
    {
        public VsanFileServerHealthSummaryImpl(string description, string domainName, string fileServerIp, string networkHealth, string nfsdHealth, string rootfsHealth)
        {
            Description = description;
            DomainName = domainName;
            FileServerIp = fileServerIp;
            NetworkHealth = networkHealth;
            NfsdHealth = nfsdHealth;
            RootfsHealth = rootfsHealth;
        }

        /// <summary>
        /// The setters are private and only the constructor assigns them, so each value stays as
        /// constructed. All six values are plain strings with no parsing or null check.
        /// </summary>
        public string Description { get; private set; }

        public string DomainName { get; private set; }

        public string FileServerIp { get; private set; }

        public string NetworkHealth { get; private set; }

        public string NfsdHealth { get; private set; }

        public string RootfsHealth { get; private set; }

    }
}
