namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Maintenance and decommission state of a host. A null value means unknown.
    /// </summary>
    public class VsanHostEMMSummary : DynamicData
    {
        /// <summary>
        /// get/set Hostname property.
        /// </summary>
        public  string Hostname { get; set; }
        /// <summary>
        /// get/set InMaintenanceMode property.
        /// </summary>
        public  System.Nullable<bool> InMaintenanceMode { get; set; }
        /// <summary>
        /// get/set InDecomState property.
        /// </summary>
        public  System.Nullable<bool> InDecomState { get; set; }
    }
}
