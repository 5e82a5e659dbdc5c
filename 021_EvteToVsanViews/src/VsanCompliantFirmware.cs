namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// A firmware version with the drivers that comply with it.
    /// </summary>
    public class VsanCompliantFirmware : DynamicData
    {
        /// <summary>
        /// get/set FirmwareVersion property.
        /// </summary>
        public  string FirmwareVersion { get; set; }
        /// <summary>
        /// get/set CompliantDrivers property.
        /// </summary>
        public  VsanCompliantDriver[] CompliantDrivers { get; set; }
    }
}
