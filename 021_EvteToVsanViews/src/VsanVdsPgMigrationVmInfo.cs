#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type contains information about a VM involved in precheck of port groups migration from one kind of virtual switch to another.
    /// </summary>
    public class VsanVdsPgMigrationVmInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Lists the VM's vNIC labels that a port group migration would affect.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
        public string[] VnicLabel { get; set; }
    }
}
