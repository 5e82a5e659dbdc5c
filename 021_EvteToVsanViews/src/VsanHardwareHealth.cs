namespace EvteTo.Vsan.Views
{
   //// VsanHardwareHealth enum
   // Code generator version: 0

   public enum VsanHardwareHealth
   {
      /// <summary>
      /// default(T) is warning (0), not ok (3) or the unknown member (2).
      /// </summary>
      warning, critical, VsanHardwareHealth_Unknown, ok,
}
}
