namespace EvteTo.Vsan.Views {
	/// <summary>PowerState of a group of hosts</summary>
	public enum ClusterPowerState {
		poweredOn,
		poweredOff,
		poweringOn,
		poweringOff,
		/// <summary>
		/// Catch-all member, presumably for server values that are not listed.
		/// </summary>
		ClusterPowerState_Unknown
	} // ClusterPowerState


} // EvteTo.Vsan.Views
