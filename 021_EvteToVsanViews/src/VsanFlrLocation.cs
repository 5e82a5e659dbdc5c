namespace EvteTo.Vsan.Views
{
   //// VsanFlrLocation enum
   // Code generator version: 0

   public enum VsanFlrLocation
   {
      /// <summary>
      /// The unknown member is first (0), so an unset location reads as unknown.
      /// </summary>
      VsanFlrMountSpec_Unknown, archive, local, remote,
}
}
