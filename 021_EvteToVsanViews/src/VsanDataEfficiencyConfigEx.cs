/*
 * Extends VsanDataEfficiencyConfig with a DedupStoreUuid string and a nullable DedupPaused flag
 * that is null when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDataEfficiencyConfigEx : VsanDataEfficiencyConfig {
      public System.String DedupStoreUuid { get; set; }
      public System.Nullable<System.Boolean> DedupPaused { get; set; }
   }
}
