namespace EvteTo.Vsan.Views {
	/// <summary>Lifecycle pre-check operation.</summary>
	public enum VimVsanLifecycleCheckOperation {
		/// <summary>
		/// noChecks is the only named operation.
		/// </summary>
		noChecks,
		LifecycleCheckOperation_unknown
	} // VimVsanLifecycleCheckOperation

} // EvteTo.Vsan.Views
