namespace EvteTo.Vsan.Views
{
   //// HostSgxRegistrationInfoRegistrationType enum
   // Code generator version: 0

   public enum HostSgxRegistrationInfoRegistrationType
   {
      /// <summary>
      /// manifest is 0 and the default; addPackage is 1.
      /// </summary>
      manifest, addPackage,
}
}
