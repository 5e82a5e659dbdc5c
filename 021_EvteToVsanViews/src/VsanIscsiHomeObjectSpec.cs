/*
 * Spec for creating the iSCSI home object: a storage policy profile spec and the default target
 * service configuration.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VsanIscsi home object creation spec.
    /// </summary>
    public class VsanIscsiHomeObjectSpec : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vim.VirtualMachineProfileSpec StoragePolicy { get; set; }
        public EvteTo.Vsan.Views.VsanIscsiTargetServiceDefaultConfigSpec DefaultConfig { get; set; }
    }
}
