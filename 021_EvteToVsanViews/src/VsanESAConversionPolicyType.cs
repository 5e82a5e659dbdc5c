/*
 * Three values numbered 0 to 2, so Policy_Default, not Policy_Unknown, is the zero default.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum VsanESAConversionPolicyType {
      Policy_Default,
      Policy_Optimal,
      Policy_Unknown,
   }
}
