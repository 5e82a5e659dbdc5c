namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating the type of backing for a volume.</summary>
	public enum CnsVolumeBackingType {
		/// <summary>
		/// Member names match the backing-info type names; there is no unknown fallback.
		/// </summary>
		FlatVer1BackingInfo,
		FlatVer2BackingInfo,
		SparseVer1BackingInfo,
		SparseVer2BackingInfo,
		RawDiskMappingVer1BackingInfo,
		SeSparseBackingInfo,
		LocalPMemBackingInfo
	} // CnsVolumeBackingType

} // EvteTo.Vsan.Views
