namespace EvteTo.Vsan.Views {
	/// <summary>
	/// vSAN Resource Check - DedupStoreHealthState
	/// </summary>
	public enum ResourceCheckDedupStoreHealthState {
		/// <summary>
		/// Only two states are defined, with no unknown fallback.
		/// </summary>
		Inaccessible,
		Noncompliant
	} // ResourceCheckDedupStoreHealthState

} // EvteTo.Vsan.Views
