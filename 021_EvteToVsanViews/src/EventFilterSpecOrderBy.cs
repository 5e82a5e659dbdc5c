namespace EvteTo.Vsan.Views
{
   //// EventFilterSpecOrderBy enum
   // Code generator version: 0

   public enum EventFilterSpecOrderBy
   {
      /// <summary>
      /// eventId is 0 and therefore the default for an unset field.
      /// </summary>
      eventId, createdTime,
}
}
