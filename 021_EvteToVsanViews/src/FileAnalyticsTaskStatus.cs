namespace EvteTo.Vsan.Views
{
   //// FileAnalyticsTaskStatus enum
   // Code generator version: 0

   public enum FileAnalyticsTaskStatus
   {
      /// <summary>
      /// default(T) is scan_in_progress (0); the unknown member sits at 1, so unset values look in
      /// progress.
      /// </summary>
      scan_in_progress, FileAnalyticsTaskStatus_Unknown, scan_started, scan_timeout, scan_error, scan_finished,
}
}
