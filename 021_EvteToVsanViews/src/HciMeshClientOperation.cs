namespace EvteTo.Vsan.Views {
	/// <summary>
	/// Specifies the remote mount operations performed on HCIMesh client
	/// </summary>
	public enum HciMeshClientOperation {
		/// <summary>
		/// The Ds-suffixed operations are listed apart from the unsuffixed mount operations.
		/// </summary>
		dryrunDs,
		updateDs,
		destroyDs,
		dryrun,
		mount,
		update,
		unmount,
		HciMeshClientOperation_unknown
	} // HciMeshClientOperation

} // EvteTo.Vsan.Views
