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
    }
}
