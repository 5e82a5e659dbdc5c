#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN maintenance mode pre-check VM state modification detail.
    /// </summary>
    public class VsanSiteMaintenanceVMPowerOffInfo : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Lists the VMs that must be powered off, with the reason why.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference[] VmToPowerOff { get; set; }
        public EvteTo.Vim.LocalizableMessage Reason { get; set; }
    }
}
