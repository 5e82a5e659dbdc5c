namespace EvteTo.Vsan.Views {
	/// <summary>Mode for CNS sync volume which determines what metadata is to be synchronized.</summary>
	public enum CnsSyncVolumeMode {
		/// <summary>
		/// SPACE_USAGE is the only sync mode defined.
		/// </summary>
		SPACE_USAGE
	} // CnsSyncVolumeMode

} // EvteTo.Vsan.Views
