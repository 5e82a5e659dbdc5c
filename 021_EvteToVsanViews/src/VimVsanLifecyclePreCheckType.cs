namespace EvteTo.Vsan.Views {
	/// <summary>Lifecycle pre-check types.</summary>
	public enum VimVsanLifecyclePreCheckType {
		/// <summary>
		/// Catch-all member for unlisted precheck types.
		/// </summary>
		supportedWitnessVersion,
		virtualWitnessHost,
		sharedWitnessHost,
		PreCheckType_unknown
	} // VimVsanLifecyclePreCheckType

} // EvteTo.Vsan.Views
