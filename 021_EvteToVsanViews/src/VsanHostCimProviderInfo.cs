namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// CIM provider information. CimProviderSupported, when null, means unknown. The two HCL arrays
    /// may be null.
    /// </summary>
    public class VsanHostCimProviderInfo : DynamicData
    {
        /// <summary>
        /// get/set CimProviderSupported property.
        /// </summary>
        public  System.Nullable<bool> CimProviderSupported { get; set; }
        /// <summary>
        /// get/set InstalledCIMProvider property.
        /// </summary>
        public  string InstalledCIMProvider { get; set; }
        /// <summary>
        /// get/set CimProviderOnHcl property.
        /// </summary>
        public  string[] CimProviderOnHcl { get; set; }
        /// <summary>
        /// get/set CimProviderLinksOnHcl property.
        /// </summary>
        public  VsanDownloadItem[] CimProviderLinksOnHcl { get; set; }
    }
}
