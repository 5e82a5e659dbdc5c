/*
 * Declares four compliance states, numbered zero to three by declaration order, so inserting a
 * member shifts later values.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanStorageComplianceStatus {
      compliant,
      nonCompliant,
      unknown,
      notApplicable,
   }
}
