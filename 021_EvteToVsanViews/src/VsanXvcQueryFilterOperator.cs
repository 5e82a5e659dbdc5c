/*
 * Declares three filter operators, And as zero, Or as one and Op_unknown as two.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanXvcQueryFilterOperator {
      And,
      Or,
      Op_unknown,
   }
}
