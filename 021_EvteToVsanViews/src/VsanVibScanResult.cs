namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Per-host VIB scan result. Every flag is a plain bool, so a field missing from the data reads
    /// as false. It does not mean no requirement. ExistingVersion may be null.
    /// </summary>
    public class VsanVibScanResult : DynamicData
    {
        /// <summary>
        /// get/set Host property.
        /// </summary>
        public  ManagedObjectReference Host { get; set; }
        /// <summary>
        /// get/set VibName property.
        /// </summary>
        public  string VibName { get; set; }
        /// <summary>
        /// get/set VibVersion property.
        /// </summary>
        public  string VibVersion { get; set; }
        /// <summary>
        /// get/set ExistingVersion property.
        /// </summary>
        public  string ExistingVersion { get; set; }
        /// <summary>
        /// get/set MaintenanceModeRequired property.
        /// </summary>
        public  bool MaintenanceModeRequired { get; set; }
        /// <summary>
        /// get/set RebootRequired property.
        /// </summary>
        public  bool RebootRequired { get; set; }
        /// <summary>
        /// get/set MeetsSystemReq property.
        /// </summary>
        public  bool MeetsSystemReq { get; set; }
        /// <summary>
        /// get/set PkgDepsMetByHost property.
        /// </summary>
        public  bool PkgDepsMetByHost { get; set; }
    }
}
