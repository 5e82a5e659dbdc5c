namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// The VimVsanHostVsanHostCapability represents VSAN related capabilities supported by
    /// a host
    /// </summary>
    public class VimVsanHostVsanHostCapability : DynamicData
    {
        /// <summary>
        /// get/set Host property.
        /// </summary>
        public  ManagedObjectReference Host { get; set; }
        /// <summary>
        /// get/set IsSupported property.
        /// </summary>
        public  bool IsSupported { get; set; }
        /// <summary>
        /// get/set IsLicensed property.
        /// </summary>
        public  bool IsLicensed { get; set; }
    }
}
