namespace EvteTo.Vsan.Views {
	/// <summary>
	/// Specifies the DiskMapping creation type
	/// </summary>
	public enum VimVsanHostDiskMappingCreationType {
		/// <summary>
		/// The member order differs from VimClusterVsanDiskGroupCreationType.
		/// </summary>
		hybrid,
		allFlash,
		vsandirect,
		pmem,
		DiskMappingCreationType_Unknown
	} // VimVsanHostDiskMappingCreationType

} // EvteTo.Vsan.Views
