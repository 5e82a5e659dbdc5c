/*
 * Pairs a host with one advanced configuration value, held as a string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanHostAdvancedConfigResult
    {
        VMHost Host { get; }
        string ConfigValue { get; }
    }
}
