namespace EvteTo.Vsan.Views {
	/// <summary>VSAN host traffic types</summary>
	public enum VimVsanHostTrafficType90 {
		/// <summary>
		/// An add-on traffic type kept apart from VimVsanHostTrafficType.
		/// </summary>
		vsanExternal
	} // VimVsanHostTrafficType90

} // EvteTo.Vsan.Views
