/*
 * Holds balance figures for one disk, keyed by its Uuid. The five main figures are plain Int64
 * values that read 0 when unset. CompFullness and CompVariance are nullable and can be absent.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanClusterBalancePerDiskInfo : DynamicData {
      public System.String Uuid { get; set; }
      public System.Int64 Fullness { get; set; }
      public System.Int64 Variance { get; set; }
      public System.Int64 FullnessAboveThreshold { get; set; }
      public System.Int64 DataToMoveB { get; set; }
      public System.Nullable<System.Int64> CompFullness { get; set; }
      public System.Nullable<System.Int64> CompVariance { get; set; }
   }
}
