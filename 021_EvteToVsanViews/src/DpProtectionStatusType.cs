namespace EvteTo.Vsan.Views {
	/// <summary>Protection status of an object.</summary>
	public enum DpProtectionStatusType {
		pe_protected,
		pe_unprotected,
		pe_partially_protected,
		/// <summary>
		/// Catch-all member for unlisted protection statuses.
		/// </summary>
		ProtectionStatusType_unknown
	} // DpProtectionStatusType

} // EvteTo.Vsan.Views
