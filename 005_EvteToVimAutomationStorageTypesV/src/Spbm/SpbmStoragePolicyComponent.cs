/*
 * A storage object grouping a description, a namespace, a line of service, compatible namespaces
 * and an array of rules.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmStoragePolicyComponent : StorageObject
    {
        string Description { get; }

        string Namespace { get; }

        SpbmLineOfServiceType LineOfService { get; }

        string[] CompatibleNamespace { get; }

        SpbmRule[] AllOfRules { get; }
    }
}
