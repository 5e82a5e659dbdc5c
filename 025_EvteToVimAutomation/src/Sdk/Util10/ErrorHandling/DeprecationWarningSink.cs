namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   /// <summary>
   /// Represents the deprecation warning sink type.
   /// </summary>
   /// <param name="message">The deprecation message.</param>
   /// <param name="onlyIfCalledFromPs">If true, the deprecated member (cmdlet, property or parameter) is being used in a PowerShell script.</param>
   /// <returns>True if the deprecation message is really written.</returns>
   public delegate bool DeprecationWarningSink(string message, bool onlyIfCalledFromPs);
}
