namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Health of the performance service. The nullable checks stay null when not evaluated.
    /// RemediateAction names a suggested step. HostResults may be null.
    /// </summary>
    public class VsanPerfsvcHealthResult : DynamicData
    {
        /// <summary>
        /// get/set StatsObjectInfo property.
        /// </summary>
        public  VsanObjectInformation StatsObjectInfo { get; set; }
        /// <summary>
        /// get/set StatsObjectConsistent property.
        /// </summary>
        public  System.Nullable<bool> StatsObjectConsistent { get; set; }
        /// <summary>
        /// get/set StatsObjectPolicyConsistent property.
        /// </summary>
        public  System.Nullable<bool> StatsObjectPolicyConsistent { get; set; }
        /// <summary>
        /// get/set DatastoreCompatible property.
        /// </summary>
        public  System.Nullable<bool> DatastoreCompatible { get; set; }
        /// <summary>
        /// get/set EnoughFreeSpace property.
        /// </summary>
        public  System.Nullable<bool> EnoughFreeSpace { get; set; }
        /// <summary>
        /// get/set RemediateAction property.
        /// </summary>
        public  string RemediateAction { get; set; }
        /// <summary>
        /// get/set HostResults property.
        /// </summary>
        public  VsanPerfNodeInformation[] HostResults { get; set; }
        /// <summary>
        /// get/set VerboseModeStatus property.
        /// </summary>
        public  System.Nullable<bool> VerboseModeStatus { get; set; }
    }
}
