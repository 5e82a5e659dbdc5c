/*
 * A named set holding an array of rules and an array of storage policy components.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmRuleSet
    {
        string Name { get; }

        SpbmRule[] AllOfRules { get; }

        SpbmStoragePolicyComponent[] StoragePolicyComponent { get; }
    }
}
