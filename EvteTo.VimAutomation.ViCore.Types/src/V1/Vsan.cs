/*
 * VsanDataMigrationMode gives each of its three values a second name, so both names parse to the
 * same number; VsanDiskClaimMode defaults to Automatic.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Vsan
{
   public enum VsanDataMigrationMode
   {
      EnsureAccessibility,
      Full,
      NoDataMigration,
      EnsureObjectAccessibility = EnsureAccessibility,
      FullDataMigration = Full,
      NoRecommendedAction = NoDataMigration
   }

   public enum VsanDiskClaimMode
   {
      Automatic,
      Manual
   }
}
