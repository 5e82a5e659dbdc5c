/*
 * Storage test result for one host: issue flag, fault message, duration, latency, IOPS, bytes and
 * throughput.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHostStoragePerformanceTestResult
    {
        VMHost Host
        {
            get;
        }

        /// <summary>
        /// IssueFound is a plain bool; every measured figure is nullable.
        /// </summary>
        bool IssueFound
        {
            get;
        }

        string FaultMessage
        {
            get;
        }

        System.Nullable<int> ActualDurationSeconds
        {
            get;
        }

        /// <summary>
        /// Latencies are in microseconds and throughput is in bytes per second.
        /// </summary>
        System.Nullable<long> AverageLatencyMicroseconds
        {
            get;
        }

        System.Nullable<long> AverageIOPerSecond
        {
            get;
        }

        System.Nullable<long> MaxLatencyMicroSeconds
        {
            get;
        }

        /// <summary>
        /// Count of I/Os whose latency went above the threshold.
        /// </summary>
        System.Nullable<long> IOAboveLatencyThreshold
        {
            get;
        }

        System.Nullable<long> TotalBytes
        {
            get;
        }

        System.Nullable<long> ThroughputBytesPerSecond
        {
            get;
        }

    }
}
