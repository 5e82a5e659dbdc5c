/*
 * Lists the prechecks for a vSAN mount operation, each numbered implicitly from 0 in declaration
 * order.
 */
namespace EvteTo.Vsan.Views {
	/// <summary>Precheck types for vSAN mount operation.</summary>
	public enum VimVsanMountPrecheckType {
		supportedConfiguration,
		localVsanDatastore,
		datastoreType,
		datacenter,
		vsanFormatVersion,
		serverClusterHealth,
		datastorePolicy,
		remoteDatastoreLimit,
		clientClusterLimit,
		serverClusterLimit,
		connectivity,
		networkLatency,
		license,
		/// <summary>
		/// precheck_unknown is not last: it holds value 13, and the eight members below it take 14
		/// to 21.
		/// </summary>
		precheck_unknown,
		serverVersionForComputeMode,
		remoteVcConnection,
		datastoreExists,
		serverVcenterLimit,
		clientVcenterLimit,
		vcApiVersion,
		vcenterIdValid,
		checkServerVcenter
	} // VimVsanMountPrecheckType

} // EvteTo.Vsan.Views
