/*
 * Proactive storage test result that adds one result per host.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanStoragePerformanceTestResult : VsanProactiveTestResult
    {
        VsanHostStoragePerformanceTestResult[] HostResult
        {
            get;
        }
    }
}
