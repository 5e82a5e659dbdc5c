/*
 * Shared base for the maintenance-mode reports: the host going in, the data migration mode and an
 * overall status.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanEnterMaintenanceModeReport
    {
        VMHost MaintenanceModeVMHost
        {
            get;
        }

        /// <summary>
        /// A string here, while VsanEvacuationPlan.EvacuationMode uses the VsanDataMigrationMode
        /// type.
        /// </summary>
        string VsanDataMigrationMode
        {
            get;
        }

        string OverallStatus
        {
            get;
        }

    }
}
