/*
 * Proactive VM creation test result that adds one result per host.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanVMCreationTestResult : VsanProactiveTestResult
    {
        VsanHostVMCreationTestResult[] HostResult
        {
            get;
        }
    }
}
