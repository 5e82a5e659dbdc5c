/*
 * Lists nine sync reasons as implicit int constants, so repair is zero, stale is five and the last
 * member eight.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanSyncReason {
      repair,
      evacuate,
      rebalance,
      reconfigure,
      dying_evacuate,
      stale,
      merge_concat,
      object_format_change,
      VsanSyncReason_Unknown,
   }
}
