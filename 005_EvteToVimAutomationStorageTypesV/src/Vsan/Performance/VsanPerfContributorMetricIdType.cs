/*
 * Metric ids for performance contributors: read and write IOPS, throughput and latency, each also
 * in a capacity form. The members are numbered 0 to 11 in declaration order, and the upper-case
 * aliases reuse those values.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance
{
   public enum VsanPerfContributorMetricIdType
   {
      IopsRead,
      IopsWrite,
      ThroughputRead,
      ThroughputWrite,
      LatencyRead,
      LatencyWrite,
      IopsReadCapacity,
      IopsWriteCapacity,
      TputReadCapacity,
      TputWriteCapacity,
      AvgLatReadCapacity,
      AvgLatWriteCapacity,

      // Other names the callers use for the same values.
      IOPS_READ = IopsRead, IOPS_WRITE = IopsWrite, THROUGHPUT_READ = ThroughputRead,
      THROUGHPUT_WRITE = ThroughputWrite, LATENCY_READ = LatencyRead, LATENCY_WRITE = LatencyWrite,
      /// <summary>
      /// The capacity aliases reorder the words. For example, CAPACITY_READ_IOPS is
      /// IopsReadCapacity (6) and CAPACITY_WRITE_LATENCY is AvgLatWriteCapacity (11).
      /// </summary>
      CAPACITY_READ_IOPS = IopsReadCapacity, CAPACITY_WRITE_IOPS = IopsWriteCapacity,
      CAPACITY_READ_THROUGHPUT = TputReadCapacity, CAPACITY_WRITE_THROUGHPUT = TputWriteCapacity,
      CAPACITY_READ_LATENCY = AvgLatReadCapacity, CAPACITY_WRITE_LATENCY = AvgLatWriteCapacity
   }
}
