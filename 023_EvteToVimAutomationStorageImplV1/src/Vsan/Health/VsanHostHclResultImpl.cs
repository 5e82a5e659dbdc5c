/*
 * Records the Hcl check outcome for one host: an error string, an HclChecked flag and an ESX
 * version string. The constructor fixes all of them, and both implemented interfaces return them.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using PublicHostHclResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostHclResult;
using InteropHostHclResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostHclResultInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostHclResultImpl : 
        InteropHostHclResult,
        PublicHostHclResult
    {
        private readonly string _error;
        /// <summary>
        /// HclChecked is a plain bool with no null state. A false flag and an Error string can both
        /// be present, and nothing here links the two.
        /// </summary>
        private readonly bool _hclChecked;
        private readonly VMHost _host;
        private readonly string _esxVersion;

        /// <summary>
        /// The parameter order is host, error, hclChecked, esxVersion, so a call must follow it
        /// even though the fields are declared in a different order.
        /// </summary>
        public VsanHostHclResultImpl(
            VMHost host,
            string error,
            bool hclChecked,
            string esxVersion)
        {
            _error = error;
            _hclChecked = hclChecked;
            _host = host;
            _esxVersion = esxVersion;
        }

        #region VsanHostHclResult Members

        public string Error
        {
            get
            {
                return _error;
            }
        }

        public bool HclChecked
        {
            get
            {
                return _hclChecked;
            }
        }

        public VMHost Host
        {
            get
            {
                return _host;
            }
        }

        public string EsxVersion
        {
            get
            {
                return _esxVersion;
            }
        }

        #endregion
    }
}
