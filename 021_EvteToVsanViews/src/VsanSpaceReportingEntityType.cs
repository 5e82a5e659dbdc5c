/*
 * Names five entity kinds as int constants with no values assigned, so VM is zero and the last
 * member four.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanSpaceReportingEntityType {
      VM,
      FileShare,
      Host,
      FaultDomain,
      VsanSpaceReportingEntityType_Unknown,
   }
}
