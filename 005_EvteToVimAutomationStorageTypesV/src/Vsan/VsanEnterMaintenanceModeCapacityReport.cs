/*
 * Maintenance-mode report that adds one resource check result per host.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanEnterMaintenanceModeCapacityReport : VsanEnterMaintenanceModeReport
    {
        VsanHostResourceCheckResult[] VsanHostResourceCheckResult
        {
            get;
        }

    }
}
