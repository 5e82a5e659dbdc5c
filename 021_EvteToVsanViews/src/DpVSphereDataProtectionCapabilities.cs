namespace EvteTo.Vsan.Views {
	/// <summary>
	/// DataProtection Capability Enums This lists the capabilities currently available in vSphere (822)
	/// </summary>
	public enum DpVSphereDataProtectionCapabilities {
		/// <summary>
		/// Later capabilities are in DpVSphereDataProtectionCapabilities90U1 instead of being added
		/// here.
		/// </summary>
		QueryPeInfo,
		PerDiskBaseSnapshotId,
		QuiescedSnapshot,
		RuntimeStats,
		PreservedExtents,
		MultiPe,
		VsanNativeSnapshot,
		SparseDiskEnhancement,
		VSphereDpCapabilities_Unknown
	} // DpVSphereDataProtectionCapabilities

} // EvteTo.Vsan.Views
