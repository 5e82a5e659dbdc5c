namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Types of VSAN Object issue.</summary>
	public enum VimVsanVsanScanObjectsIssueType {
		/// <summary>
		/// UNKNOWN is the fallback member.
		/// </summary>
		BROKEN_CHAIN,
		LEAKED_OBJECT,
		UNKNOWN
	} // VimVsanVsanScanObjectsIssueType

} // EvteTo.Vsan.Views
