/*
 * Records the health of one file share as five strings: description, domain name, overall health,
 * share name and share uuid. The constructor sets them only once, and both the interop and the
 * public summary interface read them.
 */
using InteropFileServiceShareHealthSummary = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanFileServiceShareHealthSummaryInterop;
using PublicFileServiceShareHealthSummary = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanFileServiceShareHealthSummary;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    public class VsanFileServiceShareHealthSummaryImpl :
        InteropFileServiceShareHealthSummary,
        PublicFileServiceShareHealthSummary
    {
        /// <summary>
        /// Arguments are stored without checks, so an empty or null share name or uuid reaches
        /// readers unchanged.
        /// </summary>
        public VsanFileServiceShareHealthSummaryImpl(string description, string domainName, string overallHealth, string shareName, string shareUuid)
        {
            Description = description;
            DomainName = domainName;
            OverallHealth = overallHealth;
            ShareName = shareName;
            ShareUuid = shareUuid;
        }

        public string Description { get; private set; }

        public string DomainName { get; private set; }

        public string OverallHealth { get; private set; }

        public string ShareName { get; private set; }

        public string ShareUuid { get; private set; }


    }
}
