namespace EvteTo.Vsan.Views
{
   //// HostDVSConfigSpecSwitchMode enum
   // Code generator version: 0

   public enum HostDVSConfigSpecSwitchMode
   {
      /// <summary>
      /// normal is 0 and the default; mux is 1.
      /// </summary>
      normal, mux,
}
}
