/*
 * Holds shared string constants: failure identifiers, lowercase tags such as those IdFilterParser
 * hands to IdParser for each filter field, and a migration status key. The fields are static
 * readonly, not const, so they cannot serve as switch case labels.
 */
namespace EvteTo.Mirage.Types.Utils
{
   /// <summary>
   /// Collection of strings that define the constants that may being used cross multiple classes
   /// </summary>
   public class ConstantStrings
   {
      public ConstantStrings() { }

      public static readonly string FailedToCreateCvd = "FailedToCreateCvd";
      /// <summary>
      /// The value is "FailedToProvisionDevice", not the field name, so compare against this field
      /// rather than a literal built from the name.
      /// </summary>
      public static readonly string FailedToProvision = "FailedToProvisionDevice";
      public static readonly string FailedToMigrateCvd = "FailedToMigrateCvd";
      public static readonly string FailedToApplyAssignment = "FailedToApplyAssignment";
      public static readonly string FailedDownloadOnlyMigration = "FailedDownloadOnlyMigration";
      /// <summary>
      /// The value "FailedToApplyDownloadOnlyMigration" differs from the field name
      /// FailedApplyMigration.
      /// </summary>
      public static readonly string FailedApplyMigration = "FailedToApplyDownloadOnlyMigration";
      public static readonly string FailedToRemoveCvd = "FailedToRemoveCvd";
      public static readonly string FailedToSetCvd = "FailedToSetCvd";
      public static readonly string FailedToResetCvd = "FailedToResetCvd";
      public static readonly string FailedToRestartCvd = "FailedToRestartCvd";
      public static readonly string FailedToArchiveCvd = "FailedToArchiveCvd";
      public static readonly string FailedToSyncCvd = "FailedToSyncCvd";
      public static readonly string FailedToEditCvdAppLayer = "FailedToEditCvdAppLayer";

      public static readonly string Volume = "volume";
      public static readonly string Policy = "policy";
      public static readonly string Device = "device";
      public static readonly string Layer = "layer";
      public static readonly string Cvd = "cvd";
      public static readonly string Base = "base";
      public static readonly string App = "app";
      public static readonly string Assignment = "assignment";
      public static readonly string Collection = "collection";

      /// <summary>
      /// The value "MigrationStatus" differs from the field name DownloadOnlyMigrationStatus.
      /// </summary>
      public static readonly string DownloadOnlyMigrationStatus = "MigrationStatus";
   }
}
