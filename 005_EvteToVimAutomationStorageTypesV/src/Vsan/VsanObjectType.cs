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

      // Other names the callers use for the same values.
      ISCSI_LUN = IscsiLun, ISCSI_TARGET = IscsiTarget, ISCSI_HOME = IscsiHome
    }

    /// <summary>
    /// Gives VsanObjectType.Names: the server's names of the object types that object queries
    /// filter by.
    /// </summary>
    public static class VsanObjectTypeExtensions
    {
      extension(VsanObjectType)
      {
        public static VsanObjectTypeNames Names => VsanObjectTypeNames.Instance;
      }
    }

    public sealed class VsanObjectTypeNames
    {
      internal static readonly VsanObjectTypeNames Instance = new VsanObjectTypeNames();

      public readonly string vdisk = "vdisk", namespaceObj = "namespace", statsdb = "statsdb", core = "core",
        nfsFileShare = "nfsFileShare", iscsi = "iscsi";
    }
}
