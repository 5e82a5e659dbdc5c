/*
 * Pairs one VMHost with the string value of an advanced configuration setting. The pair is fixed
 * at construction and exposed through both the interop and the public result interface.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using PublicHostAdvancedConfigResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostAdvancedConfigResult;
using InteropHostAdvancedConfigResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostAdvancedConfigResultInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostAdvancedConfigResultImpl : 
        InteropHostAdvancedConfigResult,
        PublicHostAdvancedConfigResult
    {
        private readonly VMHost _host;
        /// <summary>
        /// The value is held as a string with no parsing, so numeric or boolean settings reach
        /// readers as text.
        /// </summary>
        private readonly string _configValue;

        public VsanHostAdvancedConfigResultImpl(VMHost host, string configValue)
        {
            _host = host;
            _configValue = configValue;
        }

        #region VsanHostAdvancedConfigResult Members

        public VMHost Host
        {
            get
            {
                return _host;
            }
        }

        public string ConfigValue
        {
            get
            {
                return _configValue;
            }
        }

        #endregion
    }
}
