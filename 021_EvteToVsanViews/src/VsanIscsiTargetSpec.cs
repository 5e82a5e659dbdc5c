/*
 * Target creation spec that adds a storage policy and a new alias to the common target fields it
 * inherits.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VsanIscsi target creation spec.
    /// </summary>
    public class VsanIscsiTargetSpec : EvteTo.Vsan.Views.VsanIscsiTargetCommonInfo
    {
        public EvteTo.Vim.VirtualMachineProfileSpec StoragePolicy { get; set; }
        public string NewAlias { get; set; }
    }
}
