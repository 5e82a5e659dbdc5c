namespace EvteTo.Vsan.Views {
	/// <summary>VSAN host traffic types</summary>
	public enum VimVsanHostTrafficType {
		/// <summary>
		/// Catch-all member for unlisted traffic types.
		/// </summary>
		vsan,
		witness,
		TrafficType_Unknown
	} // VimVsanHostTrafficType

} // EvteTo.Vsan.Views
