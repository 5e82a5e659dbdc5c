namespace EvteTo.Vsan.Views
{
   //// HostCpuSchedulerInfoCpuSchedulerPolicyInfo enum
   // Code generator version: 0

   public enum HostCpuSchedulerInfoCpuSchedulerPolicyInfo
   {
      /// <summary>
      /// systemDefault is 0 and the default; scav1 and scav2 follow as 1 and 2.
      /// </summary>
      systemDefault, scav1, scav2,
}
}
