namespace EvteTo.Vsan.Views
{
   //// VirtualMachineVirtualDeviceSwapDeviceSwapStatus enum
   // Code generator version: 0

   public enum VirtualMachineVirtualDeviceSwapDeviceSwapStatus
   {
      /// <summary>
      /// none is 0 and the default; completed is last at 4.
      /// </summary>
      none, scheduled, inprogress, failed, completed,
}
}
