namespace EvteTo.Vsan.Views {
	/// <summary>The sync type.</summary>
	public enum DpSyncType {
		fullSync,
		deltaSync,
		/// <summary>
		/// Catch-all member for unlisted sync types.
		/// </summary>
		syncTypeUnknown
	} // DpSyncType

} // EvteTo.Vsan.Views
