namespace EvteTo.Vsan.Views
{
   //// DatastoreSectorFormat enum
   // Code generator version: 0

   public enum DatastoreSectorFormat
   {
      /// <summary>
      /// Underscored names like native_512 are kept as written; default(T) is native_512 (0).
      /// </summary>
      native_512, emulated_512, native_4k,
}
}
