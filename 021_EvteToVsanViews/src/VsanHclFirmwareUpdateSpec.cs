using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// A Parameter specification to update firmware of hardware device on a specific host.
    /// </summary>
    public class VsanHclFirmwareUpdateSpec : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vim.ManagedObjectReference Host { get; set; }
        public string HbaDevice { get; set; }
        public EvteTo.Vsan.Views.VsanHclFirmwareFile[] FwFiles { get; set; }
        /// <summary>
        /// When null, the service-side default for downgrades applies.
        /// </summary>
        public Nullable<bool> AllowDowngrade { get; set; }
        public EvteTo.Vsan.Views.VsanHostFwComponent[] FirmwareComponent { get; set; }
    }
}
