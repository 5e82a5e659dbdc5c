namespace EvteTo.Vsan.Views {
	/// <summary>Types of vSAN HCIMesh Configuration Limits</summary>
	public enum VimVsanVsanHciMeshConfigLimits {
		/// <summary>
		/// Catch-all member for unlisted limit types.
		/// </summary>
		MaxClientClusters,
		MaxServerClusters,
		MaxClientVcenters,
		MaxServerVcenters,
		ConfigLimitType_unknown
	} // VimVsanVsanHciMeshConfigLimits

} // EvteTo.Vsan.Views
