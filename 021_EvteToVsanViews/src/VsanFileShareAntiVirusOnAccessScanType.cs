namespace EvteTo.Vsan.Views
{
   //// VsanFileShareAntiVirusOnAccessScanType enum
   // Code generator version: 0

   public enum VsanFileShareAntiVirusOnAccessScanType
   {
      /// <summary>
      /// default(T) is OnRead (0); the unknown member is last at 3.
      /// </summary>
      OnRead, OnClose, OnOpen, VsanFileShareAntiVirusOnAccessScanType_Unknown,
}
}
