namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Upgrade status that adds a precheck flag. PrecheckResult is only meaningful when IsPrecheck
    /// is true.
    /// </summary>
    public class VsanUpgradeStatusEx : VsanUpgradeSystemUpgradeStatus
    {
        /// <summary>
        /// get/set IsPrecheck property.
        /// </summary>
        public  System.Nullable<bool> IsPrecheck { get; set; }
        /// <summary>
        /// get/set PrecheckResult property.
        /// </summary>
        public  VsanDiskFormatConversionCheckResult PrecheckResult { get; set; }
    }
}
