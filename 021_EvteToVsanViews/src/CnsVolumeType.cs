namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating type of volume</summary>
	public enum CnsVolumeType {
		BLOCK,
		FILE,
		/// <summary>
		/// Catch-all member for volume types not listed.
		/// </summary>
		VolumeType_Unknown
	} // CnsVolumeType

} // EvteTo.Vsan.Views
