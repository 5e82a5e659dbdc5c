/*
 * One performance contributor: the entity's reference id and type, the metric, a name, the
 * collection interval, and a value held as a string.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance
{
   public interface VsanPerformanceContributor
   {
      string EntityRefId { get; }
      VsanPerfContributorEntityType EntityType { get; }
      VsanPerfContributorMetricIdType MetricId { get; }
      string Name { get; }
      int MetricsCollectInterval { get; }
      string Value { get; }
   }
}
