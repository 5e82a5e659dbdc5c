namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Numbering follows declaration order; the member names are lower camel case and are used as
    /// they stand.
    /// </summary>
    public enum VsanStoragePoolDiskType
    {
      singleTier,
      storagePoolDiskTypeUnknown,

      // Other names the callers use for the same values.
      All = singleTier, ExcludeSingleTier = storagePoolDiskTypeUnknown
    }
}
