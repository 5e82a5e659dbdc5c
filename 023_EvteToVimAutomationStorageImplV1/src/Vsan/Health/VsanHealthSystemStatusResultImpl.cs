/*
 * Describes health system state across hosts: a goal state string, a status string, status results
 * for the tracked hosts and a separate VMHost array exposed as UntrackedHost. The constructor
 * fixes these values, and the getters hand them out unchanged for both implemented interfaces.
 */
using PublicHealthSystemStatusResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHealthSystemStatusResult;
using InteropHealthSystemStatusResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHealthSystemStatusResultInterop;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHealthSystemStatusResultImpl : 
        InteropHealthSystemStatusResult,
        PublicHealthSystemStatusResult
    {
        private readonly string _goalState;
        private readonly string _status;
        private readonly VsanHostHealthSystemStatusResult[] _trackedHostStatus;
        /// <summary>
        /// Tracked hosts appear as result objects that carry their own status. Untracked hosts are
        /// bare VMHost references, so a host in this array has no status data in this object.
        /// </summary>
        private readonly VMHost[] _untrackedHost;

        /// <summary>
        /// The plural parameter untrackedHosts is exposed through the singular UntrackedHost
        /// property. Both arrays are kept by reference.
        /// </summary>
        public VsanHealthSystemStatusResultImpl(
            string goalState,
            string status,
            VsanHostHealthSystemStatusResult[] trackedHostStatus,
            VMHost[] untrackedHosts)
        {
            _goalState = goalState;
            _status = status;
            _trackedHostStatus = trackedHostStatus;
            _untrackedHost = untrackedHosts;
        }

        #region VsanHealthSystemStatusResult Members

        public string GoalState
        {
            get
            {
                return _goalState;
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
        }

        public VsanHostHealthSystemStatusResult[] TrackedHostStatus
        {
            get
            {
                return _trackedHostStatus;
            }
        }

        public VMHost[] UntrackedHost
        {
            get
            {
                return _untrackedHost;
            }
        }

        #endregion
    }
}
