namespace EvteTo.Vsan.Views
{
   //// HostPartialMaintenanceModeId enum
   // Code generator version: 0

   public enum HostPartialMaintenanceModeId
   {
      /// <summary>
      /// sphereletPartialMM is 0 and therefore the default for an unset field.
      /// </summary>
      sphereletPartialMM, nsxPartialMM,
}
}
