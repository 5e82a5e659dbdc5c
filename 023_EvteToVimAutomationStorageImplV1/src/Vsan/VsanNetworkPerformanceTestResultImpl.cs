/*
 * Combines the cluster-level proactive test fields from the base class with one network
 * performance result per host. The base constructor runs first, so the status is already converted
 * when the host results are stored.
 */
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    internal class VsanNetworkPerformanceTestResultImpl : VsanProactiveTestResultImpl, VsanNetworkPerformanceTestResultInterop, StorageType.VsanNetworkPerformanceTestResult
    {
        private readonly StorageType.VsanHostNetworkPerformanceTestResult[] _hostResult;

        /// <summary>
        /// status is passed raw to the base, which maps it before storing. hostResults is kept by
        /// reference, so later edits to that array show through HostResult.
        /// </summary>
        public VsanNetworkPerformanceTestResultImpl(Cluster cluster, string causeOfFailure,
            string description, string status, System.DateTime timeOfTest, StorageType.VsanHostNetworkPerformanceTestResult[] hostResults)
            : base (cluster, causeOfFailure, description, status, timeOfTest)
        {
            _hostResult = hostResults;
        }

        public StorageType.VsanHostNetworkPerformanceTestResult[] HostResult
        {
            get { return _hostResult; }
        }
    }

}
