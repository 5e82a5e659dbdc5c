/*
 * Pairs one VsanPerfMetricId with the VsanPerfTopEntity array listed under it.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanPerfTopEntities : DynamicData {
      public VsanPerfMetricId MetricId { get; set; }
      public VsanPerfTopEntity[] Entities { get; set; }
   }
}
