namespace EvteTo.Vsan.Views
{
   //// GuestInfoToolsHealthStatus enum
   // Code generator version: 0

   public enum GuestInfoToolsHealthStatus
   {
      /// <summary>
      /// normal is 0, so an unset field reads as normal.
      /// </summary>
      normal, hung, guestSlow,
}
}
