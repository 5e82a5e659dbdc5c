/*
 * Holds a single member, STAGE_1, so it is also the zero default.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum HostDistributedVirtualSwitchManagerFailoverStage {
      STAGE_1,
   }
}
