namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    /// <summary>
    /// Numbering follows declaration order.
    /// </summary>
    public enum CnsVolumeType
    {
      Block,
      File,
      Unknown,

      // Other names the callers use for the same values.
      VOLUMETYPE_UNKNOWN = Unknown, CNS_VOLUME_TYPE_BLOCK = Block,
      CNS_VOLUME_TYPE_FILE_SHARE = File, BLOCK_VOLUME = Block, FILE_SHARE_VOLUME = File
    }
}
