/*
 * Converts task types between strings and the TaskType enum in both directions, using the nested
 * TaskTypeString constants as the string side. The two switches cover the same ten pairs, so each
 * of those strings converts to an enum and back unchanged. Anything unmatched falls to Others in
 * either direction.
 */
namespace EvteTo.Mirage.Types
{
   public abstract class TaskTypeUtils
   {
      /// <summary>
      /// Matching is exact and case-sensitive. A null string, or a differently cased one such as
      /// "enforce", falls to the default and returns TaskType.Others.
      /// </summary>
      public static TaskType ToTaskTypeEnum(string typeString)
      {
         switch (typeString)
         {
            case TaskTypeString.AssignBaseImage:
               return TaskType.BaseLayerAssignment;
            case TaskTypeString.AssignAppLayer:
               return TaskType.AppLayerAssignment;
            case TaskTypeString.MigrateDownloadOnly:
               return TaskType.DownloadOnlyMigration;
            case TaskTypeString.Migration:
               return TaskType.Migration;
            case TaskTypeString.DeviceProvisioning:
               return TaskType.DeviceProvision;
            case TaskTypeString.BaseImageDownloadOnly:
               return TaskType.DownloadOnlyBaseLayerAssignment;
            case TaskTypeString.ApplyLayers:
               return TaskType.ApplyLayers;
            case TaskTypeString.AppLayerDownloadOnly:
               return TaskType.DownloadOnlyAppLayerAssignment;
            case TaskTypeString.DeviceProvisioningDownloadOnly:
               return TaskType.DownloadOnlyDeviceProvisioning;
            case TaskTypeString.Enforce:
               return TaskType.Enforce;
            // Unknown strings, including "Others" itself, end up here.
            default:
               return TaskType.Others;
         }
      }

      /// <summary>
      /// A new TaskType member needs a case here and in ToTaskTypeEnum. Without both, it maps to
      /// "Others" and does not round-trip.
      /// </summary>
      public static string ToTaskTypeString(TaskType typeEnum)
      {
         switch (typeEnum)
         {
            case TaskType.BaseLayerAssignment:
               return TaskTypeString.AssignBaseImage;
            case TaskType.AppLayerAssignment:
               return TaskTypeString.AssignAppLayer;
            case TaskType.DownloadOnlyMigration:
               return TaskTypeString.MigrateDownloadOnly;
            case TaskType.Migration:
               return TaskTypeString.Migration;
            case TaskType.DeviceProvision:
               return TaskTypeString.DeviceProvisioning;
            case TaskType.DownloadOnlyBaseLayerAssignment:
               return TaskTypeString.BaseImageDownloadOnly;
            case TaskType.DownloadOnlyAppLayerAssignment:
               return TaskTypeString.AppLayerDownloadOnly;
            case TaskType.DownloadOnlyDeviceProvisioning:
               return TaskTypeString.DeviceProvisioningDownloadOnly;
            case TaskType.ApplyLayers:
               return TaskTypeString.ApplyLayers;
            case TaskType.Enforce:
               return TaskTypeString.Enforce;
            // TaskType.Others and any enum value without a case yield the "Others" string.
            default:
               return TaskTypeString.Others;
         }
      }

      /// <summary>
      /// These must stay const rather than static readonly. Switch case labels need compile-time
      /// constants, so the switches above would not compile otherwise.
      /// </summary>
      abstract public class TaskTypeString
      {
         public const string AssignBaseImage = "AssignBaseImage";
         public const string AssignAppLayer = "AssignAppLayer";
         public const string Enforce = "Enforce";
         /// <summary>
         /// RemoveApp has no case in either switch. "RemoveApp" becomes TaskType.Others, which
         /// converts back as "Others".
         /// </summary>
         public const string RemoveApp = "RemoveApp";
         public const string MigrateDownloadOnly = "MigrateDownloadOnly";
         public const string Migration = "Migration";
         public const string DeviceProvisioning = "DeviceProvisioning";
         public const string BaseImageDownloadOnly = "BaseImageDownloadOnly";
         public const string AppLayerDownloadOnly = "AppLayerDownloadOnly";
         public const string DeviceProvisioningDownloadOnly = "DeviceProvisioningDownloadOnly";
         public const string ApplyLayers = "ApplyLayers";
         public const string Others = "Others";
      }
   }
}
