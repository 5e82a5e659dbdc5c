/*
 * Read-only pointer to one Kubernetes entity: cluster id, name, namespace and kind. EntityType
 * also accepts the PV and PVC alias names, which carry the same values.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    public interface CnsKubernetesEntityReference
    {
        string KubernetesClusterId
        {
            get;
        }

        string EntityName
        {
            get;
        }

        CnsKubernetesEntityType EntityType
        {
            get;
        }

        string Namespace
        {
            get;
        }

    }
}
