namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    /// <summary>
    /// Numbering follows declaration order.
    /// </summary>
    public enum CnsClusterType
    {
      Kubernetes,
      Unknown,

      // Other names the callers use for the same values.
      CLUSTERTYPE_UNKNOWN = Unknown
    }
}
