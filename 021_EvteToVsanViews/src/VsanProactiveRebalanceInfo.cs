/*
 * Holds rebalance settings as a nullable Enabled flag and a nullable Int32 Threshold, both null
 * when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanProactiveRebalanceInfo : DynamicData {
      public System.Nullable<System.Boolean> Enabled { get; set; }
      public System.Nullable<System.Int32> Threshold { get; set; }
   }
}
