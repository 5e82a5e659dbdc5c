/*
 * Builds a tree of constraints: NestedConstraints may hold further composites, because this class
 * is itself a VsanResourceConstraint. The Conjoiner string combines the nested constraints.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanCompositeConstraint : VsanResourceConstraint {
      public VsanResourceConstraint[] NestedConstraints { get; set; }
      public System.String Conjoiner { get; set; }
   }
}
