/*
 * Holds per-object I/O stats for the window from StartTime to EndTime. Both times are non-nullable
 * and default to DateTime.MinValue if unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanIODiagnosticsStats : DynamicData {
      public VsanObjectIOStats[] ObjectsIOStats { get; set; }
      public System.DateTime StartTime { get; set; }
      public System.DateTime EndTime { get; set; }
   }
}
