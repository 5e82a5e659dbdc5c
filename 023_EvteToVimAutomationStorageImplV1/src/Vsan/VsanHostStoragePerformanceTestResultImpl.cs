/*
 * Holds one host's result from a storage performance test: a fault message, an issue flag, the
 * actual duration, latency and IOPS figures, the count of I/Os above the latency threshold, total
 * bytes and throughput. Every value is stored once in the constructor and returned unchanged by a
 * matching getter. Only the host, fault message and issue flag may carry no number; the
 * measurements are nullable, so a missing figure stays null.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanHostStoragePerformanceTestResultImpl : VsanHostStoragePerformanceTestResultInterop, StorageType.VsanHostStoragePerformanceTestResult
    {
        private readonly VMHost _host;
        private readonly string _faultMessage;
        private readonly bool _issueFound;
        private readonly int? _actualDurationSec;
        /// <summary>
        /// Exposed as AverageLatencyMicroseconds, and no conversion happens, so the caller must
        /// already pass microseconds.
        /// </summary>
        private readonly long? _averageLatency;
        private readonly long? _averageIoOperationsPerSecond;
        private readonly long? _maxLatencyInMicroSecs;
        private readonly long? _numIoAboveLatencyThreshold;
        private readonly long? _totalBytes;
        private readonly long? _throughputBytePerSecond;

        /// <summary>
        /// Seven nullable long parameters follow one another from averageLatency to
        /// throughputBytePerSecond. Their order must match the signature exactly, because a swap
        /// compiles but mislabels every figure after it.
        /// </summary>
        public VsanHostStoragePerformanceTestResultImpl(VMHost host, string faultMessage, bool issueFound, int? actualDurationSec, long? averageLatency, long? averageIoOperationsPerSecond, long? maxLatencyInMicroSecs, long? numIoAboveLatencyThreshold,
                                long? totalBytes, long? throughputBytePerSecond)
        {
            _host = host;
            _faultMessage = faultMessage;
            // A plain bool, so unlike the measurements it always has a value. When the caller has
            // no information it becomes false, never null.
            _issueFound = issueFound;
            _actualDurationSec = actualDurationSec;
            _averageIoOperationsPerSecond = averageIoOperationsPerSecond;
            _averageLatency = averageLatency;
            _maxLatencyInMicroSecs = maxLatencyInMicroSecs;
            _numIoAboveLatencyThreshold = numIoAboveLatencyThreshold;
            _totalBytes = totalBytes;
            _throughputBytePerSecond = throughputBytePerSecond;
        }

        public string FaultMessage
        {
            get { return _faultMessage; }
        }

        public VMHost Host
        {
            get { return _host; }
        }

        public bool IssueFound
        {
            get{ return _issueFound;}
        }

        public int? ActualDurationSeconds
        {
            get { return _actualDurationSec; }
        }

        public long? AverageLatencyMicroseconds
        {
            get { return _averageLatency; }
        }

        public long? AverageIOPerSecond
        {
            get { return _averageIoOperationsPerSecond; }
        }

        public long? MaxLatencyMicroSeconds
        {
            get { return _maxLatencyInMicroSecs; }
        }

        public long? IOAboveLatencyThreshold
        {
            get { return _numIoAboveLatencyThreshold; }
        }

        public long? TotalBytes
        {
            get { return _totalBytes; }
        }

        public long? ThroughputBytesPerSecond
        {
            get { return _throughputBytePerSecond; }
        }
    }
}
