/*
 * Read-only view of one container cluster attached to a volume, with its flavor, type, user and
 * Kubernetes cluster id. CnsVolumeMetadata.ContainerCluster holds these as an array.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    public interface CnsContainerCluster
    {
        CnsClusterFlavor ClusterFlavor
        {
            get;
        }

        string KubernetesClusterId
        {
            get;
        }

        CnsClusterType ClusterType
        {
            get;
        }

        string VSphereUser
        {
            get;
        }

    }
}
