/*
 * Holds a read-only report on what putting one host into maintenance mode would do to capacity. It
 * stores the host, the data migration mode and the overall status as given, plus one resource
 * check result per host. Values are set once by the internal constructor and only read back
 * through getters. So the report can only be built from inside this assembly, by code that has
 * already gathered the per-host results.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan

{
    internal class VsanEnterMaintenanceModeCapacityReportImpl : VsanEnterMaintenanceModeCapacityReportInterop, StorageType.VsanEnterMaintenanceModeCapacityReport
    {
        /// <summary>
        /// The array reference is kept as passed, not copied, and the getter hands out that same
        /// array. Any change made to its elements by the caller or a reader is seen by every other
        /// holder.
        /// </summary>
        private readonly StorageType.VsanHostResourceCheckResult[] _vsanHostResourceCheckResult;
        private readonly VMHost _maintenanceModeVMHost;
        private readonly string _vsanDataMigrationMode;
        private readonly string _overallStatus;

        /// <summary>
        /// No argument is checked, so a null host, string or array is stored and later returned as
        /// null.
        /// </summary>
        internal VsanEnterMaintenanceModeCapacityReportImpl(StorageType.VsanHostResourceCheckResult[] VsanHostResourceCheckResults, VMHost MaintenanceModeVMHost, string VsanDataMigrationMode, string OverallStatus)
        {
            _maintenanceModeVMHost = MaintenanceModeVMHost;
            _vsanDataMigrationMode = VsanDataMigrationMode;
            _overallStatus = OverallStatus;
            _vsanHostResourceCheckResult = VsanHostResourceCheckResults;
        }

        #region VsanEnterMaintenanceModeCapacityReport Members

        public StorageType.VsanHostResourceCheckResult[] VsanHostResourceCheckResult
        {
            get
            {
                return _vsanHostResourceCheckResult;
            }
        }

        #endregion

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
