namespace EvteTo.Vsan.Views
{
   //// HostPresenceSensorInfoPresenceState enum
   // Code generator version: 0

   public enum HostPresenceSensorInfoPresenceState
   {
      /// <summary>
      /// unknown is 0 and the default for an unset state.
      /// </summary>
      unknown, present, absent,
}
}
