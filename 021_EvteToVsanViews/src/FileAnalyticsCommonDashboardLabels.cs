namespace EvteTo.Vsan.Views
{
   //// FileAnalyticsCommonDashboardLabels enum
   // Code generator version: 0

   public enum FileAnalyticsCommonDashboardLabels
   {
      /// <summary>
      /// The unknown member is last (4); default(T) is file_count, not unknown.
      /// </summary>
      file_count, access_count, file_size, fileshare_name, FileAnalyticsCommonDashboardLabels_Unknown,
}
}
