/*
 * Describes one burn-in test by name, workload and result strings. Duration is a non-nullable
 * Int64 and reads 0 when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanBurnInTest : DynamicData {
      public System.String Testname { get; set; }
      public System.String Workload { get; set; }
      public System.Int64 Duration { get; set; }
      public System.String Result { get; set; }
   }
}
