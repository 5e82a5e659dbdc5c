namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// A driver with its version and the features it supports.
    /// </summary>
    public class VsanCompliantDriver : DynamicData
    {
        /// <summary>
        /// get/set DriverName property.
        /// </summary>
        public  string DriverName { get; set; }
        /// <summary>
        /// get/set DriverVersion property.
        /// </summary>
        public  string DriverVersion { get; set; }
        /// <summary>
        /// get/set SupportedFeatures property.
        /// </summary>
        public  string[] SupportedFeatures { get; set; }
    }
}
