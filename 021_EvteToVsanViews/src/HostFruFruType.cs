namespace EvteTo.Vsan.Views
{
   //// HostFruFruType enum
   // Code generator version: 0

   public enum HostFruFruType
   {
      /// <summary>
      /// undefined is 0, so an unset value reads as undefined.
      /// </summary>
      undefined, board, product,
}
}
