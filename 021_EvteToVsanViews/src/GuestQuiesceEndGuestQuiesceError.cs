namespace EvteTo.Vsan.Views
{
   //// GuestQuiesceEndGuestQuiesceError enum
   // Code generator version: 0

   public enum GuestQuiesceEndGuestQuiesceError
   {
      /// <summary>
      /// Only one member, failure, which is also the default value 0.
      /// </summary>
      failure,
}
}
