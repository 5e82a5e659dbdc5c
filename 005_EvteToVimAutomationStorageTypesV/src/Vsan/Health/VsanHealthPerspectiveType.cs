namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   /// <summary>
   /// Health check perspectives. Values are implicitly numbered, so keep new members before the
   /// final unknown member.
   /// </summary>
   public enum VsanHealthPerspectiveType
   {
      DefaultView,
      DeployAssist,
      CreateExtendClusterView,
      BeforeConfigureHost,
      UpgradePreCheck,
      VsanUpgradePreCheck,
      UpgradeBeforeExitMM,
      UpgradeAfterExitMM,
      VsanUpgradeBeforeExitMM,
      VsanUpgradeAfterExitMM,
      VmcUpgradePreChecks,
      UpgradePreCheckPman,
      UpgradeBeforeExitMMPman,
      UpgradeAfterExitMMPman,
      InPlaceUpgradeServiceMode,
      UpgradePreCheckPmanForVMC,
      UpgradeBeforeExitMMPmanForVMC,
      UpgradeAfterExitMMPmanForVMC,
      ClusterPowerOffPrecheck,
      VsanEsaPreChecks,
      VcsaInstallerForVsanEsa,
      UpgradePreCheckForVCF,
      /// <summary>
      /// Fallback member for a perspective that is not recognized.
      /// </summary>
      VsanHealthPerspective_Unknown
   }
}
