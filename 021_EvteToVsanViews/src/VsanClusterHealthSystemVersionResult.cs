/*
 * Combines per-host version results with the VC version and build strings. IssueFound is a plain
 * bool that reads false when unset, while UpgradePossible is nullable and can stay null.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanClusterHealthSystemVersionResult : DynamicData {
      public VsanHostHealthSystemVersionResult[] HostResults { get; set; }
      public System.String VcVersion { get; set; }
      public System.Boolean IssueFound { get; set; }
      public System.Nullable<System.Boolean> UpgradePossible { get; set; }
      public System.String VcBuild { get; set; }
   }
}
