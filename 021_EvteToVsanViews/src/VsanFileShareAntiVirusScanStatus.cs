namespace EvteTo.Vsan.Views
{
   //// VsanFileShareAntiVirusScanStatus enum
   // Code generator version: 0

   public enum VsanFileShareAntiVirusScanStatus
   {
      /// <summary>
      /// default(T) is InProgress (0), so an unset status reads as in progress.
      /// </summary>
      InProgress, NotScannedYet, VsanFileShareAntiVirusScanStatus_Unknown, Complete,
}
}
