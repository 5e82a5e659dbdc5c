namespace EvteTo.Vsan.Views {
	/// <summary>Metric format</summary>
	public enum MetricFormat {
		PROMETHEUS,
		WAVEFRONT,
		/// <summary>
		/// Catch-all member for unlisted formats.
		/// </summary>
		MetricFormat_Unknown
	} // MetricFormat

} // EvteTo.Vsan.Views
