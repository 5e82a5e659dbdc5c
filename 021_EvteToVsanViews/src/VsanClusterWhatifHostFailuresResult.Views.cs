/*
 * Reports capacity, Rc and component figures for the failure count held in NumFailures, with a
 * health string for each kind of limit. The long totals always hold a value, 0 by default, while
 * SlackSpaceCapRequired may be null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanClusterWhatifHostFailuresResult : DynamicData
   {
      public long NumFailures { get; set; }
      public long TotalUsedCapacityB { get; set; }
      public long TotalCapacityB { get; set; }
      public long TotalRcReservationB { get; set; }
      public long TotalRcSizeB { get; set; }
      public long UsedComponents { get; set; }
      public long TotalComponents { get; set; }
      public string ComponentLimitHealth { get; set; }
      public string DiskFreeSpaceHealth { get; set; }
      public string RcFreeReservationHealth { get; set; }
      public long? SlackSpaceCapRequired { get; set; }
      public VsanHealthThreshold DiskSpaceThreshold { get; set; }
      public VsanCapacityReservationInfo CapacityReservationInfo { get; set; }
   }
}
