namespace EvteTo.Vsan.Views {
	/// <summary>Trimminable disk types</summary>
	public enum TrimDiskType {
		cacheDisk,
		capacityDisk,
		/// <summary>
		/// Catch-all member for unlisted disk types.
		/// </summary>
		TrimDiskType_Unknown
	} // TrimDiskType

} // EvteTo.Vsan.Views
