/*
 * Holds one vSAN performance contributor record: the referenced entity id, its entity type, the
 * metric id, a name, a collection interval and a string value. Callers either construct it empty
 * and fill the public setters, or pass all six values to the full constructor.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Performance
{
    public class VsanPerformanceContributorImpl : VsanPerformanceContributorInterop, VsanPerformanceContributor
    {
        /// <summary>
        /// Leaves every property at its default: null strings, an interval of 0, and the zero value
        /// of each enum.
        /// </summary>
        public VsanPerformanceContributorImpl()
        {
        }

        public VsanPerformanceContributorImpl
            (string entityRefId,
                VsanPerfContributorEntityType entityType,
                VsanPerfContributorMetricIdType metricId,
                string name,
                int metricsCollectInterval,
                string value)
        {
            this.EntityRefId = entityRefId;
            this.EntityType = entityType;
            this.MetricId = metricId;
            this.Name = name;
            this.MetricsCollectInterval = metricsCollectInterval;
            this.Value = value;
        }
        public string EntityRefId { get; set; }

        public VsanPerfContributorEntityType EntityType { get; set; }

        public VsanPerfContributorMetricIdType MetricId { get; set; }

        public string Name { get; set; }

        public int MetricsCollectInterval { get; set; }

        public string Value { get; set; }
    }
}
