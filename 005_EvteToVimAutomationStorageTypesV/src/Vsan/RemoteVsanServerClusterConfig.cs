using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Settings of a server cluster that provides a remote datastore to Cluster. The two names are
    /// set on the client side and on the server side.
    /// </summary>
    public interface RemoteVsanServerClusterConfig
    {
        /// <summary>
        /// Cluster to blend the remote VSAN datastore. 
        /// </summary>
        Cluster Cluster { get; }

        /// <summary>
        /// Represents the configured network topology for Remote VSAN.
        /// </summary>
        VsanRemoteNetWorkTopologyType NetworkTopology { get; }

        /// <summary>
        /// Represents the vSCM client relay configured name, which is available to the server cluster. 
        /// </summary>
        string ClientSideName { get; }

        /// <summary>
        /// Represents the server side relay configured name, which is configured by the server side customer. 
        /// </summary>
        string ServerSideName { get; }
    }
}
