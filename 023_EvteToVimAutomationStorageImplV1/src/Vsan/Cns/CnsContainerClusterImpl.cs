/*
 * Holds the four values given to the constructor in auto-properties whose private setters are
 * called only there, so none of them changes after creation in this code.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
   class CnsContainerClusterImpl : Storage.Interop.V1.Vsan.Cns.CnsContainerClusterInterop
   {
      public CnsContainerClusterImpl(string kubernetesClusterId, CnsClusterFlavor clusterFlavor, CnsClusterType clusterType, string vSphereUser)
      {
         ClusterFlavor = clusterFlavor;
         KubernetesClusterId = kubernetesClusterId;
         ClusterType = clusterType;
         VSphereUser = vSphereUser;
      }

      public CnsClusterFlavor ClusterFlavor { get; private set; }

      public string KubernetesClusterId { get; private set; }

      public CnsClusterType ClusterType { get; private set; }

      public string VSphereUser { get; private set; }
   }
}
