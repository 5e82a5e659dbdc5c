/*
 * HCL driver details for a disk: driver version, type and name, firmware version, download items
 * for the driver, firmware and tools, EULA text, and string lists of disk modes and supported
 * features.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Hardware Component List (HCL) driver information for a disk
    /// </summary>
    public class VsanHclDriverInfo : EvteTo.Vim.DynamicData
    {
        public string DriverVersion { get; set; }
        /// <summary>
        /// A single download item, while the firmware and tools links are arrays.
        /// </summary>
        public EvteTo.Vsan.Views.VsanDownloadItem DriverLink { get; set; }
        public string FwVersion { get; set; }
        public EvteTo.Vsan.Views.VsanDownloadItem[] FwLinks { get; set; }
        public EvteTo.Vsan.Views.VsanDownloadItem[] ToolsLinks { get; set; }
        public string Eula { get; set; }
        public string DriverType { get; set; }
        public string DriverName { get; set; }
        public string[] DiskModes { get; set; }
        public string[] SupportedFeatures { get; set; }
    }
}
