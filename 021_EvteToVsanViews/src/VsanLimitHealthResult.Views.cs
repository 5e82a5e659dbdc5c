/*
 * Gathers one host's limit figures: component counts, disk space and Rc sizes, each group with a
 * health string, plus optional metadata and capacity figures. The numbers and flag up to
 * RcFreeReservationHealth always hold a value, 0 or false by default, while the later numbers may
 * be null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanLimitHealthResult : DynamicData
   {
      public string Hostname { get; set; }
      /// <summary>
      /// Non-nullable, so a result that was never filled in reads as no issue found.
      /// </summary>
      public bool IssueFound { get; set; }
      /// <summary>
      /// Component counts are ints while the space figures are longs.
      /// </summary>
      public int MaxComponents { get; set; }
      public int FreeComponents { get; set; }
      public string ComponentLimitHealth { get; set; }
      /// <summary>
      /// Held as an int, so a fractional percentage cannot be stored here.
      /// </summary>
      public int LowestFreeDiskSpacePct { get; set; }
      public long UsedDiskSpaceB { get; set; }
      public long TotalDiskSpaceB { get; set; }
      public string DiskFreeSpaceHealth { get; set; }
      public long ReservedRcSizeB { get; set; }
      public long TotalRcSizeB { get; set; }
      public string RcFreeReservationHealth { get; set; }
      /// <summary>
      /// From here on the numbers are nullable, so null means the figure was not reported, which
      /// differs from 0.
      /// </summary>
      public long? TotalLogicalSpaceB { get; set; }
      public long? LogicalSpaceUsedB { get; set; }
      public long? DedupMetadataSizeB { get; set; }
      public long? DiskTransientCapacityUsedB { get; set; }
      public long? DgTransientCapacityUsedB { get; set; }
      public long? SlackSpaceCapRequired { get; set; }
      public long? ResyncPauseThreshold { get; set; }
      /// <summary>
      /// Unlike its neighbours this is an object, with its own nullable dedup and compression
      /// sizes.
      /// </summary>
      public VsanSpaceEfficiencyMetadataSize SpaceEfficiencyMetadataSizeB { get; set; }
      public long? HostRebuildCapacity { get; set; }
      public long? MinSpaceRequiredForVsanOp { get; set; }
      public long? EnforceCapResrvSpace { get; set; }
      public long? CdReservedSizeB { get; set; }
   }
}
