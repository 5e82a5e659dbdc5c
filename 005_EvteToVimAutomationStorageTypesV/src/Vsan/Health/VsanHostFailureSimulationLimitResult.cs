/*
 * Projected capacity, component and read-cache totals, with their health strings, for a simulated
 * failure of NumHostFailures hosts. No member is nullable, so each result carries every value.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostFailureSimulationLimitResult
   {
      long NumHostFailures { get; }
      string ComponentLimitHealth { get; }
      string DiskFreeSpaceHealth { get; }
      string ReadCacheFreeReservationHealth { get; }
      decimal TotalCapacityGB { get; }
      long TotalComponents { get; }
      long TotalReadCacheReservationBytes { get; }
      long TotalReadCacheSizeBytes { get; }
      decimal TotalUsedCapacityGB { get; }
      long NumUsedComponents { get; }
   }
}
