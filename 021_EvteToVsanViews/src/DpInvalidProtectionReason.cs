namespace EvteTo.Vsan.Views {
	/// <summary>
	/// Reason why enableProtection request if not valid.
	/// </summary>
	public enum DpInvalidProtectionReason {
		protectionDegraded,
		notProtected,
		/// <summary>
		/// Catch-all member for unlisted protection reasons.
		/// </summary>
		invalidProtectionReasonUnknown
	} // DpInvalidProtectionReason

} // EvteTo.Vsan.Views
