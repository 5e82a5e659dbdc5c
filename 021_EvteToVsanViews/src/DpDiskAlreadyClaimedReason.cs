namespace EvteTo.Vsan.Views {
	/// <summary>Reason why a set of disks cannot be claimed.</summary>
	public enum DpDiskAlreadyClaimedReason {
		maxVendorsExceeded,
		alreadyInUse,
		/// <summary>
		/// Catch-all member for unlisted claim reasons.
		/// </summary>
		diskAlreadyClaimedReasonUnknown
	} // DpDiskAlreadyClaimedReason

} // EvteTo.Vsan.Views
