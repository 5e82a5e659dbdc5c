/*
 * Holds the report from checking whether a host can enter maintenance mode: the host, the vSAN
 * data migration mode, the overall status, and the vSAN objects that would be inaccessible or out
 * of compliance. The internal constructor stores all five values, and each property returns its
 * field unchanged.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VsanType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VICoreType = EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanEnterMaintenanceModeAccessibilityAndComplianceReportImpl : VsanEnterMaintenanceModeAccessibilityAndComplianceReportInterop
   {
      private readonly VsanObject[] _inaccessibleVsanObject;
      private readonly VsanObject[] _noncompliantVsanObject;
      private readonly VMHost _maintenanceModeVMHost;
      private readonly string _vsanDataMigrationMode;
      private readonly string _overallStatus;

      /// <summary>
      /// The parameters are capitalized like the properties they fill. Values are stored without
      /// null checks, so an empty result can arrive either as null or as an empty array, depending
      /// on the caller.
      /// </summary>
      internal VsanEnterMaintenanceModeAccessibilityAndComplianceReportImpl(
                  VsanObject[] InaccessibleVsanObject,
                  VsanObject[] NoncompliantVsanObject,
                  VMHost MaintenanceModeVMHost,
                  string VsanDataMigrationMode,
                  string OverallStatus)
      {
         _maintenanceModeVMHost = MaintenanceModeVMHost;
         _vsanDataMigrationMode = VsanDataMigrationMode;
         _overallStatus = OverallStatus;
         _inaccessibleVsanObject = InaccessibleVsanObject;
         _noncompliantVsanObject = NoncompliantVsanObject;
      }

      public VMHost MaintenanceModeVMHost => _maintenanceModeVMHost;

      public string VsanDataMigrationMode => _vsanDataMigrationMode;

      public string OverallStatus => _overallStatus;

      /// <summary>
      /// Both object arrays are returned as the same references that were stored, so changing an
      /// element through one of these properties changes the report.
      /// </summary>
      public VsanObject[] InaccessibleVsanObject => _inaccessibleVsanObject;

      public VsanObject[] NoncompliantVsanObject => _noncompliantVsanObject;
   }
}
