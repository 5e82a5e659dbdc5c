namespace EvteTo.Vsan.Views
{
   //// HostPartialMaintenanceModeStatus enum
   // Code generator version: 0

   public enum HostPartialMaintenanceModeStatus
   {
      /// <summary>
      /// notInPartialMM is 0, so an unset status reads as not in partial maintenance.
      /// </summary>
      notInPartialMM, enteringPartialMM, exitingPartialMM, inPartialMM,
}
}
