namespace EvteTo.Vsan.Views {
	/// <summary>To indicate if a certain capability is supported</summary>
	public enum DpCapabilitySupportLevel {
		supported,
		partially_supported,
		not_supported,
		/// <summary>
		/// The lowercase "unknown" spelling differs from the other enums.
		/// </summary>
		CapabilitySupportLevel_unknown
	} // DpCapabilitySupportLevel

} // EvteTo.Vsan.Views
