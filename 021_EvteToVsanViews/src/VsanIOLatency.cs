/*
 * Describes latency of a given LatencyType between a source and a destination entity UUID. It
 * keeps separate VsanIOLatencyMetrics for reads and for writes, plus KeyAnyValue pairs for extra
 * detail.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanIOLatency : DynamicData {
      public System.String LatencyType { get; set; }
      public System.String SourceEntityUuid { get; set; }
      public System.String DestEntityUuid { get; set; }
      public VsanIOLatencyMetrics ReadLatencyStats { get; set; }
      public VsanIOLatencyMetrics WriteLatencyStats { get; set; }
      public EvteTo.Vim.KeyAnyValue[] DetailedInfo { get; set; }
   }
}
