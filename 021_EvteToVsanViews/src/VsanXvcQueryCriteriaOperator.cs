/*
 * Lists twelve query criteria operators with values from declaration order, so Equal is zero,
 * Unset ten and the last eleven.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanXvcQueryCriteriaOperator {
      Equal,
      NotEqual,
      Greater,
      GreaterOrEqual,
      Less,
      LessOrEqual,
      In,
      NotIn,
      Like,
      NotLike,
      Unset,
      VsanXvcQueryCriteriaOperator_unknown,
   }
}
