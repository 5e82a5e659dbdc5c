/*
 * Maintenance-mode report that lists the vSAN objects that would become inaccessible and those
 * that would fall out of compliance.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanEnterMaintenanceModeAccessibilityAndComplianceReport : VsanEnterMaintenanceModeReport
    {
        VsanObject[] InaccessibleVsanObject
        {
            get;
        }

        VsanObject[] NoncompliantVsanObject
        {
            get;
        }

    }
}
