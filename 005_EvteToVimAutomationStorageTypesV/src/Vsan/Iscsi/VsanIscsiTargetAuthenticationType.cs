namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi
{
   /// <summary>
   /// Target authentication modes; MutualChap uses both the incoming and outgoing CHAP users.
   /// </summary>
   public enum VsanIscsiTargetAuthenticationType
   {
      None,
      Chap,
      MutualChap,

      // Other names the callers use for the same values.
      NOAUTH = None, CHAP_MUTUAL = MutualChap
   }
}
