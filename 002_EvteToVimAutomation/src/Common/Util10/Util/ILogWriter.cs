namespace EvteTo.VimAutomation.Common.Util10.Util
{
   /// <summary>
   /// Provides an API for writing log messages.
   /// </summary>
   public interface ILogWriter
   {
      /// <summary>
      /// Writes one message; the format and destination are up to the implementation.
      /// </summary>
      void Write(string message);
   }
}
