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
    }
}
