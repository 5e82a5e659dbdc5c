namespace EvteTo.Vsan.Views
{
   //// StorageEnclosurePosition enum
   // Code generator version: 0

   public enum StorageEnclosurePosition
   {
      /// <summary>
      /// default(T) is middle (0), not the unknown member at 1.
      /// </summary>
      middle, StorageEnclosurePosition_Unknown, front, back,
}
}
