namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating the type of container cluster</summary>
	public enum CnsClusterType {
		KUBERNETES,
		/// <summary>
		/// KUBERNETES is the only named cluster type.
		/// </summary>
		ClusterType_Unknown
	} // CnsClusterType

} // EvteTo.Vsan.Views
