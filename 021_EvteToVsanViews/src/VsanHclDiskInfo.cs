namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Disk entry checked against the compatibility list. VsanDisk is a plain bool, while IsSsd and
    /// Capacity are nullable and stay null when not reported.
    /// </summary>
    public class VsanHclDiskInfo : DynamicData
    {
        /// <summary>
        /// get/set DeviceName property.
        /// </summary>
        public  string DeviceName { get; set; }
        /// <summary>
        /// get/set Model property.
        /// </summary>
        public  string Model { get; set; }
        /// <summary>
        /// get/set IsSsd property.
        /// </summary>
        public  System.Nullable<bool> IsSsd { get; set; }
        /// <summary>
        /// get/set VsanDisk property.
        /// </summary>
        public  bool VsanDisk { get; set; }
        /// <summary>
        /// get/set Issues property.
        /// </summary>
        public  LocalizedMethodFault[] Issues { get; set; }
        /// <summary>
        /// get/set RemediableIssues property.
        /// </summary>
        public  string[] RemediableIssues { get; set; }
        /// <summary>
        /// get/set Uuid property.
        /// </summary>
        public  string Uuid { get; set; }
        /// <summary>
        /// get/set Capacity property.
        /// </summary>
        public  System.Nullable<long> Capacity { get; set; }
        /// <summary>
        /// get/set VsanCompatibility property.
        /// </summary>
        public  string[] VsanCompatibility { get; set; }
    }
}
