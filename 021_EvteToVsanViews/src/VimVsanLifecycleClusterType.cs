namespace EvteTo.Vsan.Views {
	/// <summary>Lifecycle cluster types.</summary>
	public enum VimVsanLifecycleClusterType {
		/// <summary>
		/// Catch-all member for unlisted cluster types.
		/// </summary>
		single,
		stretched,
		metadata,
		LifecycleClusterType_unknown
	} // VimVsanLifecycleClusterType

} // EvteTo.Vsan.Views
