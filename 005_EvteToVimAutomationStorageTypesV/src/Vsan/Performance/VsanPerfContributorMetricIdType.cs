namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance
{
   /// <summary>
   /// Metric identifiers for contributors; the Capacity variants are distinct values from the plain
   /// read and write metrics.
   /// </summary>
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
      AvgLatWriteCapacity
   }
}
