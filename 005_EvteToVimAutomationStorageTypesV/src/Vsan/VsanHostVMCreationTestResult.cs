/*
 * VM creation test result for one host: the host and a state string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHostVMCreationTestResult
    {
        VMHost Host
        {
            get;
        }

        string State
        {
            get;
        }

    }
}
