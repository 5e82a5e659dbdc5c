namespace EvteTo.Vsan.Views {
	/// <summary>
	/// vSAN HCIMesh remote vsan network topology relationship
	/// </summary>
	public enum RemoteVsanNetworkTopology {
		/// <summary>
		/// Unlike most enums here, the unknown member comes first, so it holds ordinal zero.
		/// </summary>
		Topology_Unknown,
		Symmetric,
		Asymmetric
	} // RemoteVsanNetworkTopology

} // EvteTo.Vsan.Views
