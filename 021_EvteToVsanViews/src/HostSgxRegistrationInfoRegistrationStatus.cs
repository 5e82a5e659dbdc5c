namespace EvteTo.Vsan.Views
{
   //// HostSgxRegistrationInfoRegistrationStatus enum
   // Code generator version: 0

   public enum HostSgxRegistrationInfoRegistrationStatus
   {
      /// <summary>
      /// notApplicable is 0 and the default; reordering changes stored numbers.
      /// </summary>
      notApplicable, incomplete, complete,
}
}
