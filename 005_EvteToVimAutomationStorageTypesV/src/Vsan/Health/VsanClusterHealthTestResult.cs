/*
 * Full result of one cluster health test: overall status and description, test time, and one
 * property per check. The checks line up with VsanClusterHealthResultFilter, so a filtered query
 * can leave other check properties empty. Some checks come back as arrays and others as single
 * results.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanClusterHealthTestResult
    {
        Cluster Cluster
        {
            get;
        }

        string OverallHealthStatus
        {
            get;
        }

        string OverallHealthDescription
        {
            get;
        }

        /// <summary>
        /// Nullable, unlike VsanProactiveTestResult.TimeOfTest, which is a plain DateTime.
        /// </summary>
        System.Nullable<System.DateTime> TimeOfTest
        {
            get;
        }

        VsanAdvancedConfigInSyncResult[] AdvancedConfigInSync
        {
            get;
        }

        VsanClomdLivenessResult ClomdLiveness
        {
            get;
        }

        VsanHealthSystemStatusResult HealthSystemStatus
        {
            get;
        }

        VsanHealthSystemVersionResult HealthSystemVersion
        {
            get;
        }

        /// <summary>
        /// Obsolete, so callers get a compiler warning; the message points them to the
        /// Test-VsanVMCreation cmdlet.
        /// </summary>
        [System.Obsolete("CreateVMHealth is deprecated in VsanClusterHealthTestResult. Use cmdlet Test-VsanVMCreation instead.")]
        VsanHostVMCreationTestResult[] CreateVMHealth
        {
            get;
        }

        VsanDiskBalanceResult[] DiskBalance
        {
            get;
        }

        VsanHclResult HclInfo
        {
            get;
        }

        VsanLimitHealthResult LimitHealth
        {
            get;
        }

        VsanNetworkHealthResult NetworkHealth
        {
            get;
        }

        /// <summary>
        /// Named DiskHealthResult, while its filter value is PhysicalDiskHealth.
        /// </summary>
        VsanHostDiskHealthResult[] DiskHealthResult
        {
            get;
        }

        VsanClusterEncryptionHealth EncryptionHealth
        {
            get;
        }

        VsanClusterFileServiceHealthSummary FileServiceHealth
        {
            get;
        }

        // $NoAutoViSqlExporter$
        System.Nullable<int> HealthScore
        {
            // Nullable int, so a result can carry no score at all.
            get;
        }

    }
}
