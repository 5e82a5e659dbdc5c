/*
 * Lists file share dashboard labels as plain enum members.
 */
namespace EvteTo.Vsan.Views
{
   //// FileAnalyticsFileShareDashboardLabels enum
   // Code generator version: 0

   public enum FileAnalyticsFileShareDashboardLabels
   {
      /// <summary>
      /// Values follow the listed order, so quota is 0 and the unknown member is 1.
      /// </summary>
      quota, FileAnalyticsFileShareDashboardLabels_Unknown, last_accessed_time, total_usage, growth, usage, files_deleted, usage_by_quota, soft_quota, files_added,
}
}
