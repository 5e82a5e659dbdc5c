namespace EvteTo.Vsan.Views {
	/// <summary>Vss Backup Context</summary>
	public enum DpVssBackupContext {
		vssBackupContextAuto,
		vssBackupContextBackup,
		vssBackupContextFileShareBackup,
		/// <summary>
		/// Catch-all member for unlisted backup contexts.
		/// </summary>
		vssBackupContextUnknown
	} // DpVssBackupContext

} // EvteTo.Vsan.Views
