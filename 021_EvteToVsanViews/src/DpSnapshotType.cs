/*
 * Lists snapshot types, numbered implicitly 0 to 6, with snapshotTypeUnknown last at 6.
 */
namespace EvteTo.Vsan.Views {
	/// <summary>The snapshot type.</summary>
	public enum DpSnapshotType {
		crashConsistent,
		applicationConsistent,
		vssAppConsistentFull,
		vssAppConsistentCopy,
		metadataOnly,
		vssAppConsistent,
		snapshotTypeUnknown
	} // DpSnapshotType

} // EvteTo.Vsan.Views
