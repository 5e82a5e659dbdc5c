/*
 * Records the clomd state string and an error string for one host. The constructor sets them once,
 * and both implemented interfaces return them unchanged.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using PublicVsanHostClomdLivenessResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostClomdLivenessResult;
using InteropVsanHostClomdLivenessResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostClomdLivenessResultInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostClomdLivenessResultImpl : 
        InteropVsanHostClomdLivenessResult,
        PublicVsanHostClomdLivenessResult
    {
        private readonly string _clomdState;
        /// <summary>
        /// Error and ClomdState are independent strings, and nothing here ties a non-null error to
        /// any particular state.
        /// </summary>
        private readonly string _error;
        private readonly VMHost _host;

        /// <summary>
        /// No argument is checked, so a null host or state is stored as given.
        /// </summary>
        public VsanHostClomdLivenessResultImpl(string clomdState, string error, VMHost host)
        {
            _clomdState = clomdState;
            _error = error;
            _host = host;
        }

        #region VsanHostClomdLivenessResult Members

        public string ClomdState
        {
            get
            {
                return _clomdState;
            }
        }

        public string Error
        {
            get
            {
                return _error;
            }
        }

        public VMHost Host
        {
            get
            {
                return _host;
            }
        }

        #endregion
    }
}
