namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    /// <summary>
    /// Disabled is the first member and therefore the default value.
    /// </summary>
    public enum VsanDedupScope
    {
      Disabled,
      DiskWide,
      DiskGroupWide,

      // Other names the callers use for the same values.
      HOST = DiskWide, DISK_GROUP = DiskGroupWide
    }
}
