namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Numbering follows declaration order; reordering changes the stored values.
    /// </summary>
    public enum VsanHealthCheckThresholdTarget
    {
      VsanDatastore,
      VsanDirectDatastore,
      VsanPmemDatastore,

      // Other names the callers use for the same values.
      DISKSPACE_VSAN_DATASTORE = VsanDatastore, DISKSPACE_VSAN_DIRECT = VsanDirectDatastore,
      DISKSPACE_VSAN_PMEM = VsanPmemDatastore
    }
}
