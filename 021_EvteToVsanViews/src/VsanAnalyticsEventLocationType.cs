namespace EvteTo.Vsan.Views {
	/// <summary>Location type of an event.</summary>
	public enum VsanAnalyticsEventLocationType {
		/// <summary>
		/// Catch-all member for unlisted locations.
		/// </summary>
		CLUSTER,
		HOST,
		DISK,
		EVENT_LOCATION_UNKNOWN
	} // VsanAnalyticsEventLocationType

} // EvteTo.Vsan.Views
