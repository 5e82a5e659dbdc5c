/*
 * Declares reads of configuration entries as arrays, either all of them or those for one
 * ConfigurationScope.
 */
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface PowerCLIConfigurationService
    {
        PowerCLIConfigurationInterop[] GetConfiguration();

        PowerCLIConfigurationInterop[] GetConfiguration(ConfigurationScope scope);
    }
}
