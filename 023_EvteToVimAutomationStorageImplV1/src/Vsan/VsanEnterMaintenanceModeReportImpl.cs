/*
 * Holds a read-only maintenance mode report: the host, the data migration mode and the overall
 * status, each stored as given. Only code in this assembly can create it, and nothing changes
 * after construction.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{

    internal class VsanEnterMaintenanceModeReportImpl : VsanEnterMaintenanceModeReportInterop, StorageType.VsanEnterMaintenanceModeReport
    {
        private readonly VMHost _maintenanceModeVMHost;
        private readonly string _vsanDataMigrationMode;
        private readonly string _overallStatus;

        /// <summary>
        /// All three values are stored without checks. A null argument is returned unchanged by its
        /// getter, and the two strings are kept exactly as passed, with no parsing.
        /// </summary>
        internal VsanEnterMaintenanceModeReportImpl(VMHost MaintenanceModeVMHost, string VsanDataMigrationMode, string OverallStatus)
        {
            _maintenanceModeVMHost = MaintenanceModeVMHost;
            _vsanDataMigrationMode = VsanDataMigrationMode;
            _overallStatus = OverallStatus;
        }

        #region VsanEnterMaintenanceModeReport Members

        public VMHost MaintenanceModeVMHost
        {
            get { return _maintenanceModeVMHost; }
        }

        public string VsanDataMigrationMode
        {
            get { return _vsanDataMigrationMode; }
        }

        public string OverallStatus
        {
            get { return _overallStatus; }
        }

        #endregion
    }
}
