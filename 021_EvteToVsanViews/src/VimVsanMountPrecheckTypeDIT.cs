namespace EvteTo.Vsan.Views {
	/// <summary>Precheck types for HCIMesh DIT mount operation.</summary>
	public enum VimVsanMountPrecheckTypeDIT {
		/// <summary>
		/// DIT-specific prechecks are kept apart from VimVsanMountPrecheckType, with no unknown
		/// member.
		/// </summary>
		serverClusterConsistency,
		clientRemoteDITCapability,
		serverRemoteDITCapability,
		rekeyIntervalValid,
		datastoreBelongToServerCluster,
		remoteDITInfoRetrieval,
		remoteDITVersionCheck
	} // VimVsanMountPrecheckTypeDIT

} // EvteTo.Vsan.Views
