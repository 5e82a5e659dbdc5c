namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
    /// <summary>
    /// NoAccess is the first member and therefore the default value.
    /// </summary>
    public enum VsanFileShareAccessType
    {
      NoAccess,
      ReadOnly,
      ReadWrite,
      Unknown,

      // Other names the callers use for the same values.
      FILESHARE_ACCESSTYPE_NO_ACCESS = NoAccess, FILESHARE_ACCESSTYPE_READ_ONLY = ReadOnly,
      FILESHARE_ACCESSTYPE_READ_WRITE = ReadWrite, FILESHARE_ACCESSTYPE_UNKNOWN = Unknown
    }
}
