/*
 * Keeps the current MirageServer connection in one shared singleton, so callers can read it and
 * its Id.
 */
namespace EvteTo.Mirage.Interop
{
   public sealed class MirageServerConnectionManager
   {
      private static readonly MirageServerConnectionManager instance = new MirageServerConnectionManager();

      private MirageServerConnectionManager()
      {
      }

      public static MirageServerConnectionManager Instance
      {
         get
         {
            return instance;
         }
      }

      public MirageServer CurrentConnection
      {
         get;
         set;
      }

      public string CurrentConnectionId
      {
         get
         {
            // Gives null instead of throwing when no connection is set.
            return CurrentConnection == null ? null : CurrentConnection.Id;
         }
      }
   }
}
