namespace EvteTo.Vsan.Views {
	/// <summary>
	/// DataProtection Capability Enums This lists the capabilities currently available in
	/// vSphere(9.0U1)
	/// </summary>
	public enum DpVSphereDataProtectionCapabilities90U1 {
		/// <summary>
		/// An add-on set with no unknown member, kept apart from the base capabilities enum.
		/// </summary>
		MultiInitiator,
		VsanDataIntegrity,
		PolicyEngine
	} // DpVSphereDataProtectionCapabilities90U1

} // EvteTo.Vsan.Views
