/*
 * Holds one host's result from a network performance test: bandwidth, multicast client flag,
 * jitter, loss figures, sent datagrams, status text and total bytes. Values are stored exactly as
 * received and only read back, with no unit conversion or derived figures. The nullable ones stay
 * null when no value was supplied.
 */
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    internal class VsanHostNetworkPerformanceTestResultImpl : VsanHostNetworkPerformanceTestResultInterop, StorageType.VsanHostNetworkPerformanceTestResult
    {
        private readonly VMHost _host;
        /// <summary>
        /// Returned as BandwidthBytesPerSecond with no scaling, so the caller must supply the value
        /// already in the unit that property name gives.
        /// </summary>
        private readonly long _bandwidthBps;
        private readonly bool _isClientInMulticast;
        private readonly double? _jitterMs;
        /// <summary>
        /// The loss percentage is stored separately from the datagram counts and is not recomputed
        /// from them. Loss 5 of 100 sent datagrams does not force a percentage of 5 here.
        /// </summary>
        private readonly long? _lossPercentage;
        private readonly long? _lossDatagrams;
        private readonly long? _sentDatagrams;
        private readonly string _status;
        private readonly long _totalBytes;

        /// <summary>
        /// lossPercentage, lossDatagrams and sentDatagrams are three adjacent long? parameters.
        /// Passing them in the wrong order compiles silently and mislabels the numbers.
        /// </summary>
        public VsanHostNetworkPerformanceTestResultImpl(VMHost host, long bandwidthBps, bool isClientInMulticast,
            double? jitterMs,
            long? lossPercentage, long? lossDatagrams, long? sentDatagrams, string status, long totalBytes)
        {
            _host = host;
            _bandwidthBps = bandwidthBps;
            _isClientInMulticast = isClientInMulticast;
            _jitterMs = jitterMs;
            _lossPercentage = lossPercentage;
            _lossDatagrams = lossDatagrams;
            _sentDatagrams = sentDatagrams;
            _status = status;
            _totalBytes = totalBytes;
        }

        public long BandwidthBytesPerSecond
        {
            get { return _bandwidthBps; }
        }

        public bool IsClientInMulticast
        {
            get { return _isClientInMulticast; }
        }

        public VMHost Host
        {
            get { return _host; }
        }

        public double? JitterMilliseconds
        {
            get { return _jitterMs; }
        }

        public long? LossPercentage
        {
            get { return _lossPercentage; }
        }

        public long? LossDatagrams
        {
            get { return _lossDatagrams; }
        }

        public long? SentDatagrams
        {
            get { return _sentDatagrams; }
        }

        public string Status
        {
            get { return _status; }
        }

        public long TotalBytes
        {
            get { return _totalBytes; }
        }
    }
}
