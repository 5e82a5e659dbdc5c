/*
 * Five status values numbered 0 to 4, so an unset field of this type reads as none.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum VsanEsaConversionStatus {
      none,
      inProgress,
      suspend,
      complete,
      Status_Unknown,
   }
}
