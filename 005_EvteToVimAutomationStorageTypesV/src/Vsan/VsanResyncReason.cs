namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Why a component resyncs. Numbered as the server's resync reasons, which the callers cast
    /// from by number.
    /// </summary>
    public enum VsanPrimaryResyncReason
    {
      repair,
      evacuate,
      rebalance,
      reconfigure,
      dying_evacuate,
      stale,
      merge_concat,
      object_format_change,
      Unknown
    }

    /// <summary>
    /// The further reason of a resync, numbered like VsanPrimaryResyncReason.
    /// </summary>
    public enum VsanSecondaryResyncReason
    {
      repair,
      evacuate,
      rebalance,
      reconfigure,
      dying_evacuate,
      stale,
      merge_concat,
      object_format_change,
      Unknown
    }
}
