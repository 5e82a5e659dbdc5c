namespace EvteTo.Vsan.Views
{
   //// VimVsanVsanScanObjectsIssueVsanScanObjectsIssueType enum
   // Code generator version: 0

   public enum VimVsanVsanScanObjectsIssueVsanScanObjectsIssueType
   {
      /// <summary>
      /// BROKEN_CHAIN is 0 and the default; UNKNOWN is 1.
      /// </summary>
      BROKEN_CHAIN, UNKNOWN, LEAKED_OBJECT,
}
}
