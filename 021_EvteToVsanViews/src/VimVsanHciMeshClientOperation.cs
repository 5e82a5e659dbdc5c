namespace EvteTo.Vsan.Views
{
   //// VimVsanHciMeshClientOperation enum
   // Code generator version: 0

   public enum VimVsanHciMeshClientOperation
   {
      /// <summary>
      /// The unknown member is first, so an unset operation reads as unknown, not dryrun.
      /// </summary>
      HciMeshClientOperation_unknown, dryrun, mount, unmount,
}
}
