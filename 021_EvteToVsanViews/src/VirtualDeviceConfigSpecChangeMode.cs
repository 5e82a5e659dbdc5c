namespace EvteTo.Vsan.Views
{
   //// VirtualDeviceConfigSpecChangeMode enum
   // Code generator version: 0

   public enum VirtualDeviceConfigSpecChangeMode
   {
      /// <summary>
      /// fail is 0 and the default; skip is 1.
      /// </summary>
      fail, skip,
}
}
