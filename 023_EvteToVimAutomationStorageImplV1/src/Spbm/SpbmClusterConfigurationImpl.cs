/*
 * Wraps a cluster as an SPBM entity configuration. The base object takes the cluster's id and name
 * together with the connection id of the storage client's server client; Entity returns the
 * cluster that was passed in, and SpbmEnabled holds the flag given at construction, which never
 * changes afterwards.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
	/// <summary>
	/// The SPBM state of a cluster; it takes the cluster's id and name.
	/// </summary>
	internal class SpbmClusterConfigurationImpl : StorageObjectImpl, SpbmEntityConfigurationInterop, SpbmClusterConfiguration
	{
		readonly Cluster _cluster;

		internal SpbmClusterConfigurationImpl(StorageClient client, Cluster cluster, bool spbmEnabled) :
			base(cluster.Id, cluster.Name, "SpbmEntityConfiguration", client.VIClient.ConnectionId)
		{
			_cluster = cluster;
			SpbmEnabled = spbmEnabled;
		}

		public VIObject Entity
		{
			get { return _cluster; }
		}

		public bool SpbmEnabled { get; }
	}
}
