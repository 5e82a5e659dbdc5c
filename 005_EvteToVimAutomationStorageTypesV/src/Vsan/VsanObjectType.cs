namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Unknown is the fallback. Numbering follows declaration order.
    /// </summary>
    public enum VsanObjectType
    {
      VmSwap,
      VDisk,
      VmNamespace,
      VMem,
      StatsDb,
      IscsiLun,
      IscsiTarget,
      IscsiHome,
      Unknown,
    }
}
