/*
 * Snapshot configuration that holds a snapshot name and a share UUID string.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VsanFileShare Snapshot configuration.
    /// </summary>
    public class VsanFileShareSnapshotConfig : EvteTo.Vim.DynamicData
    {
        public string ShareUuid { get; set; }
        public string Name { get; set; }
    }
}
