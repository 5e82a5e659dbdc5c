namespace EvteTo.Vsan.Views
{
   //// VirtualMachineCertThumbprintHashAlgorithm enum
   // Code generator version: 0

   public enum VirtualMachineCertThumbprintHashAlgorithm
   {
      /// <summary>
      /// Only member sha256, which is also the default value 0.
      /// </summary>
      sha256,
}
}
