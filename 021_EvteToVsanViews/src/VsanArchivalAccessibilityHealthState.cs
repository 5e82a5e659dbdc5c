namespace EvteTo.Vsan.Views
{
   //// VsanArchivalAccessibilityHealthState enum
   // Code generator version: 0

   public enum VsanArchivalAccessibilityHealthState
   {
      /// <summary>
      /// ARCHIVE_OK is 0, so an unset state reads as OK; ARCHIVE_UNKNOWN is last.
      /// </summary>
      ARCHIVE_OK, ARCHIVE_WRITE_ERROR, ARCHIVE_READ_ERROR, ARCHIVE_UNKNOWN,
}
}
