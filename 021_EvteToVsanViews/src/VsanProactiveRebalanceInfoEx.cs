namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Proactive rebalance state. All values are nullable. StopTs is meaningful only alongside
    /// StartTs. Error is set when the query for this host fails.
    /// </summary>
    public class VsanProactiveRebalanceInfoEx : DynamicData
    {
        /// <summary>
        /// get/set Running property.
        /// </summary>
        public  System.Nullable<bool> Running { get; set; }
        /// <summary>
        /// get/set StartTs property.
        /// </summary>
        public  System.Nullable<System.DateTime> StartTs { get; set; }
        /// <summary>
        /// get/set StopTs property.
        /// </summary>
        public  System.Nullable<System.DateTime> StopTs { get; set; }
        /// <summary>
        /// get/set VarianceThreshold property.
        /// </summary>
        public  System.Nullable<float> VarianceThreshold { get; set; }
        /// <summary>
        /// get/set TimeThreshold property.
        /// </summary>
        public  System.Nullable<int> TimeThreshold { get; set; }
        /// <summary>
        /// get/set RateThreshold property.
        /// </summary>
        public  System.Nullable<int> RateThreshold { get; set; }
        /// <summary>
        /// get/set Hostname property.
        /// </summary>
        public  string Hostname { get; set; }
        /// <summary>
        /// get/set Error property.
        /// </summary>
        public  LocalizedMethodFault Error { get; set; }
    }
}
