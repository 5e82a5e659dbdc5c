namespace EvteTo.Vsan.Views
{
   //// VirtualMachineCloneSpecTpmProvisionPolicy enum
   // Code generator version: 0

   public enum VirtualMachineCloneSpecTpmProvisionPolicy
   {
      /// <summary>
      /// copy is 0 and the default; replace is 1.
      /// </summary>
      copy, replace,
}
}
