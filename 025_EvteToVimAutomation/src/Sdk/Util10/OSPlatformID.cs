namespace EvteTo.VimAutomation.Sdk.Util10
{
   /// <summary>
   /// The OS platform on which the cmdlets are currently running.
   /// </summary>
   public enum OSPlatformID
   {
      /// <summary>
      /// OSX is 0, so an unassigned OSPlatformID reads as OSX.
      /// </summary>
      OSX,
      Windows,
      Linux,
      Unknown
   }
}
