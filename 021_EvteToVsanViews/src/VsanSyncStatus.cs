/*
 * Declares four sync states by order alone: active is zero and the last member three.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanSyncStatus {
      active,
      queued,
      suspended,
      VsanSyncStatus_Unknown,
   }
}
