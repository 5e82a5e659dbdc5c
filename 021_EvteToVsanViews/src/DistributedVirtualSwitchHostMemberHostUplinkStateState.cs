/*
 * Declares two named values, active as 0 and standby as 1, by declaration order.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum DistributedVirtualSwitchHostMemberHostUplinkStateState {
      active,
      standby,
   }
}
