/*
 * Base result of a proactive test for one cluster: cause of failure, description, status and test
 * time. The status code is converted once, in the constructor, by
 * VsanProxyObjectHelper.GetStatusFromStatusCode. Only the converted text is kept and returned, so
 * the raw code cannot be read back. Derived results such as the network performance result build
 * on this through its constructor.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    internal class VsanProactiveTestResultImpl : VsanProactiveTestResultInterop, StorageType.VsanProactiveTestResult
    {
        private readonly Cluster _cluster;
        private readonly string _causeOfFailure;
        private readonly string _description;
        private readonly string _status;
        private readonly System.DateTime _timeOfTest;
        
        public VsanProactiveTestResultImpl(Cluster cluster, string causeOfFailure,
            string description, string status, System.DateTime timeOfTest)
        {
            _cluster = cluster;
            _causeOfFailure = causeOfFailure;
            _description = description;
            // The conversion runs at construction time, and whatever the helper returns is stored
            // as is. Status and ToString both show the converted value, not the input.
            _status = VsanProxyObjectHelper.GetStatusFromStatusCode(status);
            _timeOfTest = timeOfTest;
        }

        public Cluster Cluster
        {
            get { return _cluster; }
        }

        public string CauseOfFailure
        {
            get { return _causeOfFailure; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Status
        {
            get { return _status; }
        }

        public System.DateTime TimeOfTest
        {
            get { return _timeOfTest; }
        }

        public override string ToString()
        {
            // For a cluster named "c1" the text is "Cluster=c1;Status=" followed by the converted
            // status. A null cluster makes this throw NullReferenceException when the object is
            // formatted, not when it is built.
            return string.Format("Cluster={0};Status={1}", _cluster.Name, _status);
        }
    }
}
