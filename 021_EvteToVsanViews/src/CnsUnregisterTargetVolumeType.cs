namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum for targetVolumeType in CnsUnregisterTargetVolume.</summary>
	public enum CnsUnregisterTargetVolumeType {
		/// <summary>
		/// There is no unknown member, so only these two values can be mapped.
		/// </summary>
		FCD,
		LEGACY_DISK
	} // CnsUnregisterTargetVolumeType

} // EvteTo.Vsan.Views
