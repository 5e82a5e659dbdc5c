/*
 * Declares three members, tool as zero, driver as one and the last as two.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanVibType {
      tool,
      driver,
      VsanVibType_Unknown,
   }
}
