namespace EvteTo.Vsan.Views {
	/// <summary>Indicates if protection is supported or not.</summary>
	public enum DpProtectionSupportType {
		supported,
		partially_supported,
		not_supported,
		/// <summary>
		/// Same values as DpCapabilitySupportLevel, but kept as a separate type.
		/// </summary>
		ProtectionSupportType_unknown
	} // DpProtectionSupportType

} // EvteTo.Vsan.Views
