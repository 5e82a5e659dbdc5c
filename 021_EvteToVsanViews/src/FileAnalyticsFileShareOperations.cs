namespace EvteTo.Vsan.Views
{
   //// FileAnalyticsFileShareOperations enum
   // Code generator version: 0

   public enum FileAnalyticsFileShareOperations
   {
      /// <summary>
      /// Here the unknown member is first, so an unset value reads as unknown.
      /// </summary>
      FileAnalyticsFileShareOperations_Unknown, Read, Write, Delete, Rename,
}
}
