namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Result of a VMDK load test. Success is a plain bool, and FaultMessage explains a failure.
    /// The metrics are nullable and may be null when the test fails. The suffixes give units: Sec,
    /// Bps and Us. For example, TputBps equal to 104857600 is 100 MiB/s.
    /// </summary>
    public class VsanVmdkLoadTestResult : DynamicData
    {
        /// <summary>
        /// get/set Success property.
        /// </summary>
        public  bool Success { get; set; }
        /// <summary>
        /// get/set FaultMessage property.
        /// </summary>
        public  string FaultMessage { get; set; }
        /// <summary>
        /// get/set Spec property.
        /// </summary>
        public  VsanVmdkLoadTestSpec Spec { get; set; }
        /// <summary>
        /// get/set ActualDurationSec property.
        /// </summary>
        public  System.Nullable<int> ActualDurationSec { get; set; }
        /// <summary>
        /// get/set TotalBytes property.
        /// </summary>
        public  System.Nullable<long> TotalBytes { get; set; }
        /// <summary>
        /// get/set Iops property.
        /// </summary>
        public  System.Nullable<long> Iops { get; set; }
        /// <summary>
        /// get/set TputBps property.
        /// </summary>
        public  System.Nullable<long> TputBps { get; set; }
        /// <summary>
        /// get/set AvgLatencyUs property.
        /// </summary>
        public  System.Nullable<long> AvgLatencyUs { get; set; }
        /// <summary>
        /// get/set MaxLatencyUs property.
        /// </summary>
        public  System.Nullable<long> MaxLatencyUs { get; set; }
        /// <summary>
        /// get/set NumIoAboveLatencyThreshold property.
        /// </summary>
        public  System.Nullable<long> NumIoAboveLatencyThreshold { get; set; }
    }
}
