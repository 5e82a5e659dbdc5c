/*
 * Proactive network test result that adds one result per host.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanNetworkPerformanceTestResult : VsanProactiveTestResult
    {
        VsanHostNetworkPerformanceTestResult[] HostResult
        {
            get;
        }
    }
}
