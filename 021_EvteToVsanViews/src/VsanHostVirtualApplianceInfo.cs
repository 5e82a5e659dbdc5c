namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// IsVirtualApp is a plain bool, while IsDeployedFromOVF stays null when not reported.
    /// </summary>
    public class VsanHostVirtualApplianceInfo : DynamicData
    {
        /// <summary>
        /// get/set HostKey property.
        /// </summary>
        public  ManagedObjectReference HostKey { get; set; }
        /// <summary>
        /// get/set IsVirtualApp property.
        /// </summary>
        public  bool IsVirtualApp { get; set; }
        /// <summary>
        /// get/set IsDeployedFromOVF property.
        /// </summary>
        public  System.Nullable<bool> IsDeployedFromOVF { get; set; }
    }
}
