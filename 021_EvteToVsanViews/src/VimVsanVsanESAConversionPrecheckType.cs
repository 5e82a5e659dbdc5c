/*
 * Declares two members: inaccessibleObjects is 0 and the default, and the unknown one is 1.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum VimVsanVsanESAConversionPrecheckType {
      inaccessibleObjects,
      VsanESAConvPrecheckType_unknown,
   }
}
