namespace EvteTo.Vsan.Views
{
   //// VsanDiskLEDState enum
   // Code generator version: 0

   public enum VsanDiskLEDState
   {
      /// <summary>
      /// off is 0 and the default; on is 1.
      /// </summary>
      off, on,
}
}
