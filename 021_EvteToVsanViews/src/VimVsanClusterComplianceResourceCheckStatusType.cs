namespace EvteTo.Vsan.Views {
	/// <summary>
	/// VSAN Resource Check - ComplianceResourceCheckStatusType
	/// </summary>
	public enum VimVsanClusterComplianceResourceCheckStatusType {
		/// <summary>
		/// Catch-all member for unlisted statuses.
		/// </summary>
		inProgress,
		aborted,
		completed,
		uninitialized,
		ComplianceResourceCheckStatusType_Unknown
	} // VimVsanClusterComplianceResourceCheckStatusType


} // EvteTo.Vsan.Views
