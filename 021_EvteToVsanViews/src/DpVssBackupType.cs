namespace EvteTo.Vsan.Views {
	/// <summary>The type of Vss backup.</summary>
	public enum DpVssBackupType {
		vssBackupTypeFull,
		vssBackupTypeCopy,
		/// <summary>
		/// Catch-all member for unlisted backup types.
		/// </summary>
		vssBackupTypeUnknown
	} // DpVssBackupType

} // EvteTo.Vsan.Views
