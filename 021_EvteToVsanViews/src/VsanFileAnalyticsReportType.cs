/*
 * Lists file analytics report types, numbered from 0 in declaration order.
 */
namespace EvteTo.Vsan.Views
{
   //// VsanFileAnalyticsReportType enum
   // Code generator version: 0

   public enum VsanFileAnalyticsReportType
   {
      /// <summary>
      /// by_file_size is 0, the unknown member is 10, and by_recent_activity is the last at 11.
      /// </summary>
      by_file_size, by_fileshare_capacity, by_fileshare_details, by_fileshare_largest, by_file_type, by_fileshare_quota, by_fileshare_growth, by_file_age, by_file_access, by_fileshare_access, VsanFileAnalyticsReportType_Unknown, by_recent_activity,
}
}
