/*
 * Declares three values numbered 0 to 2 in order, so crash is the zero default.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum HostDistributedVirtualSwitchManagerFailoverReason {
      crash,
      linkDown,
      userInitiated,
   }
}
