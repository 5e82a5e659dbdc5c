/*
 * Per-host limit health: component, free disk space and read-cache reservation health strings,
 * with the counts, sizes and lowest free disk percentage behind them. No member is nullable. Disk
 * space is in decimal GB and cache sizes are in long bytes.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostLimitHealthResult
   {
      VMHost Host { get; }
      string ComponentLimitHealth { get; }
      string DiskFreeSpaceHealth { get; }
      int NumFreeComponents { get; }
      bool IssueFound { get; }
      int LowestFreeDiskSpacePercentage { get; }
      int MaxComponents { get; }
      string ReadCacheFreeReservationHealth { get; }
      long ReservedReadCacheSizeBytes { get; }
      decimal TotalDiskSpaceGB { get; }
      long TotalReadCacheSizeBytes { get; }
      decimal UsedDiskSpaceGB { get; }
   }
}
