/*
 * Combines an overall Status string with individual LifecyclePreCheckResult entries and a
 * LifecycleConfigDetails object.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVcLifecycleCheckResult : DynamicData {
      public System.String Status { get; set; }
      public LifecyclePreCheckResult[] PreCheckResults { get; set; }
      public LifecycleConfigDetails ConfigDetails { get; set; }
   }
}
