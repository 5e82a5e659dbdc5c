namespace EvteTo.Mirage.Interop
{
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

   /// <summary>
   /// Mirage server connection utils.
   /// </summary>
   public class MirageServerConnectionUtils
   {
      /// <summary>
      /// Validates the Mirage server query connection.
      /// </summary>
      /// <param name="connection">The connection.</param>
      /// <exception cref="ViServerConnectionException">
      /// No_Valid_Connection
      /// </exception>
      public static void ValidateConnection(VIConnection connection)
      {
         // A null connection and one whose channel is not open are rejected alike, before any
         // server call is made.
         if (connection == null || !connection.IsConnected)
         {
            // The error id and NotConnected category are what callers see; the message points the
            // user to the Connect cmdlet.
            throw new ViServerConnectionException(
               "No_Valid_Connection",
               ErrorCategory.NotConnected,
               "You are not currently connected to any servers. Please connect first using a Connect cmdlet.");
         }
      }
   }
}
