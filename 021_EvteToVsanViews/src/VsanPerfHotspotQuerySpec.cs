/*
 * Specifies a hotspot query by a time window, an entity, a metric and an optional NumEntities
 * count. The times are non-nullable DateTime values, while NumEntities can be null.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanPerfHotspotQuerySpec : DynamicData {
      public System.DateTime StartTime { get; set; }
      public System.DateTime EndTime { get; set; }
      public System.String Entity { get; set; }
      public System.String MetricId { get; set; }
      public System.Nullable<System.Int32> NumEntities { get; set; }
   }
}
