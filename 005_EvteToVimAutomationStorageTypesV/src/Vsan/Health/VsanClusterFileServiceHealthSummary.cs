/*
 * Cluster-wide file service health: an overall string plus one summary per host.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanClusterFileServiceHealthSummary
    {
        VsanFileServiceHealthSummary[] HostResult
        {
            get;
        }

        string OverallHealth
        {
            get;
        }

    }
}
