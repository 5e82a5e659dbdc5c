namespace EvteTo.Mirage.Commands
{
   /// <summary>
   /// The nouns the Mirage cmdlets are named by.
   /// </summary>
   public static class CmdletNouns
   {
      public const string MirageServer = "MirageServer";
      public const string MirageCvd = "MirageCvd";
      public const string MirageAssignment = "MirageAssignment";
      public const string MirageOsMigration = "MirageOsMigration";
   }
}
