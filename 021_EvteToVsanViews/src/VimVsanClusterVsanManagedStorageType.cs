namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Type of storage backing for VSAN cluster member.</summary>
	public enum VimVsanClusterVsanManagedStorageType {
		/// <summary>
		/// Catch-all member for unlisted storage types.
		/// </summary>
		vsandirect,
		pmem,
		VsanManagedStorageType_Unknown
	} // VimVsanClusterVsanManagedStorageType

} // EvteTo.Vsan.Views
