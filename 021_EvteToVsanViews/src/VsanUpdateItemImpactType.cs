/*
 * Holds two members only, reboot as zero and the other as one.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanUpdateItemImpactType {
      reboot,
      VsanUpdateItemImpactType_Unknown,
   }
}
