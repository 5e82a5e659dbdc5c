namespace EvteTo.Vsan.Views
{
   //// VirtualMachineCryptoIntegrityProtectionType enum
   // Code generator version: 0

   public enum VirtualMachineCryptoIntegrityProtectionType
   {
      /// <summary>
      /// none is 0, so an unset field means no protection value.
      /// </summary>
      none, configuration,
}
}
