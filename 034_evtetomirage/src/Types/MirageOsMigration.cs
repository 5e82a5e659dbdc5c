namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// A download-only OS migration of a CVD; Status is null where the server names none known.
   /// </summary>
   public class MirageOsMigration
   {
      public CvdInfo Cvd { get; set; }
      public MigrationStatus? Status { get; set; }
   }
}
