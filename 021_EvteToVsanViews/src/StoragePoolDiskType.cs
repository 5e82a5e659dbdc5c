namespace EvteTo.Vsan.Views {
	/// <summary>Auto create StoragePool disk types.</summary>
	public enum StoragePoolDiskType {
		/// <summary>
		/// singleTier is the only named disk type.
		/// </summary>
		singleTier,
		StoragePoolDiskType_Unknown
	} // StoragePoolDiskType

} // EvteTo.Vsan.Views
