namespace EvteTo.Vsan.Views
{
   //// VirtualHardwareMotherboardLayout enum
   // Code generator version: 0

   public enum VirtualHardwareMotherboardLayout
   {
      /// <summary>
      /// i440bxHostBridge is 0 and therefore the default layout value.
      /// </summary>
      i440bxHostBridge, acpiHostBridges,
}
}
