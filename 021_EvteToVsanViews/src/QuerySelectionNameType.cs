/*
 * Lists metadata categories a query can select, numbered implicitly 0 to 9, with
 * QuerySelectionNameType_Unknown last at 9.
 */
namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating metadata categories</summary>
	public enum QuerySelectionNameType {
		VOLUME_METADATA,
		DATASTORE_URL,
		POLICY_ID,
		VOLUME_TYPE,
		VOLUME_NAME,
		BACKING_OBJECT_DETAILS,
		COMPLIANCE_STATUS,
		DATASTORE_ACCESSIBILITY_STATUS,
		HEALTH_STATUS,
		QuerySelectionNameType_Unknown
	} // QuerySelectionNameType

} // EvteTo.Vsan.Views
