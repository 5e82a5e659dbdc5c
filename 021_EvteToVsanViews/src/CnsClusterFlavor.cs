namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating the type of cluster</summary>
	public enum CnsClusterFlavor {
		VANILLA,
		WORKLOAD,
		GUEST_CLUSTER,
		/// <summary>
		/// Catch-all member for cluster flavors not listed here.
		/// </summary>
		ClusterFlavor_Unknown
	} // CnsClusterFlavor

} // EvteTo.Vsan.Views
