/*
 * Names the perspectives a health check can run under, from the default view through upgrade,
 * maintenance-mode exit, power-off and installer pre-checks. The members are numbered from 0 in
 * declaration order, DefaultView 0 up to UpgradePreCheckForVCF 21. The upper-case names below
 * reuse those values and add no new ones.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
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
      /// VsanHealthPerspective_Unknown gets 22 and has no alias. Inserting a member above it
      /// changes its number and the number of every member after the insertion point.
      /// </summary>
      VsanHealthPerspective_Unknown,

      // Other names the callers use for the same values.
      DEFAULT_VIEW = DefaultView, DEPLOY_ASSIST = DeployAssist,
      /// <summary>
      /// STRETCHED_CREATION_VIEW maps to CreateExtendClusterView (2). The PRE_PERSPECTIVE names map
      /// to the PreCheck members.
      /// </summary>
      STRETCHED_CREATION_VIEW = CreateExtendClusterView, BEFORE_CONFIGURE_HOST = BeforeConfigureHost,
      UPGRADE_PRE_PERSPECTIVE = UpgradePreCheck, VSAN_UPGRADE_PRE_PERSPECTIVE = VsanUpgradePreCheck,
      UPGRADE_BEFORE_EXIT_MM = UpgradeBeforeExitMM, UPGRADE_AFTER_EXIT_MM = UpgradeAfterExitMM,
      VSAN_UPGRADE_BEFORE_EXIT_MM = VsanUpgradeBeforeExitMM,
      VSAN_UPGRADE_AFTER_EXIT_MM = VsanUpgradeAfterExitMM,
      VMC_UPGRADE_PRECHECKS = VmcUpgradePreChecks,
      UPGRADE_PRE_PERSPECTIVE_PMAN = UpgradePreCheckPman,
      UPGRADE_BEFORE_EXIT_MM_PMAN = UpgradeBeforeExitMMPman,
      UPGRADE_AFTER_EXIT_MM_PMAN = UpgradeAfterExitMMPman,
      IN_PLACE_UPGRADE_SERVICE_MODE = InPlaceUpgradeServiceMode,
      VMC_UPGRADE_PRE_PERSPECTIVE_PMAN = UpgradePreCheckPmanForVMC,
      VMC_UPGRADE_BEFORE_EXIT_MM_PMAN = UpgradeBeforeExitMMPmanForVMC,
      VMC_UPGRADE_AFTER_EXIT_MM_PMAN = UpgradeAfterExitMMPmanForVMC,
      CLUSTER_POWER_OFF_PRECHECK = ClusterPowerOffPrecheck, VSAN_ESA_PRE_CHECKS = VsanEsaPreChecks,
      VCSA_INSTALLER_FOR_VSAN_ESA = VcsaInstallerForVsanEsa,
      UPGRADE_PRE_PERSPECTIVE_FOR_VCF = UpgradePreCheckForVCF
   }
}
