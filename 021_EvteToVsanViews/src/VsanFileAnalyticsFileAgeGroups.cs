namespace EvteTo.Vsan.Views
{
   //// VsanFileAnalyticsFileAgeGroups enum
   // Code generator version: 0

   public enum VsanFileAnalyticsFileAgeGroups
   {
      /// <summary>
      /// default(T) is last_modified_date (0); the unknown member is 2.
      /// </summary>
      last_modified_date, last_accessed_date, VsanFileAnalyticsFileAgeGroups_Unknown, created_date,
}
}
