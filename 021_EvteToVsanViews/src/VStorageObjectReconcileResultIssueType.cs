/*
 * Lists six issue kinds numbered 0 through 5, so reordering members changes their numbers.
 */
namespace EvteTo.Vsan.Views {
   using Vimtype = EvteTo.Vim;
   using VmodlTypes = EvteTo.Vim;
   using VimApi = EvteTo.Vim;
   using VsanApi = EvteTo.Vsan;

   public enum VStorageObjectReconcileResultIssueType {
      missing,
      unexpected,
      added,
      invalid,
      removed,
      error,
   }
}
