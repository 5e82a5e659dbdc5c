namespace EvteTo.Vsan.Views {
	/// <summary>
	/// Specifies the disk group creation type of the diskmapping.
	/// </summary>
	public enum VimClusterVsanDiskGroupCreationType {
		/// <summary>
		/// Here allflash is lowercase, while VimVsanHostDiskMappingCreationType uses allFlash.
		/// </summary>
		allflash,
		hybrid,
		vsandirect,
		pmem,
		VsanDiskGroupCreationType_Unknown
	} // VimClusterVsanDiskGroupCreationType


} // EvteTo.Vsan.Views
