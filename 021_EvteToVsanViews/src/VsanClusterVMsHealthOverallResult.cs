/*
 * Pairs a list of VsanClusterVMsHealthSummaryResult entries with a single OverallHealthState
 * string.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanClusterVMsHealthOverallResult : DynamicData {
      public VsanClusterVMsHealthSummaryResult[] HealthStateList { get; set; }
      public System.String OverallHealthState { get; set; }
   }
}
