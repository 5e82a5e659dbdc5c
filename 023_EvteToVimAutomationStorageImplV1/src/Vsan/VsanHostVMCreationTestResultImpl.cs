/*
 * Holds one host and the state text of its VM creation test, both set in the constructor and only
 * read afterwards.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    internal class VsanHostVMCreationTestResultImpl : VsanHostVMCreationTestResultInterop, StorageType.VsanHostVMCreationTestResult
    {
        /// <summary>
        /// Not marked readonly, but assigned only in the constructor, so in practice the values do
        /// not change after construction.
        /// </summary>
        private VMHost _host;
        private string _state;

        public VsanHostVMCreationTestResultImpl(VMHost host, string state)
        {
            _host = host;
            _state = state;
        }

        public VMHost Host
        {
            get { return _host; }
        }

        public string State
        {
            get { return _state; }
        }
    }
}
