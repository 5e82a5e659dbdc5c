/*
 * Holds the cluster, network topology and client-side and server-side names exactly as given to
 * the constructor, exposing them read-only through both the interop and public remote vSAN server
 * cluster configuration interfaces.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   public class RemoteVsanServerClusterConfigImpl : RemoteVsanServerClusterConfigInterop, RemoteVsanServerClusterConfig
   {
      public RemoteVsanServerClusterConfigImpl(Cluster cluster, VsanRemoteNetWorkTopologyType networkTopology, string clientSideName, string serverSideName)
      {
         this.Cluster = cluster;
         this.NetworkTopology = networkTopology;
         this.ClientSideName = clientSideName;
         this.ServerSideName = serverSideName;
      }

      public Cluster Cluster { get; private set; }
      public VsanRemoteNetWorkTopologyType NetworkTopology { get; private set; }
      public string ClientSideName { get; private set; }
      public string ServerSideName { get; private set; }
   }
}
