namespace EvteTo.Vsan.Views {
	/// <summary>The migration type.</summary>
	public enum DpMigrationType {
		coldMigration,
		hotMigration,
		/// <summary>
		/// Catch-all member for unlisted migration types.
		/// </summary>
		migrationTypeUnknown
	} // DpMigrationType

} // EvteTo.Vsan.Views
