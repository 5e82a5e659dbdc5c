namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Update-manager settings. Every field is nullable, so null means not set. Interval units are
    /// not stated here.
    /// </summary>
    public class VsanVumSystemConfig : DynamicData
    {
        /// <summary>
        /// get/set Enabled property.
        /// </summary>
        public  System.Nullable<bool> Enabled { get; set; }
        /// <summary>
        /// get/set AutoCheckInterval property.
        /// </summary>
        public  System.Nullable<int> AutoCheckInterval { get; set; }
        /// <summary>
        /// get/set MetadataUpdateInterval property.
        /// </summary>
        public  System.Nullable<int> MetadataUpdateInterval { get; set; }
        /// <summary>
        /// get/set ReleaseDbLastUpdate property.
        /// </summary>
        public  System.Nullable<System.DateTime> ReleaseDbLastUpdate { get; set; }
    }
}
