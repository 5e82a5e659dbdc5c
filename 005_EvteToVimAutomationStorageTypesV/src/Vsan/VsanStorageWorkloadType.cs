/*
 * Workload profiles for storage performance tests, LowStressTest at 0 to SEQWRITE512K at 21;
 * LowStressTest is the default.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public enum VsanStorageWorkloadType
    {
      LowStressTest,
      BasicSanityTest,
      StressTest,
      HundredPercentReadOptimalReadCache,
      HundredPercentWriteOptimalWb,
      HundredPercentReadOptimalRcAfterWarmup,
      ReadWriteRealisticOptimalFlashCache,
      ReadWriteHighIoOptimalFlashCache,
      HundredPercentReadLowRcHitRateAllFlash,
      HundredPercentStreamingReads,
      HundredPercentStreamingWrites,
      PerfForecast,
      CBRC,
      OLTP,
      CSR,
      VDI,
      DVDLE,
      VSI,
      Analytics,
      SEQREAD,
      SEQREAD512K,
      SEQWRITE512K
    }
}
