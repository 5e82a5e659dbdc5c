/*
 * Holds one host's health system status string and its list of issue strings. The constructor
 * fixes both, and the interop and public host status interfaces return them unchanged. Instances
 * fit the TrackedHostStatus array of the cluster-level status result.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using PublicHostHealthSystemStatusResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostHealthSystemStatusResult;
using InteropHostHealthSystemStatusResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostHealthSystemStatusResultInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostHealthSystemStatusResultImpl : 
        InteropHostHealthSystemStatusResult,
        PublicHostHealthSystemStatusResult
    {
        private readonly VMHost _host;
        /// <summary>
        /// The issue array is kept by reference, and an empty or null array is stored as given, so
        /// readers must handle both cases.
        /// </summary>
        private readonly string[] _issue;
        private readonly string _status;

        public VsanHostHealthSystemStatusResultImpl(VMHost host, string[] issue, string status)
        {
            _host = host;
            _issue = issue;
            _status = status;
        }

        #region VsanHostHealthSystemStatusResult Members

        public VMHost Host
        {
            get
            {
                return _host;
            }
        }

        public string[] Issue
        {
            get
            {
                return _issue;
            }
        }

        public string Status
        {
            get 
            {
                return _status;
            }
        }

        #endregion
    }
}
