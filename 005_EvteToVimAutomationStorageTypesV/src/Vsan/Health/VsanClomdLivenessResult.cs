/*
 * Cluster-wide clomd liveness verdict with the per-host results behind it.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanClomdLivenessResult
    {
        VsanHostClomdLivenessResult[] HostResult
        {
            get;
        }

        bool IssueFound
        {
            get;
        }

    }
}
