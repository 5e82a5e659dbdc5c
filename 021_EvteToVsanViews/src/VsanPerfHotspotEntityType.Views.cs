/*
 * Describes a hotspot entity type by name and id, with its sorting metric ids and the original
 * entity type names.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanPerfHotspotEntityType : DynamicData
   {
      public string Name { get; set; }
      public string Id { get; set; }
      public VsanPerfMetricId[] SortingMetrics { get; set; }
      public string[] OriginalEntityTypes { get; set; }
      public string Description { get; set; }
   }
}
