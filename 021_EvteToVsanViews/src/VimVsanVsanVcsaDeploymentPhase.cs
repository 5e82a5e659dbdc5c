namespace EvteTo.Vsan.Views {
	/// <summary>Deployment phases for VSAN VCSA deployment.</summary>
	public enum VimVsanVsanVcsaDeploymentPhase {
		/// <summary>
		/// The phases are listed in deployment order, ending in done or failed.
		/// </summary>
		initializing,
		validation,
		vsanbootstrap,
		ovaunpack,
		vcsadeploy,
		vcconfig,
		done,
		failed,
		VsanVcsaDeploymentPhase_Unknown
	} // VimVsanVsanVcsaDeploymentPhase

} // EvteTo.Vsan.Views
