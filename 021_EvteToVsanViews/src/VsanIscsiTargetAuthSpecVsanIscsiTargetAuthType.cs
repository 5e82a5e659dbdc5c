namespace EvteTo.Vsan.Views
{
   //// VsanIscsiTargetAuthSpecVsanIscsiTargetAuthType enum
   // Code generator version: 0

   public enum VsanIscsiTargetAuthSpecVsanIscsiTargetAuthType
   {
      /// <summary>
      /// The unknown member is 0, so an unset auth type is not NoAuth.
      /// </summary>
      VsanIscsiTargetAuthType_Unknown, NoAuth, CHAP, CHAP_Mutual,
}
}
