namespace EvteTo.Vsan.Views
{
   //// VsanIscsiLUNCommonInfoVsanIscsiLUNStatus enum
   // Code generator version: 0

   public enum VsanIscsiLUNCommonInfoVsanIscsiLUNStatus
   {
      /// <summary>
      /// The unknown member is 0; Offline is 1 and Online 2.
      /// </summary>
      VsanIscsiLUNStatus_Unknown, Offline, Online,
}
}
