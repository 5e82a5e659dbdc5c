namespace EvteTo.Vsan.Views {
	/// <summary>
	/// Specifies source vSAN storage management operation that causes precheck to be performed
	/// </summary>
	public enum PrecheckDatastoreSourceOperation {
		/// <summary>
		/// Each member names the datastore operation that triggers the precheck.
		/// </summary>
		checkCreateDs,
		checkUpdateDs,
		checkDestroyDs,
		PrecheckDatastoreSourceOperation_unknown
	} // PrecheckDatastoreSourceOperation

} // EvteTo.Vsan.Views
