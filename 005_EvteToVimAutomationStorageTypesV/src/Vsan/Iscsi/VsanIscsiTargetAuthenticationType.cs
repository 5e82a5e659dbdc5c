namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi
{
   /// <summary>
   /// Target authentication modes; MutualChap uses both the incoming and outgoing CHAP users.
   /// </summary>
   public enum VsanIscsiTargetAuthenticationType
   {
      None,
      Chap,
      MutualChap
   }
}
