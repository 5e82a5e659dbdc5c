/*
 * Reports one host's value for a synced advanced setting. IsDefault is nullable, so null means no
 * value was given.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanClusterAdvCfgSyncHostResult : DynamicData {
      public System.String Hostname { get; set; }
      public System.String Value { get; set; }
      public System.Nullable<System.Boolean> IsDefault { get; set; }
   }
}
