namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating type of metric</summary>
	public enum MetricType {
		VOLUME,
		DATASTORE,
		CLUSTER,
		DISTRIBUTION,
		STORAGE_POLICY,
		OP_STATS,
		SAAS_METRICS,
		/// <summary>
		/// Catch-all member for unlisted metric types.
		/// </summary>
		MetricType_Unknown
	} // MetricType

} // EvteTo.Vsan.Views
